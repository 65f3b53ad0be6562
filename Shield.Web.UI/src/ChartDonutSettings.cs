/*
 * Holds the settings of a donut series and turns them into a comma-separated text fragment of key:
 * value pairs. Each scalar property reads and writes a keyed entry in the inherited Options store,
 * and a null entry reads back as an empty or zero default. The hover settings live in a separate
 * field that is created on first read. GetSerializedString writes the base fragment first, then
 * the hover settings wrapped in braces, then each property that differs from its default, so an
 * untouched instance yields an empty string.
 */
using System;
using System.Drawing;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

using Shield.Web.UI.Common;

namespace Shield.Web.UI {
    public class ChartDonutSettings : ChartSeriesSettingsBase {

        /// <summary>
        /// Backing field for ActiveSettings; it stays null until the getter first runs, and it is a
        /// plain field rather than an Options entry.
        /// </summary>
        private ChartDonutActiveSettings activeSettings;

        /// <summary>
        /// An empty Unit means unset. When serialized, a percentage keeps its unit, while any other
        /// unit type is reduced to its bare number.
        /// </summary>
        [System.ComponentModel.Description("Determines the size of the inner circle. Can be in pixels , or a percent value.")]
        [System.ComponentModel.DefaultValue(typeof(Unit), "")]
        [System.ComponentModel.Category("Appearance")]
        public Unit InnerSize {
            get {
                object size = Options["_cdstInnerSize"];
                return size == null ? Unit.Empty : (Unit)size;
            }
            set { Options["_cdstInnerSize"] = value; }
        }

        [System.ComponentModel.Description("Sets the line thickness of each donut slice’s border.")]
        [System.ComponentModel.DefaultValue(typeof(Unit), "")]
        [System.ComponentModel.Category("Appearance")]
        public Unit BorderWidth {
            get {
                object width = Options["_cdstBorderWidth"];
                return width == null ? Unit.Empty : (Unit)width;
            }
            set {
                Options["_cdstBorderWidth"] = value;
            }
        }

        [System.ComponentModel.Description("Specifies the border color.")]
        [System.ComponentModel.DefaultValue(typeof(Color), "")]
        [System.ComponentModel.Category("Appearance")]
        public Color BorderColor {
            get {
                object color = Options["_cdstBorderColor"];
                return color == null ? Color.Empty : (Color)color;
            }
            set { Options["_cdstBorderColor"] = value; }
        }

        /// <summary>
        /// A null entry reads as 0, which serialization treats as unset. The stored entry must be a
        /// boxed int, because unboxing any other type throws InvalidCastException.
        /// </summary>
        [System.ComponentModel.Description("Determines the x coordinates of the center of the pie, given that the upper-left corner of the chart is at coordinates [0, 0].")]
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.DefaultValue(0)]
        public int CenterX {
            get {
                object coordX = Options["_cdstCenterX"];
                return coordX == null ? 0 : (int)coordX;
            }
            set { Options["_cdstCenterX"] = value; }
        }

