using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Web.UI;
using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
    public abstract class ChartAxisBase : ViewStateComponent
    {
        ChartAxisTickText _axisTickText;
        ChartTitle _title;

        /// <summary>
        /// Sets the type of the axis. Can be 'Category', 'Linear' 'Logarithmic'.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(ChartAxisType), "Linear")]
        [Description("Gets or sets the type of the axis.")]
        public ChartAxisType AxisType
        {
            get
            {
                object o = this.Options["_cabAxisType"];
                if (o != null) return (ChartAxisType)Enum.Parse(typeof(ChartAxisType), o.ToString());


                return ChartAxisType.Linear;
            }
            set
            {
                Options["_cabAxisType"] = value;
            }
        }


        /// <summary>
        /// Specifies a Boolean value as to whether the labels on the axis
        /// should be displayed with decimal points if necessary.
        /// </summary>
        /// <remarks>
        /// By default this is true, which means each is label is prepopulated with decimal 
        /// points as necessary to align the labels with one another.
        /// </remarks>
        [Category("Appearance")]
        [Description("Specifies whether decimal (fractional) parts of the numbers are displayed.")]
        [DefaultValue(true)]
        public bool DecimalTicks
        {
            get
            {
                object o = this.Options["_cabDecimalTicks"];
                if (o == null) return true;
                return (bool)o;
            }
            set
            {
                Options["_cabDecimalTicks"] = value;
            }
        }


        /// <summary>
        /// Specifies the color the chart should use for drawing the axes.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or sets the color of the axis.")]
        [DefaultValue(typeof(Color), "")]
        public Color DrawColor
        {
            get
            {
                if (this.Options["_cabDrawColor"] == null) return Color.Empty;
                return (Color)this.Options["_cabDrawColor"];
            }
            set
            {
                Options["_cabDrawColor"] = value;
            }
        }


        /// <summary>
        /// Specifies the width in pixels with which to draw the axes.
        /// </summary>
        [DefaultValue(typeof(Unit), "")]
        [Description("Gets or sets the line thickness of the axis.")]
        [Category("Appearance")]
        public Unit DrawWidth
        {
            get
            {
                object o = this.Options["_cabDrawWidth"];
                if (o != null) return (Unit)o;
                return Unit.Empty;
            }
            set
            {
                Options["_cabDrawWidth"] = value;
            }
        }


        /// <summary>
        /// Specifies the offset of the maximum value on the axis relative to the axis length. 
        /// Expressed as a floating point number between 0 and 0.5.
        /// </summary>
        [Description("Gets or sets the offset of the maximum value relative to the axis length. Can be in the range 0 to 0.5")]
        [DefaultValue(-1)]
        [Category("Appearance")]
        public float EndOffset
        {
            get
            {
                if (this.Options["_cabEndOffset"] == null) return -1;
                return (float)this.Options["_cabEndOffset"];
            }
            set
            {
                this.Options["_cabEndOffset"] = value;
            }
        }


        /// <summary>
        /// Determines whether towards the end of the axis the ticks of the axis
        /// may end sooner than the actual end of the axis.
        /// </summary>
        [Description("Specifies whether the axis ends on the last tick or may be some longer.")]
        [Category("Appearance")]
        [DefaultValue(false)]
        public bool FixedEnd
        {
            get
            {
                object o = this.Options["_cabFixedEnd"];
                if (o == null) return false;
                return (bool)o;
            }
            set
            {
                Options["_cabFixedEnd"] = value;
            }
        }


        /// <summary>
        /// Specifies a Boolean value as to whether to reverse the direction in which the axis ticks are rendered.
        /// </summary>
        /// <remarks>
        /// The default value for this property is false,
        /// so by default the axis is drawn from left to right and from bottom to top.
        /// If this property is set to true, then the order is reversed and the chart will
        /// start at the right side and the bottom and draw towards the left and the top.
        /// </remarks>
        [Category("Appearance")]
        [Description(" Gets or sets whether to everse the rendering order of the axis.")]
        [DefaultValue(false)]
        public bool InverseOrder
        {
            get
            {
                object o = this.Options["_cabInverseOrder"];
                if (o == null) return false;
                return (bool)o;
            }
            set
            {
                Options["_cabInverseOrder"] = value;
            }
        }


        /// <summary>
        /// Specifies the maximum value of the axis.
        /// </summary>
        /// <remarks>
        /// If this property is not set, the maximum value will be calculated automatically
        /// based on all the values in all the series that are drawn against the axis
        /// to determine an appropriate maximum value.
        /// </remarks>
        [Description("Gets or sets an explicit maximum value for the axis. In not specified, it is automatically calculated based on the data for the axis.")]
        [DefaultValue((string)null)]
        [Category("Appearance")]
        public int? Max
        {
            get
            {
                object o = Options["_cabMax"];
                if (o != null) return (int)o;
                return null;
            }
            set
            {
                Options["_cabMax"] = value;
            }
        }


        /// <summary>
        /// Specifies the minimum value of the axis.
        /// </summary>
        /// <remarks>
        /// If this property is not set, the minimum value will be calculated automatically
        /// based on all the values in all the series that are drawn against the axis
        /// to determine an appropriate minimum value. If this property is negative or zero, 
        /// then the axis will be clipped at 1 since zero and negative values cannot
        /// be plotted on a logarithmic scale.
        /// </remarks>
        [Category("Appearance")]
        [Description("Gets or sets an explicit minimum value for the axis. In not specified, it is automatically calculated based on the data for the axis.")]
        [DefaultValue((string)null)]
        public int? Min
        {
            get
            {
                object o = this.Options["_cabMin"];
                if (o != null) return (int)o;
                return null;
            }
            set
            {
                Options["_cabMin"] = value;
            }
        }


        /// <summary>
        /// Specifies the color (if any) to use for drawing plot lines extending from the minor tick lines.
        /// </summary>
        [Description("Gets or sets the color stripes of the plot, as extensions of the minor ticks.")]
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "")]
        public Color MinorPlotStripColor
        {
            get
            {
                if (this.Options["_cabMPSColor"] == null) return Color.Empty;
                return (Color)this.Options["_cabMPSColor"];
            }
            set
            {
                Options["_cabMPSColor"] = value;
            }
        }


        /// <summary>
        /// Specifies the style for drawing plot lines extending from the minor tick lines.
        /// </summary>
        [Description("Gets or sets the line style of the minor tick lines.")]
        [Category("Appearance")]
        [DefaultValue(typeof(PlotStripDashStyle), "Solid")]
        public PlotStripDashStyle MinorPlotStripDashStyle
        {
            get
            {
                object o = this.Options["_cabMPSDashStyle"];
                if (o != null) return (PlotStripDashStyle)Enum.Parse(typeof(PlotStripDashStyle), o.ToString());

                return PlotStripDashStyle.Solid;
            }
            set
            {
                Options["_cabMPSDashStyle"] = value;
            }
        }


        /// <summary>
        /// Specifies the line thickness for drawing plot lines extending from the minor tick lines.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or sets the width of thickness of the minor plot lines.")]
        [DefaultValue(typeof(Unit), "")]
        public Unit MinorPlotStripWidth
        {
            get
            {
                object o = this.Options["_cabMPStripWidth"];
                if (o != null) return (Unit)o;
                return Unit.Empty;
            }
            set
            {
                Options["_cabMPStripWidth"] = value;
            }
        }


        /// <summary>
        /// Specifies the color for drawing the minor ticks along the axis.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or sets the color of the minor ticks.")]
        [DefaultValue(typeof(Color), "")]
        public Color MinorTicksColor
        {
            get
            {
                if (this.Options["_cabMTicksColor"] == null) return Color.Empty;
                return (Color)this.Options["_cabMTicksColor"];
            }
            set
            {
                Options["_cabMTicksColor"] = value;
            }
        }


        /// <summary>
        /// Specifies the height (or thickness) of the minor tick lines.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or sets the height (length) of the minor tick lines.")]
        [DefaultValue(typeof(Unit), "")]
        public Unit MinorTicksHeight
        {
            get
            {
                object o = Options["_cabMTicksHeight"];
                if (o != null) return (Unit)o;
                return Unit.Empty;
            }
            set
            {
                Options["_cabMTicksHeight"] = value;
            }
        }


        /// <summary>
        /// Used for specifying the interval at which to draw minor ticks derived from the major ticks.
        // Valid values are positive integers.
        /// </summary>
        [DefaultValue((string)null)]
        [Category("Appearance")]
        [Description(" Specifies whether minor tick lines are displayed and in what distance, derived from the tick intervals.")]
        public Double? MinorTicksRepeat
        {
            get
            {
                object o = Options["_cabMTRepeat"];
                if (o != null) return (Double)o;
                return null;
            }
            set
            {
                Options["_cabMTRepeat"] = value;
            }
        }


        /// <summary>
        /// Specifies the width of the minor tick lines.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or sets the width of the minor tick lines.")]
        [DefaultValue(typeof(Unit), "")]
        public Unit MinorTicksWidth
        {
            get
            {
                object o = Options["_cabMTicksWidth"];
                if (o != null) return (Unit)o;
                return Unit.Empty;
            }
            set
            {
                Options["_cabMTicksWidth"] = value;
            }
        }


        /// <summary>
        /// Gets or sets the distance between the axis and the plot area.
        /// </summary>
        [Category("Appearance")]
        [Description(" Gets or sets the distance between the axis and the plot area.")]
        [DefaultValue(typeof(Unit), "")]
        public Unit Offset
        {
            get
            {
                object o = Options["_cabOffset"];
                if (o != null) return (Unit)o;
                return Unit.Empty;
            }
            set
            {
                Options["_cabOffset"] = value;
            }
        }


        /// <summary>
        /// Specifies color for drawing the lines to form the plot grid on the plot area.
        /// </summary>
        [Category("Appearance")]
        [Description("Specifies the color for the lines, forming the grid on the plot area.")]
        [DefaultValue(typeof(Color), "")]
        public Color PlotStripColor
        {
            get
            {
                if (this.Options["_cabPStripColor"] == null) return Color.Empty;
                return (Color)this.Options["_cabPStripColor"];
            }
            set
            {
                Options["_cabPStripColor"] = value;
            }
        }


        /// <summary>
        /// Specifies the style for drawing the lines to form the plot grid on the plot area.
        /// </summary>
        [DefaultValue(typeof(PlotStripDashStyle), "Solid")]
        [Description("Gets or sets the line style of the plot gridline.")]
        [Category("Appearance")]
        public PlotStripDashStyle PlotStripDashStyle
        {
            get
            {
                object o = this.Options["_cabPSDashStyle"];
                if (o != null) return (PlotStripDashStyle)Enum.Parse(typeof(PlotStripDashStyle), o.ToString());

                return PlotStripDashStyle.Solid;
            }
            set
            {
                Options["_cabPSDashStyle"] = value;
            }
        }


        /// <summary>
        /// Used for specifying the line thickness for drawing the lines to form the plot grid on the plot area.
        /// </summary>
        [Description("Gets or sets the width of thickness of the plot grid lines.")]
        [DefaultValue(typeof(Unit), "")]
        [Category("Appearance")]
        public Unit PlotStripWidth
        {
            get
            {
                object o = this.Options["_cabPStripWidth"];
                if (o != null) return (Unit)o;
                return Unit.Empty;
            }
            set
            {
                Options["_cabPStripWidth"] = value;
            }
        }


        /// <summary>
        /// Specifies the offset of the minimum value on the axis compared to the overall length of the
        /// axis. Used for specifying a starting white space in live scrolling.
        /// </summary>
        [Description("Specifies the offset (padding) of the minimum value to the length of the axis. Can be in the range 0 to 0.5")]
        [Category("Appearance")]
        [DefaultValue(-1)]
        public float StartOffset
        {
            get
            {
                if (this.Options["_cabStartOffset"] == null) return -1;
                return (float)this.Options["_cabStartOffset"];
            }
            set
            {
                Options["_cabStartOffset"] = value;
            }
        }


        /// <summary>
        /// Specifies whether the location where the axis is drawn is changed.
        /// </summary>
        [Description("Specifies whether the axis will be placed in the opposite location to its usual position.")]
        [DefaultValue(false)]
        [Category("Appearance")]
        public bool SwapLocation
        {
            get
            {
                object o = this.Options["_cabSwapLocation"];
                if (o == null) return false;
                return (bool)o;
            }
            set
            {
                Options["_cabSwapLocation"] = value;
            }
        }


        /// <summary>
        /// Specifies the color for drawing the ticks along the axis.
        /// </summary>
        [DefaultValue(typeof(Color), "")]
        [Description("Gets or sets the color of the ticks.")]
        [Category("Appearance")]
        public Color TicksColor
        {
            get
            {
                if (this.Options["_cabTicksColor"] == null) return Color.Empty;
                return (Color)this.Options["_cabTicksColor"];
            }
            set
            {
                Options["_cabTicksColor"] = value;
            }
        }


        /// <summary>
        /// Used for specifying the height (or thickness) of the tick lines.
        /// </summary>
        [DefaultValue(typeof(Unit), "")]
        [Description("Gets or sets the height (length) of the tick lines.")]
        [Category("Appearance")]
        public Unit TicksHeight
        {
            get
            {
                object o = Options["_cabTicksHeight"];
                if (o != null) return (Unit)o;
                return Unit.Empty;
            }
            set
            {
                Options["_cabTicksHeight"] = value;
            }
        }


        /// <summary>
        /// Used for specifying which side the ticks are placed on (outside, inside, or centered on the axis).
        /// <remarks>
        ///<para>Valid values for this property:</para>
        ///    None      :  Avoids drawing any ticks. 
        ///    Inside    :  Draws the ticks on the inner side of the axis. 
        ///    Outside   :  Default setting - draws the ticks on the outer side of the axis. 
        ///    Centered  :  Draws the ticks centered on the axis.
        /// </remarks>
        /// </summary>
        [DefaultValue(typeof(ChartTicksPlacement), "Outside")]
        [Category("Appearance")]
        [Description("Specifies the position of the ticks.")]
        public ChartTicksPlacement TicksPlacement
        {
            get
            {
                object o = this.Options["_cabTicksPlacement"];
                if (o != null) return (ChartTicksPlacement)Enum.Parse(typeof(ChartTicksPlacement), o.ToString());

                return ChartTicksPlacement.Outside;
            }
            set
            {
                Options["_cabTicksPlacement"] = value;
            }
        }


        /// <summary>
        /// Used for specifying the interval at which to draw ticks.
        /// </summary>
        /// <remarks>
        /// For example, 
        /// by default, if this property is set to 1, ticks are drawn at each integer, whereas
        /// if it is set to 2, then ticks are drawn at 2, 4, 6, 8, 10, and so on.
        /// </remarks>
        [Category("Appearance")]
        [Description("Specifies the interval between the ticks. If the value is greater than 1, only evety n-th tick will be rendered.")]
        [DefaultValue(1)]
        public Double TicksRepeat
        {
            get
            {
                object o = Options["_cabTicksRepeat"];
                if (o != null) return (Double)o;
                return 1;
            }
            set
            {
                Options["_cabTicksRepeat"] = value;
            }
        }


        /// <summary>
        /// Used for specifying the width of the tick lines.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or sets the width of the tick lines.")]
        [DefaultValue(typeof(Unit), "")]
        public Unit TicksWidth
        {
            get
            {
                object o = Options["_cabTicksWidth"];
                if (o != null) return (Unit)o;
                return Unit.Empty;
            }
            set
            {
                Options["_cabTicksWidth"] = value;
            }
        }


        /// <summary>
        /// Used for specifying the label text for each tick
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DefaultValue(typeof(ChartAxisTickText))]
        [Category("Appearance")]
        [Description("Specifies the text, shown for each tick along the axis.")]
        public ChartAxisTickText AxisTickText
        {
            get
            {
                if (_axisTickText == null)
                {
                    _axisTickText = new ChartAxisTickText();
                }
                return _axisTickText;
            }
        }


        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DefaultValue(typeof(ChartAxisTickText))]
        [Category("Appearance")]
        [Description("Gets the title for the axis.")]
        public ChartTitle Title
        {
            get
            {
                if (_title == null)
                {
                    _title = new ChartTitle();
                }
                return _title;
            }
        }

        /// <summary>
        /// Gets the serialized string, spacifying all propertiy settings for the Chart Axes
        /// </summary>
        /// <returns></returns>
        internal virtual string GetSerializedString()
        {
            StringBuilder sb = new StringBuilder();

            string axisTickText = this.AxisTickText.GetSerializedString();
            sb.Append(axisTickText);
            //axisType: 'number', 
            if (this.AxisType != ChartAxisType.Linear)
                sb.AppendFormat(" axisType: '{0}',", this.AxisType.ToString().ToLower());

            //decimalTicks: true
            if (this.DecimalTicks == false)
                sb.Append("decimalTicks: false,");

            //drawColor: 'black'
            if (! this.DrawColor.IsEmpty)
                sb.AppendFormat("drawColor: {0},", Shield.Web.UI.Common.ShieldSerializer.SerializeColor(this.DrawColor));

            //drawWidth: 1
            if (!this.DrawWidth.IsEmpty)
                sb.AppendFormat("drawWidth: {0},", ShieldSerializer.SerializeDouble(this.DrawWidth.Value));

            //endOffset: 0.1
            if (this.EndOffset >= 0 && this.EndOffset <= 0.5)
                sb.AppendFormat("endOffset: {0},", Shield.Web.UI.Common.ShieldSerializer.SerializeFloat(this.EndOffset));


            //fixedEnd: false,
            if (this.FixedEnd)
                sb.Append("fixedEnd: true,");

            //inverseOrder: false,
            if (this.InverseOrder)
                sb.Append("inverseOrder: true,");

            //max: 44,
            if (this.Max != null)
                sb.AppendFormat("max: {0},", this.Max.Value);

            //min: 10,
            if (this.Min != null)
                sb.AppendFormat("min: {0},", this.Min.Value);
            //minorPlotStripColor: 'black',
            if (!this.MinorPlotStripColor.IsEmpty)
                sb.AppendFormat("minorPlotStripColor: {0},", Shield.Web.UI.Common.ShieldSerializer.SerializeColor(this.MinorPlotStripColor));
            //minorPlotStripDashStyle: 'dash'
            if (this.MinorPlotStripDashStyle != PlotStripDashStyle.Solid)
                sb.AppendFormat("minorPlotStripDashStyle: '{0}',", this.MinorPlotStripDashStyle.ToString().ToLower());

            //minorPlotStripWidth: 2
            if (!this.MinorPlotStripWidth.IsEmpty)
                sb.AppendFormat("minorPlotStripWidth: {0},", ShieldSerializer.SerializeDouble(this.MinorPlotStripWidth.Value));

            //minorTicksColor: 'black',
            if (!this.MinorTicksColor.IsEmpty)
                sb.AppendFormat("minorTicksColor: {0},", Shield.Web.UI.Common.ShieldSerializer.SerializeColor(this.MinorTicksColor));

            //minorTicksHeight: 5         
            if (!this.MinorTicksHeight.IsEmpty)
                sb.AppendFormat("minorTicksHeight: {0},", ShieldSerializer.SerializeDouble(this.MinorTicksHeight.Value));

            //minorTicksRepeat: 5
            if (this.MinorTicksRepeat != null)
                sb.AppendFormat("minorTicksRepeat: {0},", Shield.Web.UI.Common.ShieldSerializer.SerializeDouble(this.MinorTicksRepeat.Value));

            //minorTicksWidth: 1,        
            if (!this.MinorTicksWidth.IsEmpty)
                sb.AppendFormat("minorTicksWidth: {0},", ShieldSerializer.SerializeDouble(this.MinorTicksWidth.Value));

            //offset: 1,
            if (!this.Offset.IsEmpty)
                sb.AppendFormat("offset: {0},", ShieldSerializer.SerializeDouble(this.Offset.Value));
            //plotStripColor: 'gray',
            if (!this.PlotStripColor.IsEmpty)
                sb.AppendFormat("plotStripColor: {0},", Shield.Web.UI.Common.ShieldSerializer.SerializeColor(this.PlotStripColor));
            //	plotStripDashStyle: 'dash',
            if (this.PlotStripDashStyle != PlotStripDashStyle.Solid)
                sb.AppendFormat("plotStripDashStyle: '{0}',", this.PlotStripDashStyle.ToString().ToLower());

            //	plotStripWidth: 2,
            if (!this.PlotStripWidth.IsEmpty)
                sb.AppendFormat("plotStripWidth: {0},", ShieldSerializer.SerializeDouble(this.PlotStripWidth.Value));

            //startOffset: 0.1,
            if (this.StartOffset >= 0 && this.StartOffset <= 0.5)
                sb.AppendFormat("startOffset: {0},", Shield.Web.UI.Common.ShieldSerializer.SerializeFloat(this.StartOffset));

            //	swapLocation: true,
            if (this.SwapLocation)
                sb.Append("swapLocation: true,");

            //	ticksColor: 'gray',
            if (!this.TicksColor.IsEmpty)
                sb.AppendFormat("ticksColor: {0},", Shield.Web.UI.Common.ShieldSerializer.SerializeColor(this.TicksColor));

            //	ticksHeight: 5,
            if (!this.TicksHeight.IsEmpty)
                sb.AppendFormat("ticksHeight: {0},", ShieldSerializer.SerializeDouble(this.TicksHeight.Value));

            //	ticksPlacement: 'outside',
            if (this.TicksPlacement != ChartTicksPlacement.Outside)
                sb.AppendFormat("ticksPlacement: '{0}',", this.TicksPlacement.ToString().ToLower());

            //	ticksRepeat: 1,
            if (this.TicksRepeat > 1)
                sb.AppendFormat("ticksRepeat: {0},", Shield.Web.UI.Common.ShieldSerializer.SerializeDouble(this.TicksRepeat));

            //ticksWidth: 2
            if (!this.TicksWidth.IsEmpty)
                sb.AppendFormat("ticksWidth: {0},", ShieldSerializer.SerializeDouble(this.TicksWidth.Value));


            string title = this.Title.GetSerializedString();
            sb.Append(title);

            if ((title.Length == 0 && sb.Length > 0) ||
                (axisTickText.Length == 0 && sb.Length > 0))
            {
                if (sb[sb.Length - 1] == ',')
                    sb.Remove(sb.Length - 1, 1);
            }

            return sb.ToString();
        }
    }
}
