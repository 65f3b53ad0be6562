/*
 * Code-behind for the login page, which carries the incoming ReturnUrl over to the registration
 * link.
 */
using System;
using System.Web;
 using System.Web.UI;

namespace WebApplication1.Account {
  public partial class Login : System.Web.UI.Page {
	protected System.Web.UI.WebControls.HyperLink RegisterHyperLink;
	protected System.Web.UI.WebControls.Login LoginUser;

	protected void Page_Load(object sender, EventArgs e) {
	  // The ReturnUrl is URL-encoded before it is appended, so a query value such as "/a?b=1"
	  // stays a single parameter instead of adding its own to the link. A missing ReturnUrl still
	  // yields a link that ends in "ReturnUrl=".
	  RegisterHyperLink.NavigateUrl = "Register.aspx?ReturnUrl=" + HttpUtility.UrlEncode(Request.QueryString["ReturnUrl"]);
	}
  }
}
