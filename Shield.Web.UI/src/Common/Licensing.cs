namespace Shield.Web.UI.Common
{
    /// <summary>
    /// Supplies the notice written before each control of this unlicensed copy.
    /// </summary>
    public class Licensing
    {
        /// <summary>
        /// Gets the notice that this copy of the control is not licensed.
        /// </summary>
        public string GetLicenseMessage()
        {
            return "<div class=\"license-notice\">Unlicensed copy: this chart control is used without a license.</div>";
        }
    }
}
