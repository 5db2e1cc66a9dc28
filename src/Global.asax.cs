/*
 * Application class whose start handler is empty, so nothing application-wide is set up at start.
 */
namespace IPAddressCalculator
{
    using System;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI.HtmlControls;

    public class Global : System.Web.HttpApplication
    {
        #region Methods

        protected void Application_Start(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
