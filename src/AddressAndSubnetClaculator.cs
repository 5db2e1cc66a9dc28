/*
 * Handles the Calculate button. It checks the address and prefix-length boxes, turns the prefix
 * into a dotted mask through IPAddressTest, and shows the mask, network and broadcast addresses in
 * labels. Each failed check blanks the three result labels and writes a message to the error label
 * instead.
 */
namespace IPAddressCalculator
{
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.Web;
    using System.Web.UI;

    public partial class AddressAndSubnetClaculator : System.Web.UI.Page
    {
        #region Methods

        protected void btnCalculate_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtIPAddress.Text) && !string.IsNullOrEmpty(this.txtNetMask.Text))
            {
                // The mask box holds a prefix length rather than a dotted mask. Keeping it within
                // 0..32 means the helper always returns a parseable mask, so IPAddress.Parse below
                // cannot fail.
                if (int.TryParse(this.txtNetMask.Text, out int iNetMask) && iNetMask >= 0 && iNetMask <= 32)
                {
                    // IPv6 is refused because the mask is four bytes, and the byte-wise helpers
                    // throw when the lengths differ.
                    if (!IPAddress.TryParse(this.txtIPAddress.Text, out IPAddress iAddress) || iAddress.AddressFamily != AddressFamily.InterNetwork)
                    {
                        this.lblSubnet.Text = "";
                        this.lblNetWork.Text = "";
                        this.lblBroadCast.Text = "";
                        this.lblError.Text = "Please provide proper IPv4 Address";
                        return;
                    }

                    var iSubnetaddress = IPAddressTest.getSubnetAddressFromIPNetMask(this.txtNetMask.Text);

                    this.lblSubnet.Text = "Subnet: " + iSubnetaddress;

                    var subnetcvt = IPAddress.Parse(iSubnetaddress);

                    IPAddress iNetworkAddress = iAddress.GetNetworkAddress(subnetcvt);
                    this.lblNetWork.Text = "Network: " + Convert.ToString(iNetworkAddress);

                    IPAddress iBroadCastAddress = iAddress.GetBroadcastAddress(subnetcvt);
                    this.lblBroadCast.Text = "Broadcast: " + Convert.ToString(iBroadCastAddress);
                }
                else
                {
                    this.lblSubnet.Text = "";
                    this.lblNetWork.Text = "";
                    this.lblBroadCast.Text = "";
                    this.lblError.Text = "Pleae provide proper Netmask";
                }
            }
            else
            {
                this.lblSubnet.Text = "";
                this.lblNetWork.Text = "";
                this.lblBroadCast.Text = "";
                this.lblError.Text = "No Net Mask Given";
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
