/*
 * Extends the common series settings with bar-specific appearance: fill color, border width,
 * radius and color, bar offset and a stacking mode, plus nested active settings for hover and
 * selection. Scalar values live in the inherited Options store under "_cbs" keys, while
 * ActiveSettings is a child object created on first access. GetSerializedString starts from the
 * base class fragment and appends the active settings in braces. It then adds the bar values that
 * differ from their defaults and trims the final comma.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;

using Shield.Web.UI;
using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
    public class ChartBarSettings : ChartSeriesSettingsBase
    {

        [
           Category("Appearance"),
           DefaultValue(typeof(Color), ""),
           Description("Specifies the color in which the complete data series is represented on the chart.")
        ]
        public Color Color
        {
            // An absent entry reads as Color.Empty, which keeps the color out of the serialized
            // output.
            get
            {
                object o = Options["_cbsColor"];

                if (o != null)
                    return (Color)o;


                return Color.Empty;
            }
            set
            {
                Options["_cbsColor"] = value;
            }
        }

        [
            Category("Behavior"),
            DefaultValue(typeof(ChartStackMode), "None"),
            Description("Specifies whether data series values are stacked over the other series or not. If enabled values can be added or represented as a percentile from their total.")
        ]
        public ChartStackMode StackMode
        {
            get
            {
                object o = Options["_cbsStackMode"];

                // Enum.Parse on the stored value's text accepts either a ChartStackMode or its
                // name as a string. A text that names no member makes Enum.Parse throw.
                if (o != null)
                    return (ChartStackMode)Enum.Parse(typeof(ChartStackMode), o.ToString());

                return ChartStackMode.None;
            }
            set
            {
                Options["_cbsStackMode"] = value;
            }
        }

        [
            Category("Appearance"),
            DefaultValue(typeof(Unit), ""),
            Description("Specifies the line thickness of the border of each individual bar on the plot area.")
        ]
        public Unit BorderWidth
        {
            get
            {
                object o = Options["_cbsBorderWidth"];
                if (o != null)
                    return (Unit)o;
                
                return Unit.Empty;
            }
            set
            {
                Options["_cbsBorderWidth"] = value;
            }
        }

        [
            Category("Appearance"),
            DefaultValue(0),
            Description("Specifies each individual bar corner’s smoothness value.")
        ]
        public int BorderRadius
        {
            // Zero counts as unset, so a radius of 0 is never written.
            get
            {
                object o = Options["_cbsBorderRadius"];
                if (o != null)
                    return (int)o;
                
                return 0;
            }
            set
            {
                Options["_cbsBorderRadius"] = value;
            }
        }


        [
            Category("Appearance"),
           DefaultValue(typeof(Color), ""),
            Description("Specifies the color of each bar’s border on the plot area.")
        ]
        public Color BorderColor
        {

            get
            {
                object o = Options["_cbsBorderColor"];

                if (o != null)
                    return (Color)o;

                return Color.Empty;
            }
            set
            {
                Options["_cbsBorderColor"] = value;
            }
        }


        /// <summary>
        /// No range is checked here, and any non-empty value is written by its numeric Value.
        /// </summary>
        [
            Category("Appearance"),
            DefaultValue(typeof(Unit), ""),
            Description("Specifies the individual bars offsets to each other (between 0 and 1).")
        ]
        public Unit BarOffset
        {
            get
            {
                object o = Options["_cbsBarOffset"];
                if (o != null)
                    return (Unit)o;
                
                return Unit.Empty;
            }
            set
            {
                Options["_cbsBarOffset"] = value;
            }
        }


        private ChartBarActiveSettings activeSettings;
        [
           Category("Behavior"),
           Description(" Gets the setting related to the whole bar series declaration, when the user hovers over it."),
           DefaultValue(typeof(ChartBarActiveSettings)),
           PersistenceMode(PersistenceMode.InnerProperty),
        ]
        public ChartBarActiveSettings ActiveSettings
        {
            get
            {
                // Created on first access, so the getter never returns null.
                if (this.activeSettings == null)
                    this.activeSettings = new ChartBarActiveSettings();

                return this.activeSettings;
            }
        }

        internal override string GetSerializedString()
        {
            StringBuilder sb = new StringBuilder();

            // The base fragment comes first and already has no trailing comma, so one is appended
            // before the bar-specific pairs.
            string s = base.GetSerializedString();
            if (!string.IsNullOrEmpty(s))
                sb.AppendFormat("{0},", base.GetSerializedString());

            // Active settings go between the base pairs and the bar pairs, and an empty fragment
            // adds no activeSettings key.
            s = ActiveSettings.GetSerializedString();
            if (!string.IsNullOrEmpty(s))
                sb.AppendFormat("activeSettings: {{ {0} }},", s);

            if (!Color.IsEmpty)
                sb.Append("color: " + ShieldSerializer.SerializeColor(Color) + ",");

            // BorderWidth and BarOffset contribute only their numeric Value, and the Unit type is
            // dropped.
            if (!BorderWidth.IsEmpty)
                sb.Append("borderWidth: " + ShieldSerializer.SerializeDouble(BorderWidth.Value) + ",");
            
            if (!BarOffset.IsEmpty)
                sb.Append("barOffset: " + ShieldSerializer.SerializeDouble(BarOffset.Value) + ",");
            
            if (BorderRadius != 0)
                sb.Append("borderRadius: " + ShieldSerializer.SerializeInt(BorderRadius) + ",");
            
            if (!BorderColor.IsEmpty)
                sb.Append("borderColor: " + ShieldSerializer.SerializeColor(BorderColor) + ",");
            
            // The stack mode is written as a quoted, lower-cased enum name. None, the default, is
            // left out.
            if (StackMode != ChartStackMode.None)
                sb.Append("stackMode: '" + StackMode.ToString().ToLower() + "',");
            
            // Example: a series with only Color set, and nothing in the base or active settings,
            // yields "color: " plus the serialized color once the trailing comma is removed.
            if (sb.Length > 0)
                sb.Remove(sb.Length - 1, 1);

            return sb.ToString();
        }
    }
}
