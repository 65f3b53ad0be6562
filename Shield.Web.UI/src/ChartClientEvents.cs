using System.ComponentModel;
using System.Text;
using System.Web.UI;
using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
	
	/// <summary>
	/// Provides an ability to handle client side events.
	/// </summary>
	public class ChartClientEvents : ViewStateComponent
	{
		private ShieldChart _ownerChart;
		/// <summary>
		/// Creates an instance of a ChartClientEvents type.
		/// </summary>
		/// <param name="ownerChart">An instance of owner chart.</param>
		public ChartClientEvents(ShieldChart ownerChart)
		{
			_ownerChart = ownerChart;
		}

		/// <summary>
		/// Gets or sets a name of a calback function to the client side load event.
		/// </summary>
		[DefaultValue("")]
		[Category("Appearance")]
		[Description("Gets or sets a name of a calback function to the client side load event.")]
		public string Load
		{
			get
			{
				object obj = Options["_ccsLoad"];
				if (obj != null)
				{
					return obj.ToString();
				}
				return string.Empty;
			}
			set { Options["_ccsLoad"] = value; }
		}

		/// <summary>
		/// Gets or sets a name of a calback function to the client side repaint event.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets a name of a calback function to the client side repaint event.")]
		[DefaultValue("")]
		public string Repaint
		{
			get
			{
				object obj = Options["_ccsRepaint"];
				if (obj != null)
				{
					return obj.ToString();
				}
				return string.Empty;
			}
			set { Options["_ccsRepaint"] = value; }
		}

		/// <summary>
		/// Gets or sets a name of a calback function to the client side click event.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets a name of a calback function to the client side click event.")]
		[DefaultValue("")]
		public string Click
		{
			get
			{
				object obj = Options["_ccsClick"];
				if (obj != null)
				{
					return obj.ToString();
				}
				return string.Empty;
			}
			set { Options["_ccsClick"] = value; }
		}
		/// <summary>
		/// Gets or sets a name of a calback function to the client side zoom event.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets a name of a calback function to the client side zoom event.")]
		[DefaultValue("")]
		public string Zoom
		{
			get
			{
				object obj = Options["_ccsZoom"];
				if (obj != null)
				{
					return obj.ToString();
				}
				return string.Empty;
			}
			set { Options["_ccsZoom"] = value; }
		}
		/// <summary>
		/// Gets or sets a name of a calback function to the client side seriesClick event.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets a name of a calback function to the client side seriesClick event.")]
		[DefaultValue("")]
		public string SeriesClick
		{
			get
			{
				object obj = Options["_ccsSeriesClick"];
				if (obj != null)
				{
					return obj.ToString();
				}
				return string.Empty;
			}
			set { Options["_ccsSeriesClick"] = value; }
		}
		/// <summary>
		/// Gets or sets a name of a calback function to the client side seriesMouseOver event.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets a name of a calback function to the client side seriesMouseOver event.")]
		[DefaultValue("")]
		public string SeriesMouseOver
		{
			get
			{
				object obj = Options["_ccsSeriesMouseOver"];
				if (obj != null)
				{
					return obj.ToString();
				}
				return string.Empty;
			}
			set { Options["_ccsSeriesMouseOver"] = value; }
		}
		/// <summary>
		/// Gets or sets a name of a calback function to the client side seriesMouseOut event.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets a name of a calback function to the client side seriesMouseOut event.")]
		[DefaultValue("")]
		public string SeriesMouseOut
		{
			get
			{
				object obj = Options["_ccsSeriesMouseOut"];
				if (obj != null)
				{
					return obj.ToString();
				}
				return string.Empty;
			}
			set { Options["_ccsSeriesMouseOut"] = value; }
		}
		/// <summary>
		/// Gets or sets a name of a calback function to the client side seriesVisibilityChange event.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets a name of a calback function to the client side seriesVisibilityChange event.")]
		[DefaultValue("")]
		public string SeriesVisibilityChange
		{
			get
			{
				object obj = Options["_ccsSeriesVisibilityChange"];
				if (obj != null)
				{
					return obj.ToString();
				}
				return string.Empty;
			}
			set { Options["_ccsSeriesVisibilityChange"] = value; }
		}

		/// <summary>
		/// Gets or sets a name of a calback function to the client side pointSelect event.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets a name of a calback function to the client side pointSelect event.")]
		[DefaultValue("")]
		public string PointSelect
		{
			get
			{
				object obj = Options["_ccsPointSelect"];
				if (obj != null)
				{
					return obj.ToString();
				}
				return string.Empty;
			}
			set { Options["_ccsPointSelect"] = value; }
		}

		/// <summary>
		/// Gets or sets a name of a calback function to the client side pointDeselect event.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets a name of a calback function to the client side pointDeselect event.")]
		[DefaultValue("")]
		public string PointDeselect
		{
			get
			{
				object obj = Options["_ccsPointDeselect"];
				if (obj != null)
				{
					return obj.ToString();
				}
				return string.Empty;
			}
			set { Options["_ccsPointDeselect"] = value; }
		}

        #region Serialization
		internal string GetSerializedString()
		{
			StringBuilder sb = new StringBuilder();

			if (_ownerChart.AutoPostBack)
			{
				sb.AppendFormat("init: {0},", "ShieldUIAspNetExtensions.initHandler");
			}

			if (!string.IsNullOrEmpty(Load))
			{
				sb.AppendFormat("load: {0},", Load);
			}
			if (!string.IsNullOrEmpty(Repaint))
			{
				sb.AppendFormat("repaint: {0},", Repaint);
			}
			if (!string.IsNullOrEmpty(Click))
			{
				sb.AppendFormat("click: {0},", Click);
			}
			if (!string.IsNullOrEmpty(Zoom))
			{
				sb.AppendFormat("zoom: {0},", Zoom);
			}
			if (!string.IsNullOrEmpty(SeriesClick))
			{
				sb.AppendFormat("seriesClick: {0},", SeriesClick);
			}
			if (!string.IsNullOrEmpty(SeriesMouseOver))
			{
				sb.AppendFormat("seriesMouseOver: {0},", SeriesMouseOver);
			}

			if (!string.IsNullOrEmpty(SeriesMouseOut))
			{
				sb.AppendFormat("seriesMouseOut: {0},", SeriesMouseOut);
			}

			if (!string.IsNullOrEmpty(SeriesVisibilityChange))
			{
				sb.AppendFormat("seriesVisibilityChange: {0},", SeriesVisibilityChange);
			}

			if (!string.IsNullOrEmpty(PointSelect))
			{
				sb.AppendFormat("pointSelect: {0},", PointSelect);
			}

			if (!string.IsNullOrEmpty(PointDeselect))
			{
				sb.AppendFormat("pointDeselect: {0},", PointDeselect);
			}

			if (sb.Length > 0)
			{
				sb.Remove(sb.Length - 1, 1);
			}

			return sb.ToString();
		}
        #endregion
	}
}
