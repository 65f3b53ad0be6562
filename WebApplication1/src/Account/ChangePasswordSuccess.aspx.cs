/*
 * Code-behind for the password-change confirmation page, with an empty load handler.
 */
using System;
 using System.Web.UI;

namespace WebApplication1.Account {
  public partial class ChangePasswordSuccess : System.Web.UI.Page {
	protected void Page_Load(object sender, EventArgs e) {

	}
  }
}
