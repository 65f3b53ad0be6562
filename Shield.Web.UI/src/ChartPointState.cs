/*
 * Describes how a series point mark looks in a state such as hover: line width, mark radius,
 * border and inner colors, and an optional enabled flag. Every property reads and writes an
 * Options entry whose key is a fixed prefix plus the suffix given to the constructor, so instances
 * built with different suffixes keep separate keys. GetSerializedString emits only the set values
 * as comma-separated pairs, for a parent such as ChartActiveSettings to wrap.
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
    public class ChartPointState : ViewStateComponent
    {
        /// <summary>
        /// The suffix is set only here and is appended to every key. For example, "hs" turns
        /// "_cphEnabled" into "_cphEnabledhs", and a null suffix leaves the bare prefix because
        /// string concatenation treats null as empty.
        /// </summary>
        public ChartPointState(string suffix)
        {
            _suffix = suffix;
        }


        private string _suffix;

        [
        Category("Appearance"),
        Description("Specifies the sereis line thickness."),
        DefaultValue(typeof(Unit), ""),
        ]
        public Unit DrawWidth
        {
            get
            {
                object o = Options["_cphDrawWidth" + _suffix];
                if (o != null)
                    return (Unit)o;
                
                return Unit.Empty;
            }
            set
            {
                Options["_cphDrawWidth" + _suffix] = value;
            }
        }

        [
        Category("Appearance"),
        Description("Gets or sets whether visual effects are enabled."),
        DefaultValue(null)
        ]
        public bool? Enabled
        {
            get
            {
                // A null entry, including one stored by assigning null, reads as null and keeps
                // enabled out of the output. True and false are both written.
                object o = Options["_cphEnabled" + _suffix];

                if (o != null)
                    return (bool)o;

                return null;
            }
            set
            {
                Options["_cphEnabled" + _suffix] = value;
            }
        }

        [
        Category("Appearance"),
        Description("Specifies the size of the point mark when hovered with the mouse."),
        DefaultValue(typeof(Unit), ""),
        ]
        public Unit DrawRadius
        {
            get
            {
                object o = Options["_cphDrawRadius" + _suffix];
                if (o != null)
                    return (Unit)o;
                
                return Unit.Empty;
            }
            set
            {
                Options["_cphDrawRadius" + _suffix] = value;
            }
        }

        [
        Category("Appearance"),
        Description("Specifies the color of the point mark border when hovered with the mouse."),
        DefaultValue(typeof(Color), "")
        ]
        public Color DrawColor
        {
            get
            {
                object o = Options["_cphDrawColor" + _suffix];

                if (o != null)
                    return (Color)o;

                return Color.Empty;
            }
            set
            {
                Options["_cphDrawColor" + _suffix] = value;
            }
        }

        [
        Category("Appearance"),
        Description("Specifies the color of the point mark when hovered with the mouse."),
        DefaultValue(typeof(Color), "")
        ]
        public Color InnerColor
        {
            get
            {
                object o = Options["_cphInnerColor" + _suffix];

                if (o != null)
                    return (Color)o;

                return Color.Empty;
            }
            set
            {
                Options["_cphInnerColor" + _suffix] = value;
            }
        }

        internal virtual string GetSerializedString()
        {
            StringBuilder sb = new StringBuilder();

            // Width and radius contribute only their numeric Unit.Value, so a width of 3 pixels
            // and one of 3 percent serialize alike.
            if (!DrawWidth.IsEmpty)
                sb.AppendFormat("drawWidth: {0},", ShieldSerializer.SerializeDouble(DrawWidth.Value));


            if (!DrawRadius.IsEmpty)
                sb.AppendFormat("drawRadius: {0},", ShieldSerializer.SerializeDouble(DrawRadius.Value));

            // Lower-casing the bool.ToString output gives the literals true and false.
            if (Enabled != null)
                sb.AppendFormat("enabled: {0},", Enabled.Value.ToString().ToLower());

            if (!DrawColor.IsEmpty)
                sb.AppendFormat("drawColor: {0},", ShieldSerializer.SerializeColor(DrawColor));

            if (!InnerColor.IsEmpty)
                sb.AppendFormat("innerColor: {0},", ShieldSerializer.SerializeColor(InnerColor));

            // The last pair's comma is removed, so with only Enabled = false set the result is
            // "enabled: false".
            if (sb.Length > 0)
                sb.Remove(sb.Length - 1, 1);

            return sb.ToString();
        }
    }
}
