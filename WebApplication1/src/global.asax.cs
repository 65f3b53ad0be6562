/*
 * Application-level event hooks for the start and end of the application and of each session, and
 * for unhandled errors. Every handler is currently empty.
 */
using System;
 using System.Web.Routing;
 using System.Web.Security;
using System.Web.SessionState;
 using System.Web;

namespace WebApplication1 {
  public class Global : HttpApplication {
   void Application_Start(object sender, EventArgs e) {

   }

   void Application_End(object sender, EventArgs e) {

   }

   void Application_Error(object sender, EventArgs e) {

   }

   void Session_Start(object sender, EventArgs e) {

   }

   void Session_End(object sender, EventArgs e) {

   }
  }
}
