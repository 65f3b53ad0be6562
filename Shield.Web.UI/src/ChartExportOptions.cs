using System.ComponentModel;
using System.Text;
using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
	
	/// <summary>
	/// Defines properties that define options of the built-in exporting feature. 
	/// </summary>
	public class ChartExportOptions : ViewStateComponent
	{
		/// <summary>
		/// Gets or sets a tooltip of the export to image button.
		/// </summary>
		[Description("Gets or sets a tooltip of the export to image button."), DefaultValue("")]
		[Category("Appearance")]
		public string ExportTooltip
		{
			get
			{
				object obj = Options["_ceoExportTooltip"];
				if (obj != null)
				{
					return obj.ToString();
				}
				return string.Empty;
			}
			set { Options["_ceoExportTooltip"] = value; }
		}

		/// <summary>
		/// Indicates whether exporting to image is enabled. Defaults is true.
		/// </summary>
		[Description("Indicates whether exporting to image is enabled. Defaults is true."), DefaultValue(true)]
		[Category("Appearance")]
		public bool AllowExportToImage
		{
			get
			{
				object obj = Options["_ceoAllowExportToImage"];
				return (obj == null || (bool)obj);
			}
			set { Options["_ceoAllowExportToImage"] = value; }
		}

		/// <summary>
		/// Indicates whether printing is enabled. Defaults to true.
		/// </summary>
		[Description("Indicates whether printing is enabled. Defaults to true."), DefaultValue(true)]
		[Category("Appearance")]
		public bool AllowPrint
		{
			get
			{
				object obj = Options["_ceoAllowPrint"];
				return (obj == null || (bool)obj);
			}
			set { Options["_ceoAllowPrint"] = value; }
		}

		/// <summary>
		/// Gets or sets a tooltip of the print button.
		/// </summary>
		[Description("Gets or sets a tooltip of the print button."), DefaultValue("")]
		[Category("Appearance")]
		public string PrintTooltip
		{
			get
			{
				object obj = Options["_ceoPrintTooltip"];
				if (obj != null)
				{
					return obj.ToString();
				}
				return string.Empty;
			}
			set { Options["_ceoPrintTooltip"] = value; }
		}

		#region Serialization
		internal string GetSerializedString()
		{
			StringBuilder sb = new StringBuilder();

			if (!string.IsNullOrEmpty(ExportTooltip))
			{
				sb.AppendFormat("exportTooltip: {0},", ShieldSerializer.SerializeString(ExportTooltip));
			}

			if (!string.IsNullOrEmpty(PrintTooltip))
			{
				sb.AppendFormat("printTooltip: {0},", ShieldSerializer.SerializeString(PrintTooltip));
			}

			if (!AllowExportToImage)
			{
				sb.Append("image: false,");
			}

			if (!AllowPrint)
			{
				sb.Append("print: false,");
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
