/*
 * Code-behind for the registration page. On load, the ReturnUrl query value becomes the wizard's
 * continue address, but only if it is local. After a user is created, the user is signed in with a
 * session cookie and redirected there, or to the site root. IsLocalUrl is checked on both steps.
 */
using System;
using System.Web;
 using System.Web.Security;
using System.Web.UI;
 using System.Web.UI.WebControls;

namespace WebApplication1.Account {
  public partial class Register : System.Web.UI.Page {
	protected CreateUserWizard RegisterUser;
	protected CreateUserWizardStep RegisterUserWizardStep;

	protected void Page_Load(object sender, EventArgs e) {
	  string returnUrl = Request.QueryString["ReturnUrl"];
	  RegisterUser.ContinueDestinationPageUrl = IsLocalUrl(returnUrl) ? returnUrl : null;
	}

	private static bool IsLocalUrl(string url) {
	  if (string.IsNullOrEmpty(url)) {
		return false;
	  }
	  if (url[0] == '/') {
		return url.Length == 1 || (url[1] != '/' && url[1] != '\\');
	  }
	  return url.Length > 1 && url[0] == '~' && url[1] == '/';
	}

	protected void RegisterUser_CreatedUser(object sender, EventArgs e) {
	  // The false argument makes the forms-authentication cookie last only for the browser
	  // session.
	  FormsAuthentication.SetAuthCookie(RegisterUser.UserName, false /* createPersistentCookie */);

	  string continueUrl = RegisterUser.ContinueDestinationPageUrl;
	  // ContinueDestinationPageUrl may be null when ReturnUrl was absent or not local, so the
	  // check runs again here and falls back to the site root.
	  if (!IsLocalUrl(continueUrl)) {
		continueUrl = "~/";
	  }

	  Response.Redirect(continueUrl);
	}
  }
}