        [System.ComponentModel.Description("Determines the y coordinates of the center of the pie, given that the upper-left corner of the chart is at coordinates [0, 0].")]
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Category("Appearance")]
        public int CenterY {
            get {
                object coordY = Options["_cdstCenterY"];
                return coordY == null ? 0 : (int)coordY;
            }
            set { Options["_cdstCenterY"] = value; }
        }

        [System.ComponentModel.Description("Determines the size of the whole series.")]
        [System.ComponentModel.DefaultValue(typeof(Unit), "")]
        [System.ComponentModel.Category("Appearance")]
        public Unit Size {
            get {
                object size = Options["_cdstSize"];
                return size == null ? Unit.Empty : (Unit)size;
            }
            set { Options["_cdstSize"] = value; }
        }

        [System.ComponentModel.Description("Specifies the distance each individual slice moves away from the donut’s center when selected.")]
        [System.ComponentModel.DefaultValue(typeof(Unit), "")]
        [System.ComponentModel.Category("Appearance")]
        public Unit SlicedOffset {
            get {
                object offset = Options["_cdstSlicedOffset"];
                return offset == null ? Unit.Empty : (Unit)offset;
            }
            set { Options["_cdstSlicedOffset"] = value; }
        }

        /// <summary>
        /// Get-only: callers configure hover behaviour by changing the returned object. That object
        /// is created lazily on first read, including the read inside GetSerializedString.
        /// </summary>
        [System.ComponentModel.Description("Gets the setting related to the whole donut series declaration, when the user hovers over it.")]
        [System.ComponentModel.DefaultValue(typeof(ChartDonutActiveSettings))]
        [System.ComponentModel.Category("Behavior")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ChartDonutActiveSettings ActiveSettings {
            get {
                if (this.activeSettings == null) {
                    this.activeSettings = new ChartDonutActiveSettings();
                }
                return this.activeSettings;
            }
        }

        /// <summary>
        /// Builds a fragment without outer braces. Every append ends in a comma, so exactly one
        /// character can be dropped at the end. For example, a 2-pixel BorderWidth with CenterY 40
        /// gives a borderWidth entry and a center entry joined by a comma with no space.
        /// </summary>
        internal override string GetSerializedString() {
            StringBuilder str = new StringBuilder();

            // The base fragment is appended only when it is non-empty, so an unset base adds no
            // stray leading comma.
            var baseSerialized = base.GetSerializedString();
            if (!string.IsNullOrEmpty(baseSerialized))
                str.AppendFormat("{0},", base.GetSerializedString());

            // The nested fragment is wrapped as activeSettings: { ... }. When it is empty, the key
            // is left out entirely rather than written as an empty object.
            var activeSerialized = this.ActiveSettings.GetSerializedString();
            if (!string.IsNullOrEmpty(activeSerialized))
                str.AppendFormat("activeSettings: {{ {0} }},", this.ActiveSettings.GetSerializedString());

            // Only the numeric Value reaches the serializer and the unit type does not, so 3
            // pixels and 3 percent produce the same output.
            if (!this.BorderWidth.IsEmpty)
                str.AppendFormat("borderWidth: {0},", ShieldSerializer.SerializeDouble(this.BorderWidth.Value));

            // The pair is written when either coordinate is positive. CenterX 0 with CenterY 50
            // writes both values, while 0/0 or a negative pair such as -10/-5 omits the key.
            if (this.CenterX > 0 || this.CenterY > 0)
                str.AppendFormat("center: [{0}, {1}],", ShieldSerializer.SerializeInt(this.CenterX), ShieldSerializer.SerializeInt(this.CenterY));

            // A percentage keeps its unit through SerializeUnit. A pixel value such as 120px goes
            // through SerializeDouble as 120.
            if (!this.InnerSize.IsEmpty) {
                if (this.InnerSize.Type == UnitType.Percentage)
                    str.AppendFormat("innerSize: {0},", ShieldSerializer.SerializeUnit(this.InnerSize));
                else
                    str.AppendFormat("innerSize: {0},", ShieldSerializer.SerializeDouble(this.InnerSize.Value));
            }

            // Follows the same percentage-versus-number rule as innerSize.
            if (!this.Size.IsEmpty) {
                if (this.Size.Type == UnitType.Percentage)
                    str.AppendFormat("size: {0},", ShieldSerializer.SerializeUnit(this.Size));
                else
                    str.AppendFormat("size: {0},", ShieldSerializer.SerializeDouble(this.Size.Value));
            }

            // Like borderWidth, only the number is written and the unit type is lost.
            if (!this.SlicedOffset.IsEmpty)
                str.AppendFormat("slicedOffset: {0},", ShieldSerializer.SerializeDouble(this.SlicedOffset.Value));

            if (!this.BorderColor.IsEmpty)
                str.AppendFormat("borderColor: {0},", ShieldSerializer.SerializeColor(this.BorderColor));

            // Drops the comma left by the last append. The guard keeps an all-default instance
            // from calling Remove(-1, 1), which would throw ArgumentOutOfRangeException.
            if (str.Length > 0)
                str.Remove(str.Length - 1, 1); //trailing coma

            return str.ToString();
        }
    }
}
