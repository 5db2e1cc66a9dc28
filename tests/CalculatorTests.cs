/*
 * These tests run the calculator page's button handler without a web request: a subclass gets the
 * controls its markup would create, and the tests then read back the error label and the three
 * result labels. Other tests call the prefix-to-mask helper directly, and the network and
 * broadcast extension methods on IPAddress. Each page does its calculation once, in its
 * constructor, so building the page is the whole action under test.
 */
namespace IPAddressCalculator.Tests
{
    using System;
    using System.Net;
    using System.Web.UI.WebControls;
    using Xunit;

    public class CalculatorTests
    {
        /// <summary>
        /// The page with the controls that its markup would give it.
        /// </summary>
        private class CalculatorPage : AddressAndSubnetClaculator
        {
            public CalculatorPage(string address, string netMask)
            {
                this.txtIPAddress = new TextBox { Text = address };
                this.txtNetMask = new TextBox { Text = netMask };
                this.lblError = new Label();
                // Result labels start as "old" so the error cases prove the handler clears them,
                // not just that they were never set.
                this.lblSubnet = new Label { Text = "old" };
                this.lblNetWork = new Label { Text = "old" };
                this.lblBroadCast = new Label { Text = "old" };
                // This must run after every control is assigned, because the handler reads the
                // text boxes and writes all four labels.
                this.btnCalculate_Click(this, EventArgs.Empty);
            }

            /// <summary>
            /// The order is error, mask, network, broadcast, and the assertions compare whole
            /// arrays in this order.
            /// </summary>
            public string[] Shown => new[] { this.lblError.Text, this.lblSubnet.Text, this.lblNetWork.Text, this.lblBroadCast.Text };
        }

        [Fact]
        public void CalculateShowsMaskNetworkAndBroadcast()
        {
            // A /20 mask keeps four bits of the third octet, so 10 AND 240 gives 0 for the network
            // and 0 OR 15 gives 15 for the broadcast.
            Assert.Equal(
                new[] { "", "Subnet: 255.255.240.0", "Network: 192.168.0.0", "Broadcast: 192.168.15.255" },
                new CalculatorPage("192.168.10.77", "20").Shown);
        }

        [Theory]
        [InlineData("", "20", "No Net Mask Given")]
        [InlineData("10.1.2.3", "", "No Net Mask Given")]
        [InlineData("10.1.2.3", "33", "Pleae provide proper Netmask")]
        [InlineData("10.1.2.3", "-1", "Pleae provide proper Netmask")]
        [InlineData("10.1.2.3", "abc", "Pleae provide proper Netmask")]
        [InlineData("10.1.2.300", "24", "Please provide proper IPv4 Address")]
        public void CalculateBlanksResultsAndShowsError(string address, string netMask, string error)
        {
            Assert.Equal(new[] { error, "", "", "" }, new CalculatorPage(address, netMask).Shown);
        }

        [Theory]
        [InlineData("32", "255.255.255.255")]
        [InlineData("24", "255.255.255.0")]
        [InlineData("23", "255.255.254.0")]
        [InlineData("16", "255.255.0.0")]
        [InlineData("15", "255.254.0.0")]
        [InlineData("8", "255.0.0.0")]
        [InlineData("7", "254.0.0.0")]
        [InlineData("0", "0.0.0.0")]
        [InlineData("", "")]
        public void MaskFromPrefix(string netMask, string expected)
        {
            Assert.Equal(expected, IPAddressTest.getSubnetAddressFromIPNetMask(netMask));
        }

        [Fact]
        public void MismatchedAddressFamiliesAreRejected()
        {
            IPAddress address = IPAddress.Parse("10.1.2.3");
            IPAddress mask = IPAddress.Parse("ffff:ffff::");
            Assert.Throws<ArgumentException>(() => address.GetNetworkAddress(mask));
            Assert.Throws<ArgumentException>(() => address.GetBroadcastAddress(mask));
        }
    }
}
