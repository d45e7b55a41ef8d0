/*
 * Code-behind for account creation. It keeps a return address only when that address stays inside
 * this site, and it signs the new user in before redirecting.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Capatilityweek.Account
{
    public partial class Register : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string returnUrl = Request.QueryString["ReturnUrl"];
            RegisterUser.ContinueDestinationPageUrl = IsLocalUrl(returnUrl) ? returnUrl : String.Empty;
        }

        private static bool IsLocalUrl(string url)
        {
            if (String.IsNullOrEmpty(url))
            {
                return false;
            }
            if (url[0] == '/')
            {
                // Accepts '/' alone or '/path'. It rejects '//host' and '/\host', because browsers
                // read those as addresses on another host.
                return url.Length == 1 || (url[1] != '/' && url[1] != '\\');
            }
            // Also accepts app-relative '~/...'. Anything else, including a lone '~' or an
            // absolute URL with a scheme, returns false.
            return url.Length > 1 && url[0] == '~' && url[1] == '/';
        }

        protected void RegisterUser_CreatedUser(object sender, EventArgs e)
        {
            // The false argument makes this a session cookie, which is not kept after the browser
            // closes.
            System.Web.Security.FormsAuthentication.SetAuthCookie(RegisterUser.UserName, false /* createPersistentCookie */);

            string continueUrl = RegisterUser.ContinueDestinationPageUrl;
            if (String.IsNullOrEmpty(continueUrl) || !IsLocalUrl(continueUrl))
            {
                // Falls back to the application root when no usable return address is set.
                continueUrl = "~/";
            }
            Response.Redirect(continueUrl);
        }
    }
}
