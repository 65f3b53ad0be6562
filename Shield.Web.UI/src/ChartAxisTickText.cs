using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Shield.Web.UI.Common;
using System.ComponentModel;

namespace Shield.Web.UI
{
    public class ChartAxisTickText : ViewStateComponent
    {
        private ChartStyle _style;

        /// <summary>
        /// Specifies whether to display axis labels.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(true)]
        [Description("Gets or sets whether the plot area tick labels are visible or not.")]
        public bool Enabled
        {
            get
            {
                object o = this.Options["_catEnabled"];
                if (o == null) return true;
                return (bool)o;
            }
            set
            {
                Options["_catEnabled"] = value;
            }
        }


        /// <summary>
        /// Specifies if every “n” label is displayed along the axis, where n is the number set to the Step property.
        /// </summary>
        [Description("Specifies whether all, or every n'th label is disaplayed.")]
        [Category("Appearance")]
        [DefaultValue((string)null)]
        public Double? Step
        {
            get
            {
                object o = this.Options["_catStep"];
                if (o != null) return (Double)o;
                return null;
            }
            set
            {
                Options["_catStep"] = value;
            }
        }


        [Category("Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DefaultValue(typeof(ChartStyle))]
        [Description("Gets or sets the style of the axis labels text.")]
        public ChartStyle Style
        {
            get
            {
                if (this._style == null)
                {
                    this._style = new ChartStyle();
                }
                return this._style;
            }
        }


        /// <summary>
        /// Specifies the rotation of the labels.
        /// </summary>
        [Description("Specifies the rotation angle of the axis labels text.")]
        [DefaultValue(0)]
        [Category("Appearance")]
        public int TextAngle
        {
            get
            {
                object o = this.Options["_catTextAngle"];
                if (o != null) return (int)o;
                return 0;
            }
            set
            {
                Options["_catTextAngle"] = value;
            }
        }



        /// <summary>
        /// Sets the offset of the labels from the tick's location.
        /// For the x-axis this can move the labels left (if negative) or right (if positive), 
        /// and for the y-axis this can move the labels up (if negative) or down (if positive).
        /// </summary>
        [Description("Specifies the horizontal offset of the text to the label position. If negative, the label is displaced to the left. If positive the label is displaced to the right.")]
        [Category("Appearance")]
        [DefaultValue((string)null)]
        public int? X
        {
            get
            {
                object o = this.Options["_catX"];
                if (o != null) return (int)o;
                return null;
            }
            set
            {
                Options["_catX"] = value;
            }
        }


        /// <summary>
        /// Sets the offset of the labels from the tick's location.
        /// For the x-axis this can move the labels left (if negative) or right (if positive), 
        /// and for the y-axis this can move the labels up (if negative) or down (if positive).
        /// </summary>
        [Category("Appearance")]
        [Description("Specifies the vertical offset of the text to the label position. If negative, the label is moved up. If positive the label is moved down.")]
        [DefaultValue((string)null)]
        public int? Y
        {
            get
            {
                object o = this.Options["_catY"];
                if (o != null) return (int)o;
                return null;
            }
            set
            {
                Options["_catY"] = value;
            }
        }

        internal string GetSerializedString()
        {
            StringBuilder sb = new StringBuilder();
            //axisTickText: {
            //enabled: false,


            if (!this.Enabled)
                sb.Append("enabled: false,");

            //step: 8,  
            if (this.Step != null)
                sb.AppendFormat("step: {0},", Shield.Web.UI.Common.ShieldSerializer.SerializeDouble(this.Step.Value));

            //style: { fillColor: 'gray', rect: { lineColor: 'green', lineThickness: 1, visible: true } }
            //style: { font: 'bold 30px Arial' }
            string style = this.Style.GetSerializedString();
            if (!string.IsNullOrEmpty(style))
                sb.AppendFormat("style: {{ {0} }},", style);

            //textAngle: 0
            if (this.TextAngle != 0)
                sb.AppendFormat("textAngle: {0},", this.TextAngle);


            //x: 1,
            if (this.X != null)
                sb.AppendFormat("x: {0},", this.X.Value);

            //y: 1
            if (this.Y != null)
                sb.AppendFormat("y: {0},", this.Y.Value);

            if (sb.Length > 0)
            {
                sb.Remove(sb.Length - 1, 1);
                sb.Insert(0, "axisTickText: {");
                sb.Append("},");
            }
            else
                return string.Empty;

            return sb.ToString();
        }
    }
}
