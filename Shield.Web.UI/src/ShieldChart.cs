/*
 * Renders the chart's div and then a script that starts the client chart widget with options built
 * from this control's settings, axes and data series. Data is filled in one of two ways. During
 * page load, the control raises TakeDataSource and PerformDataBinding turns each record into
 * series items. Otherwise, after page load, an ASP.NET client callback reaches RaiseCallbackEvent,
 * which rebinds, and GetCallbackResult returns only the series data. The shouldDataBind field
 * gates the work in DataBind: OnLoad closes it in callback mode or once it has already asked for
 * data, and a callback opens it again. Client clicks and selections post back as colon-separated
 * arguments, which are routed to handlers that find the series and item by ID, update selection
 * and raise SeriesClick or SelectionChanged.
 */
namespace Shield.Web.UI
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.IO;
    using System.Security.Permissions;
    using Shield.Web.UI.Common;
    using System.Web;
    using System.Web.UI.Design;

    /// <summary>
    /// Represents the jQuery ShieldChart widget integrated in an ASP.NET Control
    /// </summary>
    [ToolboxBitmap(typeof(ShieldChart))]
    [ToolboxData("<{0}:ShieldChart runat=server></{0}:ShieldChart>")]
    [DefaultEvent("TakeDataSource")]
    [DefaultProperty("DataSeries")]
    public class ShieldChart : ShieldDataBoundControl, ICallbackEventHandler, IPostBackEventHandler
    {
        /// <summary>
        /// Backing fields for the nested settings groups and collections. Each is created on first
        /// access by its property getter, so code that goes through the properties never sees null.
        /// </summary>
        private ChartSeriesCollectionBase _series;
        private ChartPaletteColorCollection _colors;
        private ChartTooltipSettings tooltipSettings;
        private ChartHeader primaryHeader;
        private ChartHeader secondaryHeader;
        private ChartAxisCollection _axes;
        private ChartClientEvents clientEvents;
        private ChartLocalization localization;
        private ChartExportOptions exportOptions;
        private ChartLegend legend;
        /// <summary>
        /// Buffer for the serialized option tail. PerformDataBinding replaces it with a new
        /// instance on each binding pass, and GetSerizlizedProperties appends the series text and
        /// chart properties into it while Render builds the script.
        /// </summary>
        private StringBuilder builder = new StringBuilder();
        /// <summary>
        /// Gates the item clearing and data request in DataBind. It starts true. OnLoad sets it
        /// false in callback mode or after it has already raised TakeDataSource, and
        /// RaiseCallbackEvent sets it true again before rebinding.
        /// </summary>
        private bool shouldDataBind = true;

        /// <summary>
        /// Distinct key objects for the control's Events list. Each event stores and fetches its
        /// handlers under its own key, so handlers of one event never run for another.
        /// </summary>
        private static readonly Object EventTakeDataSource = new Object();
        private static readonly Object EventSeriesClick = new Object();
        private static readonly Object EventSelectionChanged = new Object();
        private static readonly Object EventSeriesItemDataBound = new Object();

        /// <summary>
        /// Set by the add accessors of SeriesClick and SelectionChanged. When AutoPostBack is on,
        /// Render reads them to tell the client which interactions have server handlers to post
        /// back to.
        /// </summary>
        private bool seriesClickIsSubscribed = false;
        private bool selectedChangedIsSubscribed = false;

        /// <summary>
        /// Gets or sets a value indicating whether the data should be retrieved and populated.
        /// Used only in callback function when appending is set to true.
        /// </summary>
        protected bool ShouldAppendItems
        {
            // A missing ViewState entry reads as true, so every callback marks existing items as
            // declarative. This lasts until OnLoad stores false during an async postback where
            // callbacks and appending are both on.
            get
            {
                if (this.ViewState["ShouldAppendItems"] == null)
                {
                    return true;
                }

                return (bool)this.ViewState["ShouldAppendItems"];
            }
            set
            {
                this.ViewState["ShouldAppendItems"] = value;
            }
        }

        /// <summary>
        /// Specifies the axes static categorical values.
        /// </summary>
        private Dictionary<ChartAxisX, List<string>> axesXcategoricalValues = new Dictionary<ChartAxisX, List<string>>();

        /// <summary>
        /// Defines a widget for ASP.NET
        /// </summary>
        public ShieldChart()
        {
            // Sets 500 by 300 pixels, the same values named in the DefaultValue attributes on
            // Width and Height, so the designer leaves these defaults out of the markup.
            this.Width = new Unit(500);
            this.Height = new Unit(300);
        }

        /// <summary>
        /// Gets a value indicating the outer tag name of the ShieldChart widget - div.
        /// </summary>
        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a postback to the server automatically occurs when user iteraction event is fired.
        /// </summary>
        [Description("Gets or sets a value indicating whether a postback to the server automatically occurs when user iteraction event is fired.")]
        [Category("Behavior")]
        [DefaultValue(false)]
        public bool AutoPostBack
        {
            get
            {
                // A missing entry reads as false. Only when this is true does Render give the
                // client the unique ID and subscription flags it needs to post clicks and
                // selection changes back.
                return (bool)(this.ViewState["AutoPostBack"] ?? false);
            }
            set
            {
                this.ViewState["AutoPostBack"] = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a more than one item can be selected.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(false)]
        [Description("Gets or sets a value indicating whether a more than one item can be selected.")]
        public bool AllowMultiItemSelection
        {
            get
            {
                // Read by SelectDeselectItem. When false, the selected items of every data, pie
                // and range-bar series are cleared before the new state is applied, so at most one
                // point stays selected.
                return (bool)(this.ViewState["AllowMultiItemSelection"] ?? false);
            }
            set
            {
                this.ViewState["AllowMultiItemSelection"] = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the chart should be populated with data after page load from callback function. 
        /// </summary>
        [Description("Gets or sets whether the chart should be populated with data after page load from callback function. ")]
        [Category("Behavior")]
        [DefaultValue(false)]
        public bool UseCalbackFunction
        {
            get
            {
                // When true, OnLoad skips normal binding outside async postbacks and registers a
                // startup script that calls back to the server. RaiseCallbackEvent and
                // GetCallbackResult then serve the data.
                return (bool)(this.ViewState["UseCalbackFunction"] ?? false);
            }
            set
            {
                this.ViewState["UseCalbackFunction"] = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the data bound items will be appended to the declarative items. 
        /// </summary>
        [Description("Gets or sets whether the data bound items will be appended to the declarative items. ")]
        [Category("Behavior")]
        [DefaultValue(false)]
        public virtual bool AppendDataBoundItems
        {
            get
            {
                // When true, items already in a series are flagged IsDeclarative and survive the
                // clearing done in AddSeriesItems and ClearItems. Bound items are added after
                // them, so declared points come first.
                return (bool)(this.ViewState["AppendDataBoundItems"] ?? false);
            }
            set
            {
                this.ViewState["AppendDataBoundItems"] = value;
            }
        }

        /// <summary>
        /// Gets or sets all settings related to the data series in the chart.
        /// </summary>
        [Description("Gets or sets all settings related to the data series in the chart.")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Category("Data")]
        public ChartSeriesCollectionBase DataSeries
        {
            get
            {
                // Created lazily with this control as owner. GetSeries adds a default area series
                // if the collection is still empty when binding or a callback needs a target.
                if (this._series == null)
                {
                    this._series = new ChartSeriesCollectionBase(this);
                }

                return this._series;
            }
        }

        /// <summary>
        /// Gets or sets the height of the Web server control.
        /// </summary>
        [DefaultValue(typeof(Unit), "300px")]
        [Category("Appearance")]
        [Description("Gets or sets the height of the Web server control.")]
        public override Unit Height
        {
            // Overridden only to carry designer attributes. The value is still stored by the base
            // control and written on the div as its height.
            get
            {
                return base.Height;
            }

            set
            {
                base.Height = value;
            }
        }

        /// <summary>
        /// Gets or sets the width of the chart control.
        /// </summary>
        [DefaultValue(typeof(Unit), "500px")]
        [Category("Appearance")]
        [Description("Gets or sets the width of the chart control.")]
        public override Unit Width
        {
            // Like Height, this only adds designer attributes and hands storage to the base
            // control.
            get
            {
                return base.Width;
            }

            set
            {
                base.Width = value;
            }
        }

        /// <summary>
        /// Specifies whether UTC time format is used for axis scaling.
        /// </summary>
        [Description("Specifies whether UTC time format is used for axis scaling.")]
        [DefaultValue(false)]
        [Category("Format")]
        public bool AllowUTCFormatting
        {
            get
            {
                // A missing entry reads as false. The option allowUTCFormatting is written only
                // when this is true.
                object utc = this.ViewState["AllowUTCFormatting"];
                return ((utc != null) && (bool)utc);
            }

            set
            {
                this.ViewState["AllowUTCFormatting"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the animated effects for all events - chart loading, updating, selection changes and so on.
        /// </summary>
        [DefaultValue(0)]
        [Description("Gets or sets the animated effects for all events - chart loading, updating, selection changes and so on.")]
        [Category("Behavior")]
        public int AnimationDuration
        {
            get
            {
                object animationDuration = this.ViewState["AnimationDuration"];
                // A missing entry reads as 0. GetSerializedChartProperties writes applyAnimation
                // only for a positive duration, so zero or a negative value turns animation
                // options off.
                return (animationDuration != null) ? (int)animationDuration : 0;
            }

            set
            {
                this.ViewState["AnimationDuration"] = value;
            }
        }

        /// <summary>
        /// Specifies the solid color for the whole chart area-including plot area.
        /// </summary>
        [DefaultValue(typeof(Color), "")]
        [Category("Appearance")]
        [Description("Specifies the solid color for the whole chart area-including plot area.")]
        public override Color BackColor
        {
            get
            {
                // Kept under its own ViewState key instead of in the base control style. It
                // reaches the chart only as the serialized backgroundColor option and not as a CSS
                // style on the div.
                object backColor = this.ViewState["BackColor"];
                return (backColor != null) ? (Color)backColor : Color.Empty;
            }

            set
            {
                this.ViewState["BackColor"] = value;
            }
        }

        /// <summary>
        /// Determines the border color of the whole chart.
        /// </summary>
        [DefaultValue(typeof(Color), "")]
        [Category("Appearance")]
        [Description("Determines the border color of the whole chart.")]
        public override Color BorderColor
        {
            get
            {
                // Like BackColor, this bypasses the base style. It is emitted as borderColor only
                // when it is not Color.Empty.
                object borderColor = this.ViewState["BorderColor"];
                return (borderColor != null) ? (Color)borderColor : Color.Empty;
            }

            set
            {
                this.ViewState["BorderColor"] = value;
            }
        }

        /// <summary>
        /// Specifies the line thickness of the entire chart border.
        /// </summary>
        [DefaultValue(typeof(Unit), "")]
        [Category("Appearance")]
        [Description("Specifies the line thickness of the entire chart border.")]
        public override Unit BorderWidth
        {
            get
            {
                object borderWidth = this.ViewState["BorderWidth"];
                // Only the numeric Value is serialized, so the unit type is dropped: both 2px and
                // 2em become borderWidth: 2.
                return (borderWidth != null) ? (Unit)borderWidth : Unit.Empty;
            }

            set
            {
                this.ViewState["BorderWidth"] = value;
            }
        }

        /// <summary>
        /// Specifies the chart corners smooting value.
        /// </summary>
        [DefaultValue(typeof(Unit), "")]
        [Category("Appearance")]
        [Description("Specifies the chart corners smooting value.")]
        public Unit BorderRadius
        {
            get
            {
                object borderRadius = this.ViewState["BorderRadius"];
                // Emitted as borderRadius with only its numeric value, and only when set.
                return (borderRadius != null) ? (Unit)borderRadius : Unit.Empty;
            }

            set
            {
                this.ViewState["BorderRadius"] = value;
            }
        }

        /// <summary>
        /// Specifies the color of the data area (the plot) of the chart.
        /// </summary>
        [DefaultValue(typeof(Color), "")]
        [Category("Appearance")]
        [Description("Specifies the color of the data area (the plot) of the chart.")]
        public Color AreaBackgroundColor
        {
            get
            {
                object backcolor = this.ViewState["AreaBackgroundColor"];
                // Emitted as chartAreaBackgroundColor only when it is not Color.Empty.
                return (backcolor != null) ? (Color)backcolor : Color.Empty;
            }

            set
            {
                this.ViewState["AreaBackgroundColor"] = value;
            }
        }

        /// <summary>
        /// Specifies an image addres, to be used as a background for the chart data area.
        /// </summary>
        [Description("Specifies an image addres, to be used as a background for the chart data area.")]
        [UrlProperty]
        [DefaultValue("")]
        [Category("Appearance")]
        public string AreaBackgroundImage
        {
            get
            {
                object backImage = this.ViewState["AreaBackgroundImage"];
                // When not empty, this is emitted as chartAreaBackgroundImage inside single
                // quotes. UrlProperty lets the designer offer a URL picker for it.
                return backImage != null ? backImage.ToString() : string.Empty;
            }

            set
            {
                this.ViewState["AreaBackgroundImage"] = value;
            }
        }

        /// <summary>
        /// Specifies the border color of the data area of the chart.
        /// </summary>
        [DefaultValue(typeof(Color), "")]
        [Category("Appearance")]
        [Description("Specifies the border color of the data area of the chart.")]
        public Color AreaBorderColor
        {
            get
            {
                object areaborder = this.ViewState["AreaBorderColor"];
                // Emitted as chartAreaBorderColor only when set.
                return (areaborder != null) ? (Color)areaborder : Color.Empty;
            }

            set
            {
                this.ViewState["AreaBorderColor"] = value;
            }
        }

        /// <summary>
        /// Specifies the thickness of the border, surrounding the chart’s data area.
        /// </summary>
        [DefaultValue(typeof(Unit), "")]
        [Category("Appearance")]
        [Description("Specifies the thickness of the border, surrounding the chart’s data area.")]
        public Unit AreaBorderWidth
        {
            get
            {
                object areaBorderWidth = this.ViewState["AreaBorderWidth"];
                // Emitted as chartAreaBorderWidth with the numeric value only, so the unit is
                // ignored.
                return (areaBorderWidth != null) ? (Unit)areaBorderWidth : Unit.Empty;
            }

            set
            {
                this.ViewState["AreaBorderWidth"] = value;
            }
        }

        /// <summary>
        /// The distance in pixels between the chart data area and the bottom border of the whole chart.
        /// </summary>
        [DefaultValue(typeof(Unit), "")]
        [Category("Appearance")]
        [Description("The distance in pixels between the chart data area and the bottom border of the whole chart.")]
        public Unit AreaPaddingBottom
        {
            get
            {
                object paddingbottom = this.ViewState["AreaPaddingBottom"];
                // Each of the four area paddings is written on its own key and only when set, with
                // its number alone, for example chartAreaPaddingBottom: 10.
                return (paddingbottom != null) ? (Unit)paddingbottom : Unit.Empty;
            }

            set
            {
                this.ViewState["AreaPaddingBottom"] = value;
            }
        }

        /// <summary>
        /// The distance in pixels between the chart data area and the left border of the whole chart.
        /// </summary>
        [DefaultValue(typeof(Unit), "")]
        [Category("Appearance")]
        [Description("The distance in pixels between the chart data area and the left border of the whole chart.")]
        public Unit AreaPaddingLeft
        {
            get
            {
                object paddingLeft = this.ViewState["AreaPaddingLeft"];
                return (paddingLeft != null) ? (Unit)paddingLeft : Unit.Empty;
            }

            set
            {
                this.ViewState["AreaPaddingLeft"] = value;
            }
        }

        /// <summary>
        /// The distance in pixels between the chart data area and the right border of the whole chart.
        /// </summary>
        [DefaultValue(typeof(Unit), "")]
        [Category("Appearance")]
        [Description("The distance in pixels between the chart data area and the right border of the whole chart.")]
        public Unit AreaPaddingRight
        {
            get
            {
                object paddingright = this.ViewState["AreaPaddingRight"];
                return (paddingright != null) ? (Unit)paddingright : Unit.Empty;
            }

            set
            {
                this.ViewState["AreaPaddingRight"] = value;
            }
        }

        /// <summary>
        /// The distance in pixels between the chart data area and the top border of the whole chart.
        /// </summary>
        [DefaultValue(typeof(Unit), "")]
        [Category("Appearance")]
        [Description("The distance in pixels between the chart data area and the top border of the whole chart.")]
        public Unit AreaPaddingTop
        {
            get
            {
                object paddingTop = this.ViewState["AreaPaddingTop"];
                return (paddingTop != null) ? (Unit)paddingTop : Unit.Empty;
            }

            set
            {
                this.ViewState["AreaPaddingTop"] = value;
            }
        }

        /// <summary>
        /// Specifies whether the chart fits the container which is hosting it.
        /// </summary>
        [Description("Specifies whether the chart fits the container which is hosting it.")]
        [Category("Appearance")]
        [DefaultValue(true)]
        public bool EnableAutoFit
        {
            get
            {
                object enableAutoFit = this.ViewState["EnableAutoFit"];
                // Unlike the other flags, a missing entry reads as true. So enableAutoFit: false
                // appears in the options only after an explicit false.
                return ((enableAutoFit == null) || (bool)enableAutoFit);
            }

            set
            {
                this.ViewState["EnableAutoFit"] = value;
            }
        }

        /// <summary>
        /// Specifies whether the chart will inverse its rendering, resulting in swapped axes and repositioned series.
        /// </summary>
        [Description("Specifies whether the chart will inverse its rendering, resulting in swapped axes and repositioned series.")]
        [Category("Appearance")]
        [DefaultValue(false)]
        public bool IsInverted
        {
            get
            {
                object isInverted = this.ViewState["IsInverted"];
                // Emitted as isInverted: true only when set. False and unset produce no option.
                return (isInverted != null) && (bool)isInverted;
            }

            set
            {
                this.ViewState["IsInverted"] = value;
            }
        }

        /// <summary>
        /// Specifies an array of pixel values, corresponding to the for top margin.
        /// </summary>
        [Description("Specifies an array of pixel values, corresponding to the for top margin.")]
        [DefaultValue(typeof(Unit), "")]
        [Category("Appearance")]
        public Unit MarginTop
        {
            get
            {
                object marginTop = this.ViewState["MarginTop"];
                // All four margins go out together as one array once any of them is set. Sides
                // that are not set become 0, as GetMarginValue returns.
                return (marginTop != null) ? (Unit)marginTop : Unit.Empty;
            }

            set
            {
                this.ViewState["MarginTop"] = value;
            }
        }

        /// <summary>
        /// Specifies an array of pixel values, corresponding to the for bottom margin.
        /// </summary>
        [Description("Specifies an array of pixel values, corresponding to the for bottom margin.")]
        [DefaultValue(typeof(Unit), "")]
        [Category("Appearance")]
        public Unit MarginBottom
        {
            get
            {
                object marginBottom = this.ViewState["MarginBottom"];
                return (marginBottom != null) ? (Unit)marginBottom : Unit.Empty;
            }

            set
            {
                this.ViewState["MarginBottom"] = value;
            }
        }

        /// <summary>
        /// Specifies an array of pixel values, corresponding to the for left margin.
        /// </summary>
        [Description("Specifies an array of pixel values, corresponding to the for left margin.")]
        [DefaultValue(typeof(Unit), "")]
        [Category("Appearance")]
        public Unit MarginLeft
        {
            get
            {
                object marginLeft = this.ViewState["MarginLeft"];
                return (marginLeft != null) ? (Unit)marginLeft : Unit.Empty;
            }

            set
            {
                this.ViewState["MarginLeft"] = value;
            }
        }

        /// <summary>
        /// Specifies an array of pixel values, corresponding to the for right margin.
        /// </summary>
        [Description("Specifies an array of pixel values, corresponding to the for right margin.")]
        [DefaultValue(typeof(Unit), "")]
        [Category("Appearance")]
        public Unit MarginRight
        {
            get
            {
                object marginRight = this.ViewState["MarginRight"];
                return (marginRight != null) ? (Unit)marginRight : Unit.Empty;
            }

            set
            {
                this.ViewState["MarginRight"] = value;
            }
        }

        /// <summary>
        /// The chart theme.
        /// </summary>
        [Description("The chart theme.")]
        [DefaultValue("")]
        [Category("Appearance")]
        public string Theme
        {
            get
            {
                object theme = this.ViewState["Theme"];
                // When not empty, the name is emitted as theme inside single quotes.
                return theme != null ? theme.ToString() : string.Empty;
            }

            set
            {
                this.ViewState["Theme"] = value;
            }
        }

        /// <summary>
        /// Specifies the zoom mode for the chart. Whether to zoom on axisX, axisY, or both axes.
        /// </summary>
        [Description("Specifies the zoom mode for the chart. Whether to zoom on axisX, axisY, or both axes.")]
        [DefaultValue(ChartXYMode.None)]
        [Category("Appearance")]
        public ChartXYMode ZoomMode
        {
            get
            {
                object zoomMode = this.ViewState["ZoomMode"];
                // The stored value is parsed back from its string form, so an enum value held in
                // ViewState reads back as the same member. None keeps zoomMode out of the options,
                // and other members are written in lower case.
                return zoomMode != null ? ((ChartXYMode)Enum.Parse(typeof(ChartXYMode), zoomMode.ToString())) : ChartXYMode.None;
            }

            set
            {
                this.ViewState["ZoomMode"] = value;
            }
        }

        /// <summary>
        /// The series palette is an array of colors, which are used to color the series in the chart.
        /// </summary>
        [Description("The series palette is an array of colors, which are used to color the series in the chart.")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Category("Appearance")]
        public ChartPaletteColorCollection SeriesPalette
        {
            get
            {
                if (this._colors == null)
                {
                    // Created lazily. Each entry's Color becomes one element of the seriesPalette
                    // array, and an empty palette writes nothing.
                    this._colors = new ChartPaletteColorCollection();
                }

                return this._colors;
            }
        }

        /// <summary>
        /// Gets the group of settings, managing the tooltip for the chart.
        /// </summary>
        [Description("Gets the group of settings, managing the tooltip for the chart.")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DefaultValue(typeof(ChartTooltipSettings))]
        [Category("Appearance")]
        public ChartTooltipSettings TooltipSettings
        {
            get
            {
                if (this.tooltipSettings == null)
                {
                    // Created lazily. Render writes its serialized text as tooltipSettings only
                    // when that text is not empty.
                    this.tooltipSettings = new ChartTooltipSettings();
                }

                return this.tooltipSettings;
            }
        }

        /// <summary>
        /// Gets the group of settings pertaining to the primary header of the chart.
        /// </summary>
        [Description("Gets the group of settings pertaining to the primary header of the chart.")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DefaultValue(typeof(ChartHeader))]
        [Category("Appearance")]
        public ChartHeader PrimaryHeader
        {
            get
            {
                if (this.primaryHeader == null)
                {
                    // Render writes this group as primaryHeader when its serialized text is not
                    // empty.
                    this.primaryHeader = new ChartHeader();
                }

                return this.primaryHeader;
            }
        }

        /// <summary>
        /// Gets the group of settings pertaining to the secondary header of the chart.
        /// </summary>
        [Description("Gets the group of settings pertaining to the secondary header of the chart.")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DefaultValue(typeof(ChartHeader))]
        [Category("Appearance")]
        public ChartHeader SecondaryHeader
        {
            get
            {
                if (this.secondaryHeader == null)
                {
                    // Serialized the same way as the primary header, under secondaryHeader.
                    this.secondaryHeader = new ChartHeader();
                }

                return this.secondaryHeader;
            }
        }

        /// <summary>
        /// Gets or sets all settings related to the data series in the chart.
        /// </summary>
        [Description("Gets or sets all settings related to the data series in the chart.")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Category("Data")]
        public ChartAxisCollection Axes
        {
            get
            {
                if (this._axes == null)
                {
                    // Holds both X and Y axes. Render splits them by type, and PerformDataBinding
                    // fills the categorical values of X axes that name a CategoricalValuesField.
                    this._axes = new ChartAxisCollection();
                }

                return this._axes;
            }
        }

        /// <summary>
        /// Defines all client side events for the component.
        /// </summary>
        [Description("Defines all client side events for the component.")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DefaultValue(typeof(ChartClientEvents))]
        [Category("Appearance")]
        public ChartClientEvents ClientEvents
        {
            get
            {
                if (this.clientEvents == null)
                {
                    // Created with this control as owner. Its serialized handlers go into the
                    // events option.
                    this.clientEvents = new ChartClientEvents(this);
                }

                return this.clientEvents;
            }
        }

        /// <summary>
        /// Defines standard prefixes for values like 1000 to be displayed like 1K.
        /// </summary>
        [Description("Defines standard prefixes for values like 1000 to be displayed like 1K.")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DefaultValue(typeof(ChartLocalization))]
        [Category("Appearance")]
        public ChartLocalization Localization
        {
            get
            {
                if (this.localization == null)
                {
                    // Written as localization when its serialized text is not empty.
                    this.localization = new ChartLocalization();
                }

                return this.localization;
            }
        }

        /// <summary>
        /// Defines options pertaining to the exporting settings for the chart.
        /// </summary>
        [Description("Defines options pertaining to the exporting settings for the chart.")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DefaultValue(typeof(ChartExportOptions))]
        [Category("Appearance")]
        public ChartExportOptions ExportOptions
        {
            get
            {
                if (this.exportOptions == null)
                {
                    // Written as exportOptions when its serialized text is not empty.
                    this.exportOptions = new ChartExportOptions();
                }

                return this.exportOptions;
            }
        }

        /// <summary>
        /// Defines settings related to the legend of the chart.
        /// </summary>
        [Description("Defines settings related to the legend of the chart.")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DefaultValue(typeof(ChartLegend))]
        [Category("Appearance")]
        public ChartLegend Legend
        {
            get
            {
                if (this.legend == null)
                {
                    // Written under the key chartLegend when its serialized text is not empty.
                    this.legend = new ChartLegend();
                }

                return this.legend;
            }
        }

        /// <summary>
        /// Fires when the chart's point is selected or deselected.
        /// </summary>
        [Description("Fires when the chart's point is selected or deselected.")]
        [Category("Action")]
        public event ChartSelectionChangedEventHandler SelectionChanged
        {
            add
            {
                // Besides storing the handler, this marks the event as subscribed, so Render asks
                // the client to post selection changes back when AutoPostBack is on.
                this.Events.AddHandler(EventSelectionChanged, value);
                this.selectedChangedIsSubscribed = true;
            }

            remove
            {
                this.Events.RemoveHandler(EventSelectionChanged, value);
                this.selectedChangedIsSubscribed = false;
            }
        }

        /// <summary>
        /// Fires when the chart's series is clicked and AutoPostBack is set to true.
        /// </summary>
        [Description("Fires when the chart's series is clicked and AutoPostBack is set to true.")]
        [Category("Action")]
        public event ChartSeriesClickEventHandler SeriesClick
        {
            add
            {
                // Besides storing the handler, this marks the event as subscribed, so Render asks
                // the client to post clicks back when AutoPostBack is on.
                this.Events.AddHandler(EventSeriesClick, value);
                this.seriesClickIsSubscribed = true;
            }

            remove
            {
                this.Events.RemoveHandler(EventSeriesClick, value);
                this.seriesClickIsSubscribed = false;
            }
        }

        /// <summary>
        /// Fires when the chart is about to be bound and the data source must be assigned.
        /// </summary>
        [Description("Fires when the chart is about to be bound and the data source must be assigned.")]
        [Category("Action")]
        public event ChartTakeDataSourceEventHandler TakeDataSource
        {
            add
            {
                // Raised by ObtainDataSource from DataBind or OnLoad. It is not raised for
                // controls bound through DataSourceID.
                this.Events.AddHandler(EventTakeDataSource, value);
            }

            remove
            {
                this.Events.RemoveHandler(EventTakeDataSource, value);
            }
        }

        /// <summary>
        /// Fires when the series item is bound.
        /// </summary>
        [Description("Fires when the series item is bound.")]
        [Category("Action")]
        public event ChartSeriesItemDataBoundEventHandler SeriesItemDataBound
        {
            add
            {
                // Raised once for each item that BindToSimpleObjects creates, and for each item
                // from BindToComplexObjects that got at least one mapped field.
                this.Events.AddHandler(EventSeriesItemDataBound, value);
            }

            remove
            {
                this.Events.RemoveHandler(EventSeriesItemDataBound, value);
            }
        }

        /// <summary>
        /// Perform an explicit Ajax callback.
        /// </summary>
        /// <returns>Serialized string representation of the data series items values. </returns>
        public string GetCallbackResult()
        {
            // ASP.NET calls this after RaiseCallbackEvent, so it returns the series data just
            // rebound. Only item data is sent back, not the chart options that Render writes.
            return this.GetSerializedDataFromSeries();
        }

        /// <summary>
        /// Handles the callback.
        /// </summary>
        /// <param name="eventArgument">The event argument.</param>
        public void RaiseCallbackEvent(string eventArgument)
        {
            // Only the argument getdata does any work. Any other argument leaves the series
            // untouched, and GetCallbackResult then returns their current data.
            if (eventArgument == "getdata")
            {
                // Reopens the gate that OnLoad closed in callback mode, so the DataBind below
                // clears bound items and raises TakeDataSource.
                this.shouldDataBind = true;
                // GetSeries adds a default area series when none was declared, so the marking loop
                // and the binding have at least one series to work on.
                var collection = this.GetSeries();
                foreach (var series in collection)
                {
                    // When appending, the items present now are marked declarative before DataBind
                    // strips the others. So they stay, and freshly bound items follow them.
                    if (this.AppendDataBoundItems && ShouldAppendItems)
                    {
                        MarkDeclarativeItems(series);
                    }
                }

                this.DataBind();
            }
        }

        /// <summary>
        /// Flags every current item of the series as declarative. Data series are tested first,
        /// then pie, then range. Any series that matches none of these three is handled through the
        /// range-bar cast.
        /// </summary>
        private static void MarkDeclarativeItems(ChartSeriesBase series)
        {
            var rangeSeries = series as ChartRangeSeriesBase;
            var rangeBarSeries = series as ChartRangeBarSeriesBase;
            var dataSeries = series as ChartDataSeriesBase;
            var pieSeries = series as ChartPieSeriesBase;

            if (dataSeries != null)
            {
                foreach (var item in dataSeries.Items)
                {
                    item.IsDeclarative = true;
                }
            }
            else if (pieSeries != null)
            {
                foreach (var item in pieSeries.Items)
                {
                    item.IsDeclarative = true;
                }
            }
            else if (rangeSeries != null)
            {
                foreach (var item in rangeSeries.Items)
                {
                    item.IsDeclarative = true;
                }
            }
            else
            {
                foreach (var item in rangeBarSeries.Items)
                {
                    item.IsDeclarative = true;
                }
            }
        }

        /// <summary>
        /// Binds a data source to the invoked server control and all its child controls.
        /// </summary>
        public override void DataBind()
        {
            // With the gate open, no DataSourceID and the control visible, it first strips bound
            // items from every series and then raises TakeDataSource so a handler can supply data.
            // The base DataBind always runs afterwards, whichever branch is taken.
            if (!this.IsBoundUsingDataSourceID && this.shouldDataBind && this.Visible)
            {
                foreach (var series in this.DataSeries)
                {
                    this.AddSeriesItems(series);
                }

                this.ObtainDataSource(this.IsBoundUsingDataSourceID);
            }

            base.DataBind();
        }

        /// <summary>
        /// Removes bound items from a series. When appending, it rebuilds Items from only the
        /// IsDeclarative entries in their original order; otherwise it empties Items. It uses the
        /// same type order as MarkDeclarativeItems.
        /// </summary>
        private void AddSeriesItems(ChartSeriesBase series)
        {
            var rangeSeries = series as ChartRangeSeriesBase;
            var rangeBarSeries = series as ChartRangeBarSeriesBase;
            var dataSeries = series as ChartDataSeriesBase;
            var pieSeries = series as ChartPieSeriesBase;

            if (dataSeries != null)
            {
                if (this.AppendDataBoundItems)
                {
                    // Declarative items are copied aside because Items is cleared before they are
                    // added back. Given A declared, B bound and C declared, the series ends with
                    // A, C.
                    var declarativeItems = new List<ChartSeriesItem>();
                    foreach (var item in dataSeries.Items)
                    {
                        if (item.IsDeclarative)
                        {
                            declarativeItems.Add(item);
                        }
                    }

                    dataSeries.Items.Clear();
                    foreach (var item in declarativeItems)
                    {
                        dataSeries.Items.Add(item);
                    }
                }
                else
                {
                    dataSeries.Items.Clear();
                }
            }
            else if (pieSeries != null)
            {
                if (this.AppendDataBoundItems)
                {
                    var declarativeItems = new List<ChartPieSeriesItem>();
                    foreach (var item in pieSeries.Items)
                    {
                        if (item.IsDeclarative)
                        {
                            declarativeItems.Add(item);
                        }
                    }

                    pieSeries.Items.Clear();
                    foreach (var item in declarativeItems)
                    {
                        pieSeries.Items.Add(item);
                    }
                }
                else
                {
                    pieSeries.Items.Clear();
                }
            }
            else if (rangeSeries != null)
            {
                if (this.AppendDataBoundItems)
                {
                    var declarativeItems = new List<ChartRangeSeriesItem>();
                    foreach (var item in rangeSeries.Items)
                    {
                        if (item.IsDeclarative)
                        {
                            declarativeItems.Add(item);
                        }
                    }

                    rangeSeries.Items.Clear();
                    foreach (var item in declarativeItems)
                    {
                        rangeSeries.Items.Add(item);
                    }
                }
                else
                {
                    rangeSeries.Items.Clear();
                }
            }
            else
            {
                if (this.AppendDataBoundItems)
                {
                    var declarativeItems = new List<ChartRangeBarSeriesItem>();
                    foreach (var item in rangeBarSeries.Items)
                    {
                        if (item.IsDeclarative)
                        {
                            declarativeItems.Add(item);
                        }
                    }

                    rangeBarSeries.Items.Clear();
                    foreach (var item in declarativeItems)
                    {
                        rangeBarSeries.Items.Add(item);
                    }
                }
                else
                {
                    rangeBarSeries.Items.Clear();
                }
            }
        }

        /// <summary>
        /// Gets a <see cref="ChartSeriesBase"/> object specified with ID property.
        /// </summary>
        /// <param name="id">ID of the series</param>
        /// <returns>The specified series with id property.</returns>
        public ChartSeriesBase GetSeriesByID(string id)
        {
            // Linear search comparing IDs with ordinal, case-sensitive equality. The first match
            // wins and null means none; PopulateSeriesAndItem turns null into an exception.
            foreach (var series in this.DataSeries)
            {
                if (series.ID == id)
                {
                    return series;
                }
            }

            return null;
        }

        /// <summary>
        /// Interface entry point called by the page postback processing. It forwards to the
        /// protected virtual overload, so subclasses can change the handling.
        /// </summary>
        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            this.RaisePostBackEvent(eventArgument);
        }

        /// <summary>
        /// Handles the post back event if AutoPostback is set to true.
        /// </summary>
        /// <param name="eventArgument">The event argument.</param>
        protected virtual void RaisePostBackEvent(string eventArgument)
        {
            // The argument is colon-separated. Part 0 picks the handler, part 1 is the series ID
            // and part 2 the item ID; for selection, part 3 is the flag and part 4 the category.
            // For example, seriesClick:s1:7:Jan targets item 7 of series s1 with category Jan.
            // Empty parts are dropped, and unknown first parts do nothing.
            var arguments = eventArgument.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
            var firstArgument = arguments[0];

            switch (firstArgument)
            {
                case "seriesClick":
                    this.HandleSeriesClick(arguments);
                    break;
                case "selectionChanged":
                    this.HandleSelectionChanged(arguments);
                    break;
                case "both":
                    this.HandleClickAndSelectedChanged(arguments);
                    break;
            }
        }

        /// <summary>
        /// Used for the both case, laid out as both:seriesId:itemId:selected:category. Selection is
        /// updated before either event fires, and SeriesClick runs before SelectionChanged, so
        /// click handlers already see the new state.
        /// </summary>
        private void HandleClickAndSelectedChanged(string[] arguments)
        {
            ChartSeriesBase series;
            ChartSeriesItemBase item;

            this.PopulateSeriesAndItem(arguments, out series, out item);

            // Convert.ToBoolean accepts true or false in any letter case. Any other text throws a
            // FormatException before anything changes.
            var value = Convert.ToBoolean(arguments[3]);
            var categoryName = arguments[4];
            this.SelectDeselectItem(item, value);

            ChartSeriesClickEventArgs e = new ChartSeriesClickEventArgs(item, series, categoryName);
            this.OnSeriesClick(e);

            ChartSelectionChangedEventArgs eArgs = new ChartSelectionChangedEventArgs(item, series, value, categoryName);
            this.OnSelectionChanged(eArgs);
        }

        /// <summary>
        /// Same layout as the both case, with part 3 the selected flag and part 4 the category.
        /// Only SelectionChanged is raised, after the item's state has been set.
        /// </summary>
        private void HandleSelectionChanged(string[] arguments)
        {
            ChartSeriesBase series;
            ChartSeriesItemBase item;

            this.PopulateSeriesAndItem(arguments, out series, out item);
            var value = Convert.ToBoolean(arguments[3]);
            this.SelectDeselectItem(item, value);

            var categoryName = arguments[4];
            ChartSelectionChangedEventArgs e = new ChartSelectionChangedEventArgs(item, series, value, categoryName);
            this.OnSelectionChanged(e);
        }

        /// <summary>
        /// In single-selection mode, all selected items of every data, pie and range-bar series are
        /// cleared first, even when value is false. Then the flag is set on the given item if it is
        /// a ChartSeriesItem, ChartPieSeriesItem or ChartRangeBarSeriesItem.
        /// </summary>
        private void SelectDeselectItem(ChartSeriesItemBase item, bool value)
        {
            if (!this.AllowMultiItemSelection)
            {
                foreach (var series in this.DataSeries)
                {
                    ChartDataSeriesBase dataSeries;
                    ChartPieSeriesBase pieSeries;
                    ChartRangeBarSeriesBase rangeBarSeries;

                    dataSeries = series as ChartDataSeriesBase;
                    pieSeries = series as ChartPieSeriesBase;
                    rangeBarSeries = series as ChartRangeBarSeriesBase;

                    if (dataSeries != null)
                    {
                        dataSeries.Items.ClearSelectedItems();
                    }
                    else if (pieSeries != null)
                    {
                        pieSeries.Items.ClearSelectedItems();
                    }
                    else if (rangeBarSeries != null)
                    {
                        rangeBarSeries.Items.ClearSelectedItems();
                    }
                }
            }
            ChartSeriesItem dataSeriesItem = item as ChartSeriesItem;
            ChartPieSeriesItem pieSeriesItem = item as ChartPieSeriesItem;
            ChartRangeBarSeriesItem rangeBarSeriesItem = item as ChartRangeBarSeriesItem;

            if (dataSeriesItem != null)
            {
                dataSeriesItem.Selected = value;
            }
            else if (pieSeriesItem != null)
            {
                pieSeriesItem.Selected = value;
            }
            else if (rangeBarSeriesItem != null)
            {
                rangeBarSeriesItem.Selected = value;
            }
        }

        /// <summary>
        /// Layout seriesClick:seriesId:itemId:category. Here part 3 is the category, not a
        /// selection flag, and selection is left unchanged.
        /// </summary>
        internal void HandleSeriesClick(string[] arguments)
        {
            ChartSeriesBase series;
            ChartSeriesItemBase item;

            this.PopulateSeriesAndItem(arguments, out series, out item);
            var categoryName = arguments[3];
            ChartSeriesClickEventArgs e = new ChartSeriesClickEventArgs(item, series, categoryName);
            this.OnSeriesClick(e);
        }

        /// <summary>
        /// Resolves part 1 as the series ID and part 2 as the item ID. When the series sorts by X,
        /// the ID is looked up in the collection from GetSortedByXCollection. Otherwise each item's
        /// owner is reset to the series before the lookup. If no ID matches, item stays null and
        /// callers pass it on as it is.
        /// </summary>
        private void PopulateSeriesAndItem(string[] arguments, out ChartSeriesBase series, out ChartSeriesItemBase item)
        {
            series = this.GetSeriesByID(arguments[1]);

            if (series == null)
            {
                // Thrown when part 1 matches no series ID, for example when the series was
                // declared without an ID.
                throw new Exception("The series must have an ID");
            }

            bool reflectWithSorted = series.EnableValueXSorting;
            ChartRangeSeriesBase rangeSeries = series as ChartRangeSeriesBase;
            ChartDataSeriesBase dataSeries = series as ChartDataSeriesBase;
            ChartPieSeriesBase pieSeries = series as ChartPieSeriesBase;
            ChartRangeBarSeriesBase rangeBarSeries = series as ChartRangeBarSeriesBase;

            // Assigned here so the out parameter has a value even when the series matches none of
            // the four types.
            item = null;

            if (dataSeries != null)
            {
                var itemCol = dataSeries.Items;
                if (reflectWithSorted)
                {
                    itemCol = dataSeries.Items.GetSortedByXCollection();
                }
                else
                {
                    foreach (var i in itemCol)
                    {
                        i._owner = dataSeries;
                    }
                }

                var id = arguments[2];
                item = itemCol.GetItemById(id);
            }
            else if (rangeSeries != null)
            {
                var itemCol = rangeSeries.Items;
                if (reflectWithSorted)
                {
                    itemCol = rangeSeries.Items.GetSortedByXCollection();
                }
                else
                {
                    foreach (var i in itemCol)
                    {
                        i._owner = rangeSeries;
                    }
                }

                var id = arguments[2];
                item = itemCol.GetItemById(id);
            }
            else if (pieSeries != null)
            {
                var itemCol = pieSeries.Items;
                if (reflectWithSorted)
                {
                    itemCol = pieSeries.Items.GetSortedByXCollection();
                }
                else
                {
                    foreach (var i in itemCol)
                    {
                        i._owner = pieSeries;
                    }
                }

                var id = arguments[2];
                item = itemCol.GetItemById(id);
            }
            else if (rangeBarSeries != null)
            {
                var itemCol = rangeBarSeries.Items;
                if (reflectWithSorted)
                {
                    itemCol = rangeBarSeries.Items.GetSortedByXCollection();
                }
                else
                {
                    foreach (var i in itemCol)
                    {
                        i._owner = rangeBarSeries;
                    }
                }

                var id = arguments[2];
                item = itemCol.GetItemById(id);
            }
        }

        /// <summary>
        /// Creates the item for this record through ResolveItems. SeriesItemDataBound is raised
        /// only when at least one data field was mapped; a series with no DataField set still gets
        /// an empty item but no event.
        /// </summary>
        protected void BindToComplexObjects(object dataItem, ChartSeriesBase series)
        {
            bool itemDataBound = false;
            ChartSeriesItemBase itemBase = ResolveItems(dataItem, series, ref itemDataBound);

            if (itemDataBound)
            {
                ChartSeriesItemDataBoundEventArgs seriesItemDataBound = new ChartSeriesItemDataBoundEventArgs(itemBase);
                this.OnSeriesItemDataBound(seriesItemDataBound);
            }
        }

        /// <summary>
        /// Each matching branch adds a new item to its series before filling it, links its owner
        /// and DataItem, and reads the named fields through ResolveItemValue. Data and pie series
        /// use DataFieldX and DataFieldY; range and range-bar series use DataFieldX, DataFieldLow
        /// and DataFieldHigh. The checks are separate ifs, so the item returned comes from the last
        /// branch that matched.
        /// </summary>
        private ChartSeriesItemBase ResolveItems(object dataItem, ChartSeriesBase series, ref bool itemDataBound)
        {
            var dataSeries = series as ChartDataSeriesBase;
            var rangeSeries = series as ChartRangeSeriesBase;
            var rangeBarSeries = series as ChartRangeBarSeriesBase;
            var pieSeries = series as ChartPieSeriesBase;

            ChartSeriesItemBase itemBase = null;
            if (dataSeries != null)
            {
                ChartSeriesItem item = new ChartSeriesItem();
                item._owner = dataSeries;
                dataSeries.Items.Add(item);

                if (!string.IsNullOrEmpty(dataSeries.DataFieldX))
                {
                    item.ValueX = this.ResolveItemValue(dataItem, dataSeries.DataFieldX);
                    itemDataBound = true;
                }

                if (!string.IsNullOrEmpty(dataSeries.DataFieldY))
                {
                    item.ValueY = this.ResolveItemValue(dataItem, dataSeries.DataFieldY);
                    itemDataBound = true;
                }

                itemBase = item;
                item.DataItem = dataItem;
            }

            if (rangeSeries != null)
            {
                ChartRangeSeriesItem item = new ChartRangeSeriesItem();
                item._owner = rangeSeries;
                rangeSeries.Items.Add(item);

                if (!string.IsNullOrEmpty(rangeSeries.DataFieldX))
                {
                    item.ValueX = this.ResolveItemValue(dataItem, rangeSeries.DataFieldX);
                    itemDataBound = true;
                }

                if (!string.IsNullOrEmpty(rangeSeries.DataFieldLow))
                {
                    item.ValueLow = this.ResolveItemValue(dataItem, rangeSeries.DataFieldLow);
                    itemDataBound = true;
                }

                if (!string.IsNullOrEmpty(rangeSeries.DataFieldHigh))
                {
                    item.ValueHigh = this.ResolveItemValue(dataItem, rangeSeries.DataFieldHigh);
                    itemDataBound = true;
                }

                itemBase = item;
                item.DataItem = dataItem;
            }

            if (rangeBarSeries != null)
            {
                ChartRangeBarSeriesItem item = new ChartRangeBarSeriesItem();
                item._owner = rangeBarSeries;
                rangeBarSeries.Items.Add(item);

                if (!string.IsNullOrEmpty(rangeBarSeries.DataFieldX))
                {
                    item.ValueX = this.ResolveItemValue(dataItem, rangeBarSeries.DataFieldX);
                    itemDataBound = true;
                }

                if (!string.IsNullOrEmpty(rangeBarSeries.DataFieldLow))
                {
                    item.ValueLow = this.ResolveItemValue(dataItem, rangeBarSeries.DataFieldLow);
                    itemDataBound = true;
                }

                if (!string.IsNullOrEmpty(rangeBarSeries.DataFieldHigh))
                {
                    item.ValueHigh = this.ResolveItemValue(dataItem, rangeBarSeries.DataFieldHigh);
                    itemDataBound = true;
                }

                itemBase = item;
                item.DataItem = dataItem;
            }

            if (pieSeries != null)
            {
                ChartPieSeriesItem item = new ChartPieSeriesItem();
                item._owner = pieSeries;
                pieSeries.Items.Add(item);

                if (!string.IsNullOrEmpty(pieSeries.DataFieldX))
                {
                    item.ValueX = this.ResolveItemValue(dataItem, pieSeries.DataFieldX);
                    itemDataBound = true;
                }

                if (!string.IsNullOrEmpty(pieSeries.DataFieldY))
                {
                    item.ValueY = this.ResolveItemValue(dataItem, pieSeries.DataFieldY);
                    itemDataBound = true;
                }

                itemBase = item;
                item.DataItem = dataItem;
            }

            return itemBase;
        }

        /// <summary>
        /// A null field gives null. DataRow and DataRowView are read directly by column when that
        /// column exists. Anything else, including a row that lacks the column, goes to
        /// DataBinder.Eval, which evaluates the field as a property path on the object.
        /// </summary>
        internal object ResolveItemValue(object item, string field)
        {
            if (field == null)
            {
                return null;
            }

            var dbItemRow = item as DataRow;
            if ((dbItemRow != null) && dbItemRow.Table.Columns.Contains(field))
            {
                return dbItemRow[field];
            }

            var dbView = item as DataRowView;
            if ((dbView != null) && dbView.DataView.Table.Columns.Contains(field))
            {
                return dbView[field];
            }

            return DataBinder.Eval(item, field);
        }

        /// <summary>
        /// Ensures there is at least one series: an empty DataSeries gets a new ChartAreaSeries, so
        /// binding with no declared series draws an area chart.
        /// </summary>
        private ChartSeriesCollectionBase GetSeries()
        {
            if (this.DataSeries.Count == 0)
            {
                this.DataSeries.Add(new ChartAreaSeries());
            }

            return this.DataSeries;
        }

        /// <summary>
        /// For each X axis with no static categorical values but a CategoricalValuesField, appends
        /// this record's field as text to that axis's list, creating the list on first use. Called
        /// once per record, so three records with Month values Jan, Feb and Mar give that axis Jan,
        /// Feb, Mar.
        /// </summary>
        private void PopulateAxesXCategoricalValues(object dataItem)
        {
            if (this.Axes.Count > 0)
            {
                foreach (var axisBase in this.Axes)
                {
                    var axisX = axisBase as ChartAxisX;
                    if (axisX != null)
                    {
                        if (axisX.CategoricalValues.Length == 0 && !string.IsNullOrEmpty(axisX.CategoricalValuesField))
                        {
                            if (this.axesXcategoricalValues.ContainsKey(axisX))
                            {
                                this.axesXcategoricalValues[axisX].Add(this.ResolveItemValue(dataItem, axisX.CategoricalValuesField).ToString());
                            }
                            else
                            {
                                this.axesXcategoricalValues.Add(axisX, new List<string>() { this.ResolveItemValue(dataItem, axisX.CategoricalValuesField).ToString() });
                            }
                        }
                    }
                }
            }
        }

        ///<summary>
        ///Performs the actual data binding operation.
        ///</summary>
        ///<param name="data">An <see cref="IEnumerable"/> list of data items each item is bind to a new <see cref="ChartSeriesItem"/></param>
        protected override void PerformDataBinding(IEnumerable data)
        {
            // In the designer, the base class binds and none of the series logic below runs.
            if (this.DesignMode)
            {
                base.PerformDataBinding(data);
                return;
            }

            // A null data source leaves every series as it was.
            if (data != null)
            {
                // Every series is cleared, or has its items marked, before any record is read, so
                // each binding pass starts from the declarative items only.
                var collection = this.GetSeries();
                foreach (var series in collection)
                {
                    this.ClearItems(data, series);
                }

                // Property descriptors are read once, from the first record, and decide simple or
                // complex binding for the whole pass.
                PropertyDescriptorCollection properties = null;
                // The shared render buffer is replaced here, so the script built after this bind
                // starts from an empty buffer.
                builder = new StringBuilder();

                foreach (var item in data)
                {
                    foreach (var series in collection)
                    {
                        if (properties == null)
                        {
                            properties = TypeDescriptor.GetProperties(item);
                        }

                        // A record with no properties, such as a number, switches to simple
                        // binding. BindToSimpleObjects walks the entire data into the current
                        // series, and the method returns at once.
                        if (properties.Count == 0)
                        {
                            this.BindToSimpleObjects(data, series);
                            return;
                        }

                        // Otherwise each record becomes one item in every series, in record order.
                        this.BindToComplexObjects(item, series);
                    }

                    // Categories are collected once per record, after all series have taken it.
                    PopulateAxesXCategoricalValues(item);
                }

                // After all records, each X axis that was collecting gets its gathered list as
                // CategoricalValues.
                if (this.Axes.Count > 0)
                {
                    foreach (var axisBase in this.Axes)
                    {
                        var axisX = axisBase as ChartAxisX;
                        if (axisX != null)
                        {
                            if (axisX.CategoricalValues.Length == 0 && this.axesXcategoricalValues.ContainsKey(axisX))
                            {
                                axisX.CategoricalValues = this.axesXcategoricalValues[axisX].ToArray();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When appending, every current item is flagged declarative so that later clearing keeps
        /// it. Otherwise all items are removed. It uses the same type order as
        /// MarkDeclarativeItems.
        /// </summary>
        private void ClearItems(IEnumerable data, ChartSeriesBase series)
        {
            ChartRangeSeriesBase rangeSeries = series as ChartRangeSeriesBase;
            ChartDataSeriesBase dataSeries = series as ChartDataSeriesBase;
            ChartPieSeriesBase pieSeries = series as ChartPieSeriesBase;
            ChartRangeBarSeriesBase rangeBarSeries = series as ChartRangeBarSeriesBase;

            if (this.AppendDataBoundItems)
            {
                if (dataSeries != null)
                {
                    foreach (var item in dataSeries.Items)
                    {
                        item.IsDeclarative = true;
                    }
                }
                else if (pieSeries != null)
                {
                    foreach (var item in pieSeries.Items)
                    {
                        item.IsDeclarative = true;
                    }
                }
                else if (rangeSeries != null)
                {
                    foreach (var item in rangeSeries.Items)
                    {
                        item.IsDeclarative = true;
                    }
                }
                else
                {
                    foreach (var item in rangeBarSeries.Items)
                    {
                        item.IsDeclarative = true;
                    }
                }
            }
            else
            {
                if (data != null)
                {
                    if (dataSeries != null)
                    {
                        dataSeries.Items.Clear();
                    }
                    else if (pieSeries != null)
                    {
                        pieSeries.Items.Clear();
                    }
                    else if (rangeSeries != null)
                    {
                        rangeSeries.Items.Clear();
                    }
                    else
                    {
                        rangeBarSeries.Items.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Each record becomes an item whose ValueY is the record itself and which has no X value.
        /// SeriesItemDataBound fires for every item, unlike the complex path, which needs a mapped
        /// field.
        /// </summary>
        private void BindToSimpleObjects(IEnumerable data, ChartSeriesBase series)
        {
            foreach (var item in data)
            {
                var itemBase = SetDataItem(series, item);
                var arg = new ChartSeriesItemDataBoundEventArgs(itemBase);
                this.OnSeriesItemDataBound(arg);
            }
        }

        /// <summary>
        /// Only data and pie series accept raw values; any other series type throws. Both item
        /// objects are built up front, and only the one that matches the series is filled, added
        /// and returned.
        /// </summary>
        private static ChartSeriesItemBase SetDataItem(ChartSeriesBase series, object item)
        {
            ChartDataSeriesBase dataSeries = series as ChartDataSeriesBase;
            ChartPieSeriesBase pieSeries = series as ChartPieSeriesBase;
            ChartSeriesItem chartDataSeriesItem = new ChartSeriesItem();
            ChartPieSeriesItem chartPieSeriesItem = new ChartPieSeriesItem();

            if (dataSeries != null)
            {
                chartDataSeriesItem.DataItem = item;
                chartDataSeriesItem._owner = dataSeries;
                dataSeries.Items.Add(chartDataSeriesItem);
                chartDataSeriesItem.ValueY = item;
            }
            else if (pieSeries != null)
            {
                chartPieSeriesItem.DataItem = item;
                chartPieSeriesItem._owner = pieSeries;
                pieSeries.Items.Add(chartPieSeriesItem);
                chartPieSeriesItem.ValueY = item;
                return chartPieSeriesItem;
            }
            else
            {
                throw new Exception("You cannot bind range series to collection of data");
            }

            return chartDataSeriesItem;
        }

        /// <summary>
        /// GetCallbackEventReference is called for its side effect of having the page emit the
        /// client callback support script. Its return value is ignored, and the script block
        /// registered after it is the empty string.
        /// </summary>
        private void RegisterClientPostbackScript()
        {
            var cs = this.Page.ClientScript;
            cs.GetCallbackEventReference(this, string.Empty, string.Empty, string.Empty);
            string eventArg = string.Empty;

            cs.RegisterClientScriptBlock(this.GetType(), "SuburbCallServer", eventArg, true);
        }

        /// <summary>
        /// Summary description for OnLoad: obtains the data source
        /// and process it
        /// </summary>
        /// <param name="e">Arguments of the event.</param>
        protected override void OnLoad(EventArgs e)
        {
            // An ID is generated when none was set, because ClientID, UniqueID and the script keys
            // below are built from it.
            if (string.IsNullOrEmpty(this.ID))
            {
                this.EnsureID();
            }

            // Detects partial postbacks of an UpdatePanel. In those, the callback startup script
            // is not registered and the normal binding path runs instead.
            var scriptManager = ScriptManager.GetCurrent(this.Page);
            bool isInAsyncPostback = false;

            if (scriptManager != null)
            {
                if (scriptManager.IsInAsyncPostBack)
                {
                    isInAsyncPostback = true;
                }
            }

            // In callback mode, binding is postponed. The gate is closed so that no DataBind in
            // this request clears or requests data, and a startup script keyed by ID passes the
            // client and unique IDs to the client-side callServer function.
            if (this.UseCalbackFunction && !isInAsyncPostback)
            {
                this.shouldDataBind = false;
                this.RegisterClientPostbackScript();
                var script = string.Format("ShieldUIAspNetExtensions.callServer('{0}','{1}');", this.ClientID, this.UniqueID);
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "calbackScript_" + this.ID, script, true);
            }
            else
            {
                // Outside callback mode, data is requested here when binding is pending. The gate
                // is closed first, so the DataBind below does not clear items or raise
                // TakeDataSource a second time.
                if (!this.IsBoundUsingDataSourceID && this.RequiresDataBinding && this.Visible)
                {
                    this.shouldDataBind = false;
                    this.ObtainDataSource(this.IsBoundUsingDataSourceID);
                }

                // Binds on the first request, or on every request when view state is off, since
                // only then is nothing restored from view state.
                if (!this.Page.IsPostBack || !this.IsViewStateEnabled)
                {
                    this.DataBind();
                }
            }

            // After an async postback in callback-and-append mode, later callbacks stop re-marking
            // items as declarative. Items bound since then stay unflagged and are removed on the
            // next rebind.
            if (isInAsyncPostback && this.UseCalbackFunction && this.AppendDataBoundItems)
            {
                this.ShouldAppendItems = false;
            }

            base.OnLoad(e);
        }

        /// <summary>
        /// Walks from the direct parent up to the root and collects every enclosing UpdatePanel,
        /// nearest first.
        /// </summary>
        private List<UpdatePanel> GetAllPanelsAroundChart()
        {
            var updatePanels = new List<UpdatePanel>();
            Control controlParent = this.Parent;

            if (controlParent is UpdatePanel)
            {
                updatePanels.Add(controlParent as UpdatePanel);
            }

            while (controlParent.Parent != null)
            {
                controlParent = controlParent.Parent;
                if (controlParent is UpdatePanel)
                {
                    updatePanels.Add(controlParent as UpdatePanel);
                }
            }

            return updatePanels;
        }

        /// <summary>
        /// Render the div tag of the widget into the output stream.
        /// </summary>
        /// <param name="writer">The HTML output stream</param>
        protected override void Render(HtmlTextWriter writer)
        {
            // base.Render writes the div first, and the script follows. When an enclosing panel is
            // being refreshed in an async postback, the script is registered through
            // ScriptManager, because inline script in partially rendered content does not run.
            // Otherwise it is written inline after the div, wrapped in $(document).ready.
            base.Render(writer);

            if (!this.DesignMode)
            {
                string endBeginRequest = string.Empty;
                StringBuilder builder = new StringBuilder();
                builder.Append("<script type='text/javascript'>");

                var scriptManager = ScriptManager.GetCurrent(this.Page);
                bool isWrittenUsingDocReady = false;

                if (scriptManager != null)
                {
                    var updatePanels = this.GetAllPanelsAroundChart();

                    // The first enclosing panel that is partially rendering, or whose update mode
                    // is Always, switches to the registered form, and the script opens with $('#
                    // and no ready wrapper.
                    if (scriptManager.IsInAsyncPostBack)
                    {
                        foreach (var panel in updatePanels)
                        {
                            if (panel.IsInPartialRendering || panel.UpdateMode == UpdatePanelUpdateMode.Always)
                            {
                                isWrittenUsingDocReady = true;
                                builder.Append("$('#");
                                break;
                            }
                        }
                    }

                    // Inside any UpdatePanel, the inline form also calls registerBeginRequest with
                    // the client ID inside the ready handler, after the chart is created.
                    if (updatePanels.Count > 0)
                    {
                        endBeginRequest = string.Format("ShieldUIAspNetExtensions.registerBeginRequest('{0}');", this.ClientID);
                    }
                }

                if (!isWrittenUsingDocReady)
                {
                    builder.Append("$(document).ready(");
                    builder.Append("function () {$('#");
                }

                builder.Append(this.ClientID);
                builder.Append("').shieldChart({");

                // The postback reference call makes the page include its postback script. The
                // client then gets the unique ID to post to and flags for the events that have
                // server handlers.
                if (this.AutoPostBack)
                {
                    this.Page.ClientScript.GetPostBackEventReference(this, string.Empty);
                    builder.AppendFormat("uniqueID: '{0}',", this.UniqueID);
                    if (this.seriesClickIsSubscribed)
                    {
                        builder.Append("isClickedAttached: true,");
                    }

                    if (this.selectedChangedIsSubscribed)
                    {
                        builder.Append("isSelectedChangeAttached: true,");
                    }
                }

                // Each option group is written only when its serialized text is not empty, and
                // each entry ends with a comma. The dataSeries block from GetSerizlizedProperties
                // comes last without one, so the object literal closes cleanly.
                string tooltipSerialized = this.TooltipSettings.GetSerializedString();
                if (!string.IsNullOrEmpty(tooltipSerialized))
                {
                    builder.AppendFormat("tooltipSettings: {{ {0} }},", tooltipSerialized);
                }

                string primaryHeaderSerialized = this.PrimaryHeader.GetSerializedString();
                if (!string.IsNullOrEmpty(primaryHeaderSerialized))
                {
                    builder.AppendFormat("primaryHeader: {{ {0} }},", primaryHeaderSerialized);
                }

                string secondaryHeaderSerialized = this.SecondaryHeader.GetSerializedString();
                if (!string.IsNullOrEmpty(secondaryHeaderSerialized))
                {
                    builder.AppendFormat("secondaryHeader: {{ {0} }},", secondaryHeaderSerialized);
                }

                // Axes are split by type and turned into lists so that RenderAxes can count them
                // without enumerating the collection again.
                IEnumerable<ChartAxisBase> axesX = this.Axes.Cast<ChartAxisBase>().Where(a => a is ChartAxisX).ToList();
                IEnumerable<ChartAxisBase> axesY = this.Axes.Cast<ChartAxisBase>().Where(a => a is ChartAxisY).ToList();
                this.RenderAxes(axesX, axesY, builder);

                string clientEventsSerialized = this.ClientEvents.GetSerializedString();
                if (clientEventsSerialized.Length > 0)
                {
                    builder.AppendFormat("events: {{ {0} }},", clientEventsSerialized);
                }

                string localizationSerialized = this.Localization.GetSerializedString();
                if (localizationSerialized.Length > 0)
                {
                    builder.AppendFormat("localization: {{ {0} }},", localizationSerialized);
                }

                var exportOptionsSerialized = this.ExportOptions.GetSerializedString();
                if (exportOptionsSerialized.Length > 0)
                {
                    builder.AppendFormat("exportOptions: {{ {0} }},", exportOptionsSerialized);
                }

                string legendSerialized = this.Legend.GetSerializedString();
                if (legendSerialized.Length > 0)
                {
                    builder.AppendFormat("chartLegend: {{ {0} }},", legendSerialized);
                }

                // Appends the chart-level options followed by dataSeries:[{...}], which closes the
                // option object.
                builder.Append(this.GetSerizlizedProperties());

                // The registered form closes only the shieldChart call and is keyed by ID. The
                // inline form also closes the ready function and adds the begin-request hook.
                if (isWrittenUsingDocReady)
                {
                    builder.Append("});</script>");
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "chartInitializationScript_" + this.ID, builder.ToString(), false);
                }
                else
                {
                    builder.Append("});" + endBeginRequest + "});</script>");
                    writer.Write(builder.ToString());
                }
            }
        }

        /// <summary>
        /// A single axis of a kind is written as one object and several as an array; no axis of
        /// that kind writes nothing. For two X axes serializing to a and b, the output is axisX:[{
        /// a },{ b }], once the comma after the last element is removed.
        /// </summary>
        private void RenderAxes(IEnumerable<ChartAxisBase> axesX, IEnumerable<ChartAxisBase> axesY, StringBuilder stringBuilder)
        {
            var axisXCount = axesX.Count();
            var axisYCount = axesY.Count();

            if (axisXCount == 1)
            {
                var xAxisSerialized = axesX.First().GetSerializedString();
                if (xAxisSerialized.Length > 0)
                {
                    stringBuilder.AppendFormat("axisX: {{ {0} }},", xAxisSerialized);
                }
            }
            else if (axisXCount > 1)
            {
                stringBuilder.Append("axisX:[");
                foreach (var axis in axesX)
                {
                    string xAxisSerialized = axis.GetSerializedString();
                    if (xAxisSerialized.Length > 0)
                    {
                        stringBuilder.AppendFormat("{{ {0} }},", xAxisSerialized);
                    }
                }

                stringBuilder.Remove(stringBuilder.Length - 1, 1);
                stringBuilder.Append("],");
            }

            if (axisYCount == 1)
            {
                string yAxisSerialized = axesY.First().GetSerializedString();
                if (yAxisSerialized.Length > 0)
                {
                    stringBuilder.AppendFormat("axisY: {{ {0} }},", yAxisSerialized);
                }
            }
            else if (axisYCount > 1)
            {
                stringBuilder.Append("axisY:[");
                foreach (var axis in axesY)
                {
                    string yAxisSerialized = axis.GetSerializedString();
                    if (yAxisSerialized.Length > 0)
                    {
                        stringBuilder.AppendFormat("{{ {0} }},", yAxisSerialized);
                    }
                }

                stringBuilder.Remove(stringBuilder.Length - 1, 1);
                stringBuilder.Append("],");
            }
        }

        /// <summary>
        /// Render the main content of the widget.
        /// </summary>
        /// <param name="output"><see cref="HtmlTextWriter"/> output stream.</param>
        protected override void RenderContents(HtmlTextWriter output)
        {
            // At run time the div gets only the base content, and Render adds the script. In the
            // designer, the embedded bitmap is saved to a temporary file with a png extension and
            // shown through a file URL that fills the control.
            if (!this.DesignMode)
            {
                base.RenderContents(output);
                return;
            }

            // render design time image
            Assembly assembly = Assembly.GetExecutingAssembly();    
            Stream stream = assembly.GetManifestResourceStream("Shield.Web.UI.DesignTimeImage.bmp");
            Bitmap thumbnailImage = new Bitmap(stream);

            // Path.GetTempFileName creates an empty file, which is removed once the png path is taken.
            string tempFile = Path.GetTempFileName();
            string tempPath = Path.ChangeExtension(tempFile, "png");
            File.Delete(tempFile);
            thumbnailImage.Save(tempPath);
            thumbnailImage.Dispose();
            stream.Dispose();

            output.Write("<img src=\"file://" + tempPath + "\" style='width:100%;height:100%'>");
        }

        /// <summary>
        /// Builds the tail of the options. The series text goes into the shared buffer, is wrapped
        /// as dataSeries:[{...}], and the chart-level properties are inserted in front. Series
        /// serializing to a and b give dataSeries:[{a},{b}], preceded by any property text.
        /// </summary>
        protected string GetSerizlizedProperties()
        {
            var stringBuilder = GetSerializedChartProperties();
            builder.Append(this.GetSerializedDataSeries());

            builder.Insert(0, "dataSeries:[{");
            builder.Append("}]");

            if (stringBuilder.Length > 0)
            {
                builder.Insert(0, stringBuilder.ToString());
            }

            return builder.ToString();
        }

        /// <summary>
        /// Writes only settings that differ from their defaults, each as key: value followed by a
        /// comma, so the series block can follow directly. Unit settings contribute only their
        /// number.
        /// </summary>
        private StringBuilder GetSerializedChartProperties()
        {
            var stringBuilder = new StringBuilder();

            if (this.AllowUTCFormatting)
            {
                stringBuilder.Append("allowUTCFormatting : true, ");
            }

            if (this.AnimationDuration > 0)
            {
                stringBuilder.AppendFormat("applyAnimation: {{ duration: {0} }},", ShieldSerializer.SerializeInt(this.AnimationDuration));
            }

            if (!this.BackColor.IsEmpty)
            {
                stringBuilder.AppendFormat(
                        "backgroundColor: {0},",
                        ShieldSerializer.SerializeColor(this.BackColor));
            }

            if (!this.BorderColor.IsEmpty)
            {
                stringBuilder.AppendFormat(
                       "borderColor: {0},",
                       ShieldSerializer.SerializeColor(this.BorderColor));
            }

            if (!this.BorderWidth.IsEmpty)
            {
                stringBuilder.AppendFormat(
                        "borderWidth: {0},",
                        ShieldSerializer.SerializeDouble(this.BorderWidth.Value));
            }

            if (!this.BorderRadius.IsEmpty)
            {
                stringBuilder.AppendFormat(
                        "borderRadius: {0},",
                        ShieldSerializer.SerializeDouble(this.BorderRadius.Value));
            }

            if (!this.AreaBackgroundColor.IsEmpty)
            {
                stringBuilder.AppendFormat(
                    "chartAreaBackgroundColor: {0},",
                    ShieldSerializer.SerializeColor(this.AreaBackgroundColor));
            }

            if (!string.IsNullOrEmpty(this.AreaBackgroundImage))
            {
                stringBuilder.AppendFormat(
                        "chartAreaBackgroundImage: '{0}',", this.AreaBackgroundImage);
            }

            if (!this.AreaBorderColor.IsEmpty)
            {
                stringBuilder.AppendFormat(
                        "chartAreaBorderColor: {0},",
                        ShieldSerializer.SerializeColor(this.AreaBorderColor));
            }

            if (!this.AreaBorderWidth.IsEmpty)
            {
                stringBuilder.AppendFormat(
                        "chartAreaBorderWidth: {0},",
                        ShieldSerializer.SerializeDouble(this.AreaBorderWidth.Value));
            }

            if (!this.AreaPaddingBottom.IsEmpty)
            {
                stringBuilder.AppendFormat(
                        "chartAreaPaddingBottom: {0},",
                        ShieldSerializer.SerializeDouble(this.AreaPaddingBottom.Value));
            }

            if (!this.AreaPaddingLeft.IsEmpty)
            {
                stringBuilder.AppendFormat(
                        "chartAreaPaddingLeft: {0},",
                        ShieldSerializer.SerializeDouble(this.AreaPaddingLeft.Value));
            }

            if (!this.AreaPaddingRight.IsEmpty)
            {
                stringBuilder.AppendFormat(
                        "chartAreaPaddingRight: {0},",
                        ShieldSerializer.SerializeDouble(this.AreaPaddingRight.Value));
            }

            if (!this.AreaPaddingTop.IsEmpty)
            {
                stringBuilder.AppendFormat(
                        "chartAreaPaddingTop: {0},",
                        ShieldSerializer.SerializeDouble(this.AreaPaddingTop.Value));
            }

            if (!this.EnableAutoFit)
            {
                stringBuilder.Append("enableAutoFit: false,");
            }

            if (this.IsInverted)
            {
                stringBuilder.Append("isInverted: true,");
            }

            if (!MarginBottom.IsEmpty || !MarginLeft.IsEmpty || !MarginRight.IsEmpty || !MarginTop.IsEmpty)
            {
                // The order is top, right, bottom, left. MarginLeft of 10 alone gives margin:
                // [0,0,0,10].
                stringBuilder.AppendFormat("margin: [{0},{1},{2},{3}], ", ShieldSerializer.SerializeDouble(GetMarginValue(this.MarginTop)), ShieldSerializer.SerializeDouble(GetMarginValue(this.MarginRight)), ShieldSerializer.SerializeDouble(GetMarginValue(this.MarginBottom)), ShieldSerializer.SerializeDouble(GetMarginValue(this.MarginLeft)));
            }

            if (!string.IsNullOrEmpty(this.Theme))
            {
                stringBuilder.AppendFormat("theme: '{0}',", this.Theme);
            }

            if (this.ZoomMode != ChartXYMode.None)
            {
                stringBuilder.AppendFormat("zoomMode: '{0}',", this.ZoomMode.ToString().ToLower());
            }

            if (this.SeriesPalette.Count > 0)
            {
                StringBuilder innerBuilder = new StringBuilder();
                foreach (var color in SeriesPalette)
                {
                    innerBuilder.AppendFormat("{0},", ShieldSerializer.SerializeColor(color.Color));
                }

                // Drops the comma after the last color, so three colors give seriesPalette:
                // [c1,c2,c3] followed by a comma.
                innerBuilder.Remove(innerBuilder.Length - 1, 1);
                stringBuilder.AppendFormat("seriesPalette: [{0}],", innerBuilder.ToString());
            }

            return stringBuilder;
        }

        /// <summary>
        /// An unset margin counts as 0, so the margin array always has four numbers.
        /// </summary>
        private double GetMarginValue(Unit margin)
        {
            if (margin.IsEmpty)
            {
                return 0;
            }

            return margin.Value;
        }

        /// <summary>
        /// Joins the data-only serialization of each series with },{ and has no dataSeries wrapper.
        /// This is the callback reply that GetCallbackResult returns; two series give a},{b.
        /// </summary>
        private string GetSerializedDataFromSeries()
        {
            var stringBuilder = new StringBuilder();
            foreach (var item in this.DataSeries)
            {
                stringBuilder.Append(item.GetSerializedDataString());

                stringBuilder.Append("}");
                stringBuilder.Append(",");
                stringBuilder.Append("{");
            }

            // Each series adds },{ after its text. Dropping the last three characters leaves the
            // joints between series only; with no series, nothing is removed.
            if (stringBuilder.Length > 3)
            {
                stringBuilder.Remove(stringBuilder.Length - 3, 3);
            }

            return stringBuilder.ToString();
        }

        private string GetSerializedDataSeries()
        {
            var stringBuilder = new StringBuilder();
            foreach (var item in this.DataSeries)
            {
                stringBuilder.Append(item.GetSerializedString());

                stringBuilder.Append("}");
                stringBuilder.Append(",");
                stringBuilder.Append("{");
            }

            if (stringBuilder.Length > 3)
            {
                stringBuilder.Remove(stringBuilder.Length - 3, 3);
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Restore view-state information from a previous request that was saved with the <see cref="SaveViewState"/> method.
        /// </summary>
        /// <param name="savedState">An <see cref="Object"/> that represents the control state to be restored.</param>
        protected override void LoadViewState(object savedState)
        {
            // Slots must be read in the order SaveViewState writes them: base state, series
            // collection, palette, axes, the palette in slot 4, then one slot per series from
            // index 5. The collection is restored first, so the per-series loop matches states to
            // the restored series by position.
            object[] states = (object[])savedState;

            if (states != null)
            {
                base.LoadViewState(states[0]);
                ((IStateManager)DataSeries).LoadViewState(states[1]);
                ((IStateManager)SeriesPalette).LoadViewState(states[2]);
                ((IStateManager)this.Axes).LoadViewState(states[3]);
                ((IStateManager)SeriesPalette).LoadViewState(states[4]);
                int index = 5;
                foreach (var item in this.DataSeries)
                {
                    ((IStateManager)item).LoadViewState(states[index]);
                    index++;
                }
            }
        }

        /// <summary>
        /// Save any view-state changes to the <see cref="ShieldChart"/> object since the time the page was posted back to the server
        /// </summary>
        /// <returns>Returns the <see cref="Object"/> that contains the view-state changes</returns>
        protected override object SaveViewState()
        {
            // Always returns an array, even when nothing changed, ending with one slot per current
            // series in collection order, which LoadViewState reads back from index 5.
            var states = new ArrayList();

            states.Add(base.SaveViewState());
            states.Add(((IStateManager)DataSeries).SaveViewState());
            states.Add(((IStateManager)SeriesPalette).SaveViewState());
            states.Add(((IStateManager)this.Axes).SaveViewState());
            states.Add(((IStateManager)SeriesPalette).SaveViewState());
            foreach (var item in this.DataSeries)
            {
                states.Add(((IStateManager)item).SaveViewState());
            }

            return states.ToArray();
        }

        /// <summary>
        /// Causes the control to track changes to its view state so that they can be stored in the objects's <see cref="StateBag"/> object
        /// </summary>
        protected override void TrackViewState()
        {
            // Starts change tracking on the nested collections together with the base, so that
            // changes made after this point are included in SaveViewState.
            base.TrackViewState();
            ((IStateManager)DataSeries).TrackViewState();
            ((IStateManager)SeriesPalette).TrackViewState();
            ((IStateManager)this.Axes).TrackViewState();
            ((IStateManager)SeriesPalette).TrackViewState();
        }

        /// <summary>
        /// This delegate is used for hanling Selected changed event.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">The <see cref="ChartSelectionChangedEventArgs"/>  instance with event qrguments.</param>
        public delegate void ChartSelectionChangedEventHandler(object sender, ChartSelectionChangedEventArgs e);

        /// <summary>
        /// This delegate is  used for hangling Series click event.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The <see cref="ChartSeriesClickEventArgs"/> instance with event arguments.</param>
        public delegate void ChartSeriesClickEventHandler(object sender, ChartSeriesClickEventArgs e);

        /// <summary>
        /// Signature for SeriesItemDataBound handlers. The arguments carry the item that binding
        /// has just created.
        /// </summary>
        public delegate void ChartSeriesItemDataBoundEventHandler(object sender, ChartSeriesItemDataBoundEventArgs e);

        /// <summary>
        /// This delegate is  used for hanling Take data source event.
        /// </summary>
        /// <param name="sender">The sender object of the ShieldChart.</param>
        /// <param name="e">The <see cref="ChartTakeDataSourceEventArgs"/> instance with event arguments.</param>
        public delegate void ChartTakeDataSourceEventHandler(object sender, ChartTakeDataSourceEventArgs e);

        /// <summary>
        /// Raises the <see cref="TakeDataSource"/> event.
        /// </summary>
        /// <param name="e">The <see cref="ChartTakeDataSourceEventArgs"/> instance containing the event data.</param>
        protected virtual void OnTakeDataSource(ChartTakeDataSourceEventArgs e)
        {
            // Fetches the combined delegate stored under the event's key. With no subscribers it
            // is null and nothing runs; otherwise the handlers run in subscription order.
            ChartTakeDataSourceEventHandler handler = (ChartTakeDataSourceEventHandler)this.Events[EventTakeDataSource];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raises the <see cref="SeriesItemDataBound"/> event.
        /// </summary>
        /// <param name="e">The <see cref="ChartSeriesItemDataBoundEventArgs"/> instance containing the event data.</param>
        protected virtual void OnSeriesItemDataBound(ChartSeriesItemDataBoundEventArgs e)
        {
            // Invoked per bound item while PerformDataBinding runs, so handlers can adjust the
            // item before the chart is rendered.
            ChartSeriesItemDataBoundEventHandler handler = (ChartSeriesItemDataBoundEventHandler)this.Events[EventSeriesItemDataBound];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raises the <see cref="SeriesClick"/> event.
        /// </summary>
        /// <param name="e">The <see cref="ChartSeriesClickEventArgs"/> instance containing the event data.</param>
        protected virtual void OnSeriesClick(ChartSeriesClickEventArgs e)
        {
            // Runs after the series and item have been resolved from the postback arguments. For
            // the both case, it runs after the selection has already been updated.
            ChartSeriesClickEventHandler handler = (ChartSeriesClickEventHandler)this.Events[EventSeriesClick];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raises the <see cref="SelectionChanged"/> event.
        /// </summary>
        /// <param name="e">The <see cref="ChartSelectionChangedEventArgs"/> instance containing the event data.</param>
        protected virtual void OnSelectionChanged(ChartSelectionChangedEventArgs e)
        {
            // Invoked after SelectDeselectItem, so handlers read the item's new Selected state.
            ChartSelectionChangedEventHandler handler = (ChartSelectionChangedEventHandler)this.Events[EventSelectionChanged];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raises TakeDataSource with new arguments unless the control is bound through
        /// DataSourceID, in which case the data source control supplies the data.
        /// </summary>
        internal void ObtainDataSource(bool isBoundUsingDataSourceId)
        {
            if (!isBoundUsingDataSourceId)
            {
                ChartTakeDataSourceEventArgs args = new ChartTakeDataSourceEventArgs();
                this.OnTakeDataSource(args);
            }
        }
    }
}
