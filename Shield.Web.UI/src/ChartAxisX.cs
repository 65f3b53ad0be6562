/*
 * Adds a list of category names to the base axis serialization, appending it after the base
 * settings as a comma-separated fragment with the final comma trimmed. Category names are held in
 * the options bag and copied on read.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.ComponentModel;
using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
    public class ChartAxisX : ChartAxisBase
    {
        [DefaultValue("")]
        public string CategoricalValuesField
        {
            // Unset reads as an empty string rather than null.
            get { return (string)(this.Options["CategoricalValuesField"] ?? string.Empty); }
            set { this.Options["CategoricalValuesField"] = value; }
        }

        /// <summary>
        /// Specifies the named axis points for a categorized axis instead of values, assigned to each point.
        /// </summary>
        [Category("Data")]
        [TypeConverter(typeof(System.Web.UI.WebControls.StringArrayConverter))]
        [Description("Gets or sets named axis points for categorized axis instead of values, assigned to each point.")]
        [DefaultValue((string[])null)]
        public string[] CategoricalValues
        {
            // Returns a copy, or an empty array when unset, so edits to the result leave the
            // stored names unchanged.
            get
            {
                object o = Options["_cabCategoricalValues"];
                if (o != null)
                    return (string[])((string[])o).Clone();
                return new string[0];
            }
            set
            {
                if (value != null)
                    Options["_cabCategoricalValues"] = value;
                else
                    Options["_cabCategoricalValues"] = null;
            }
        }


        internal override string GetSerializedString()
        {
            string s = base.GetSerializedString();
            StringBuilder sb = new StringBuilder();

            // A comma separates base settings from what follows; it is trimmed below if nothing
            // follows.
            if (s.Length > 0)
                sb.AppendFormat("{0},", s);
            else
                sb.Append(s);

            //categoricalValues: [ 'Q1', 'Q2', 'Q3', 'Q4' ],
            if (this.CategoricalValues != null && this.CategoricalValues.Length > 0)
            {
                StringBuilder categoricalValuesBuilder = new StringBuilder();
                foreach (string categoricalValue in this.CategoricalValues)
                    categoricalValuesBuilder.AppendFormat("{0},", ShieldSerializer.SerializeString(categoricalValue));

                // Drops the comma after the last serialized name.
                if (categoricalValuesBuilder.Length > 0)
                    categoricalValuesBuilder.Remove(categoricalValuesBuilder.Length - 1, 1);

                sb.AppendFormat("categoricalValues: [{0}],", categoricalValuesBuilder);
            }


            // No base settings and no names yields an empty string.
            if (sb.Length == 0)
                return string.Empty;
            // Every fragment ends in a comma, so the last one is removed, e.g. base min: 0 with no
            // names gives min: 0.
            sb.Remove(sb.Length - 1, 1);
            return sb.ToString();
        }
    }
}
