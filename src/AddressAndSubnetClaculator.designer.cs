namespace IPAddressCalculator
{
    public partial class AddressAndSubnetClaculator
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.TextBox txtIPAddress;

        protected global::System.Web.UI.WebControls.TextBox txtNetMask;

        protected global::System.Web.UI.WebControls.Button btnCalculate;

        protected global::System.Web.UI.WebControls.Label lblError;

        protected global::System.Web.UI.WebControls.Label lblSubnet;

        protected global::System.Web.UI.WebControls.Label lblBroadCast;

        protected global::System.Web.UI.WebControls.Label lblNetWork;
    }
}
