/*
 * Code-behind for the site master page. It exposes the head and main content placeholders and has
 * an empty load handler.
 */
using System;
using System.Web;
 using System.Web.UI;
 using System.Web.UI.WebControls;

namespace WebApplication1 {
  public partial class SiteMaster : System.Web.UI.MasterPage {
   protected System.Web.UI.WebControls.ContentPlaceHolder HeadContent;
   protected System.Web.UI.WebControls.ContentPlaceHolder MainContent;

   protected void Page_Load(object sender, EventArgs e) {
   }
  }
}
