/*
 * Code-behind for the change-password page; it declares the ChangePassword control and does
 * nothing on load.
 */
using System;
 using System.Web.UI;

namespace WebApplication1.Account {
  public partial class ChangePassword : System.Web.UI.Page {
   protected System.Web.UI.WebControls.ChangePassword ChangeUserPassword;

   protected void Page_Load(object sender, EventArgs e) {

   }
  }
}
