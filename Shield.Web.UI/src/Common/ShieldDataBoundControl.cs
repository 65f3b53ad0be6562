/*
 * Serves as the base for data-bound controls that need the shared client script. The assembly
 * attribute exposes that script as an embedded web resource, OnPreRender registers it on the page,
 * and Render writes a license message before the control's own markup.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Shield.Web.UI;

[assembly: WebResource("Shield.Web.UI.Scripts.Common.js", "text/javascript")]

namespace Shield.Web.UI.Common
{
    public abstract class ShieldDataBoundControl : DataBoundControl
    {
        protected ShieldDataBoundControl()
        {
        }

        private const string COMMON_SCRIPT = "Shield.Web.UI.Scripts.Common.js";

        private static void IncludeJavaScript(ClientScriptManager manager, string resourceName)
        {
            Type type = typeof(ShieldDataBoundControl);
            // Registration is keyed by type and resource name, so several controls on one page
            // include the script only once.
            manager.RegisterClientScriptResource(type, resourceName);
        }


        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            ClientScriptManager clientScript = Page.ClientScript;

            IncludeJavaScript(clientScript, COMMON_SCRIPT);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            Licensing lic = new Licensing();

            // Licensing
            writer.Write(lic.GetLicenseMessage());

            // The base markup follows the license text.
            base.Render(writer);
        }

    }
}
