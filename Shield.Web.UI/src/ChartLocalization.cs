using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Shield.Web.UI.Common;


namespace Shield.Web.UI
{
	
	/// <summary>
	/// Contains localization settings of a <see cref="ShieldChart"/> instance.
	/// </summary>
	public class ChartLocalization : ViewStateComponent 
	{ 
		/// <summary>
		/// Gets or sets standard prefixes for values like 1000 to be displayed like 1K.
		/// </summary>
		/// <value>.e. [ "p", "n", "µ", "m", "", "K", "M", "G", "T" ]</value>
		[TypeConverter(typeof(StringArrayConverter))]
		[Category("Format")]
		[Description("Gets or sets standard prefixes for values like 1000 to be displayed like 1K.")]
		[DefaultValue(null)]
		public string[] MetricPrefixes
		{
			get
			{
				object obj = Options["_clMetricPrefixes"];
				if (obj != null)
				{
					return (string[])((string[])obj).Clone();
				}
				return new string[] { };
			}
			set
			{
				if (value != null)
				{
					Options["_clMetricPrefixes"] = value;
				}
				else
				{
					Options["_clMetricPrefixes"] = null;
				}
			}
		}

		#region Serialization

		internal string GetSerializedString()
		{
			StringBuilder sb = new StringBuilder();

			if (MetricPrefixes != null && MetricPrefixes.Length > 0)
			{
				StringBuilder sbArray = new StringBuilder();
				foreach (string metricPrefix in MetricPrefixes)
				{
					sbArray.AppendFormat("{0},", ShieldSerializer.SerializeString(metricPrefix ?? string.Empty));
				}

				if (sbArray.Length > 0) sbArray.Remove(sbArray.Length - 1, 1);
				
				sb.AppendFormat("metricPrefixes: [{0}]", sbArray);
			}
			return sb.ToString();
		}
		#endregion

	}
}
