using System.Drawing.Design;
using System.ComponentModel;
using Shield.Web.UI.Common;
using System.Text;

namespace Shield.Web.UI
{
	/// <summary>
	/// Defines chart header and its properties
	/// </summary>
	public class ChartHeader : ChartTitleBase
	{
		/// <summary>
		/// Gets or sets the alignment for the header.
		/// </summary>
		[Description("Gets or sets the alignment for the header."), DefaultValue(typeof(ChartElementsAlign), "Center")]
		[Category("Appearance")]
		public ChartElementsAlign Align
		{
			get
			{
				object obj = Options["_chAlign"];
				if (obj != null)
				{
					return (ChartElementsAlign)System.Enum.Parse(typeof(ChartElementsAlign), obj.ToString());
				}
				return ChartElementsAlign.Center;
			}
			set { Options["_chAlign"] = value; }
		}

		/// <summary>
		/// Gets or sets the x offset for the header text, relative to it’s position.
		/// </summary>
		[Description("Gets or sets the x offset for the header text, relative to it’s position."), DefaultValue(0)]
		[Category("Appearance")]
		public int OffsetX
		{
			get
			{
				object obj = Options["_chOffsetX"];
				if (obj != null)
				{
					return (int)obj;
				}
				return 0;
			}
			set { Options["_chOffsetX"] = value; }
		}

		/// <summary>
		/// Gets or sets the y offset for the header text, relative to it’s position.
		/// </summary>
		[Description("Gets or sets the y offset for the header text, relative to it’s position."), DefaultValue(0)]
		[Category("Appearance")]
		public int OffsetY
		{
			get
			{
				object obj = Options["_chOffsetY"];
				if (obj != null)
				{
					return (int)obj;
				}
				return 0;
			}
			set { Options["_chOffsetY"] = value; }
		}

        #region Serialization

		internal override string GetSerializedString()
		{
			
			string baseString = base.GetSerializedString();
			StringBuilder sb = new StringBuilder();

			sb.Append(baseString);

			if (OffsetX != 0)
			{
				sb.AppendFormat("x: {0},", OffsetX);
			}
			
			if (OffsetY != 0)
			{
				sb.AppendFormat("y: {0},", OffsetY);
			}
			
			if (Align != ChartElementsAlign.Center)
			{
				sb.AppendFormat("align: '{0}',", Align.ToString().ToLower());
			}

			if (sb.Length == 0)
				return string.Empty;

			sb.Remove(sb.Length - 1, 1);
			
			return sb.ToString();
		}
        #endregion
	}
}
