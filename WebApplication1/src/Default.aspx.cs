/*
 * Builds a three-level drill-down dashboard from Shield charts inside UpdatePanels. ShieldChart1
 * shows fixed totals for each quarter. Selecting a quarter stores it in Session and fills
 * DataPerformance with that quarter's rows for ShieldChart2. Selecting a product there filters
 * generated sales data by the stored quarter and that product for ShieldChart3. Each
 * TakeDataSource handler hands its chart whatever list the selection handlers last set.
 */
using System;
using System.Linq;
 using System.Collections.Generic;
using System.Web;
 using System.Web.UI;
 using System.Web.UI.WebControls;

namespace WebApplication1 {
  public partial class _Default : System.Web.UI.Page {
	protected System.Web.UI.ScriptManager ScriptManager1;
	protected System.Web.UI.UpdatePanel UpdatePanel2;
	protected Shield.Web.UI.ShieldChart ShieldChart1;
	protected System.Web.UI.UpdatePanel UpdatePanel1;
	protected Shield.Web.UI.ShieldChart ShieldChart2;
	protected System.Web.UI.UpdatePanel UpdatePanel3;
	protected Shield.Web.UI.ShieldChart ShieldChart3;
	/// <summary>
	/// These two lists live only on this page instance, so they hold data only within the request
	/// in which a selection handler assigned them; otherwise they are null.
	/// </summary>
	private List<PerformanceData> _dataPerformance;
	private List<SalesDataProduct> _salesData;

	/// <summary>
	/// The quarter is kept in Session rather than a field so it survives to the later request in
	/// which a product is picked on ShieldChart2. It reads as an empty string until the first
	/// quarter is selected.
	/// </summary>
	public string SelectedQuarter {
	  get {
		if (Session["SelectedQuarter"] == null) {
		  Session["SelectedQuarter"] = string.Empty;
		}
		return Session["SelectedQuarter"].ToString();
	  }
	  set {
		Session["SelectedQuarter"] = value;
	  }
	}

	public List<PerformanceData> DataPerformance {
	  get { return _dataPerformance; }
	  set { _dataPerformance = value; }
	}

	public List<SalesDataProduct> SalesData {
	  get { return _salesData; }
	  set { _salesData = value; }
	}

	/// <summary>
	/// The fixed four points are anonymous objects whose XField and YField properties supply the
	/// category and value on the chart's axes.
	/// </summary>
	protected void ShieldChart1_TakeDataSource(object sender, Shield.Web.UI.ChartTakeDataSourceEventArgs e) {
	  //Value on the xAxis and the Y Axis
	  ShieldChart1.DataSource = new object[] {
									 new { XField = "Q1", YField = 312 },
									 new { XField = "Q2", YField = 212 },
									 new { XField = "Q3", YField = 322 },
									 new { XField = "Q4", YField = 128 },
								   };
	}

	#region -- ShieldChart2 --
	protected void ShieldChart2_TakeDataSource(object sender, Shield.Web.UI.ChartTakeDataSourceEventArgs e) {
	  // This is null until a quarter has been selected in the current request, or again after the
	  // selection is cleared.
	  ShieldChart2.DataSource = DataPerformance;
	}

	#endregion

	#region -- ShieldChart3 --
	protected void ShieldChart3_TakeDataSource(object sender, Shield.Web.UI.ChartTakeDataSourceEventArgs e) {
	  ShieldChart3.DataSource = SalesData;
	}

	#endregion

	#region Charts Events

	#region ShieldChart1

	/// <summary>
	/// When a point is selected, its name is saved as the quarter and the 40 performance rows are
	/// filtered to match it. For example, "Q2" keeps the 10 Q2 rows, one for each product. Clearing
	/// the selection sets the list to null, so ShieldChart2 is rebound with no data.
	/// </summary>
	protected void ShieldChart1_SelectionChanged(object sender, Shield.Web.UI.ChartSelectionChangedEventArgs e) {
	  if (e.Selected) {
		SelectedQuarter = e.Name;

		var data = GetPerformanceData();
		DataPerformance = data.Where(d => d.Quarter == SelectedQuarter).ToList();
	  }
	  else {
		DataPerformance = null;
	  }

	  // Rebinding here makes ShieldChart2 fetch its data again after DataPerformance has changed.
	  this.ShieldChart2.DataBind();
	}

	#endregion

	#region ShieldChart2

	protected void ShieldChart2_SelectionChanged(object sender, Shield.Web.UI.ChartSelectionChangedEventArgs e) {
	  if (e.Selected) {
		var data = GetSalesDataProducts();
		// The product comes from the selected point's X value, and the quarter comes from Session.
		// If no quarter was ever chosen, SelectedQuarter is empty and nothing matches, so the list
		// is empty.
		SalesData = data.Where(d => d.Quarter == SelectedQuarter && d.Product == e.Item.ValueX.ToString()).ToList();
	  }
	  else {
		SalesData = null;
	  }

	  // Rebinds ShieldChart3 so it picks up the new SalesData, or null when the selection was
	  // cleared.
	  this.ShieldChart3.DataBind();
	}
	#endregion

	#endregion

	#region Helpers

	/// <summary>
	/// Returns a fixed table of 4 quarters by 10 products. Sales is the same for every row within a
	/// quarter, and Data varies by product.
	/// </summary>
	private List<PerformanceData> GetPerformanceData() {
	  return new List<PerformanceData> {
										 new PerformanceData{Sales=123, Product="Women",Quarter="Q1",Data=8.2 },
										 new PerformanceData{Sales=123, Product="Men",Quarter="Q1",Data=9.5 },
										 new PerformanceData {Sales=123, Product="Baby", Quarter="Q1", Data=5 },
										 new PerformanceData {Sales=123, Product="Kids", Quarter="Q1", Data=3.1 },
										 new PerformanceData {Sales=123, Product="Home", Quarter="Q1", Data =2.4 },
										 new PerformanceData {Sales=123, Product="Furniture", Quarter="Q1", Data =4.5 },
										 new PerformanceData {Sales=123, Product="Electronics", Quarter="Q1", Data=9.4},
										 new PerformanceData {Sales=123, Product="Entertainment", Quarter="Q1", Data =8.4 },
										 new PerformanceData {Sales=123, Product="Health&Beauty", Quarter="Q1", Data =7.4 },
										 new PerformanceData {Sales=123, Product="Clearance", Quarter="Q1", Data=9.4 },

										 new PerformanceData{Sales=121, Product="Women",Quarter="Q2",Data=7.7 },
										 new PerformanceData{Sales=121, Product="Men",Quarter="Q2",Data=9.5 },
										 new PerformanceData {Sales=121, Product="Baby", Quarter="Q2", Data=9 },
										 new PerformanceData {Sales=121, Product="Kids", Quarter="Q2", Data=3.1 },
										 new PerformanceData {Sales=121, Product="Home", Quarter="Q2", Data =5.4 },
										 new PerformanceData {Sales=121, Product="Furniture", Quarter="Q2", Data =3.5 },
										 new PerformanceData {Sales=121, Product="Electronics", Quarter="Q2", Data=7.4},
										 new PerformanceData {Sales=121, Product="Entertainment", Quarter="Q2", Data =8.4 },
										 new PerformanceData {Sales=121, Product="Health&Beauty", Quarter="Q2", Data =9.4 },
										 new PerformanceData {Sales=121, Product="Clearance", Quarter="Q2", Data=19.4 },

										 new PerformanceData{Sales=144, Product="Women",Quarter="Q3",Data=5.7 },
										 new PerformanceData{Sales=144, Product="Men",Quarter="Q3",Data=9.5 },
										 new PerformanceData {Sales=144, Product="Baby", Quarter="Q3", Data=5.7 },
										 new PerformanceData {Sales=144, Product="Kids", Quarter="Q3", Data=1.1 },
										 new PerformanceData {Sales=144, Product="Home", Quarter="Q3", Data =7.4 },
										 new PerformanceData {Sales=144, Product="Furniture", Quarter="Q3", Data =8.5 },
										 new PerformanceData {Sales=144, Product="Electronics", Quarter="Q3", Data=5.4},
										 new PerformanceData {Sales=144, Product="Entertainment", Quarter="Q3", Data =8.4 },
										 new PerformanceData {Sales=144, Product="Health&Beauty", Quarter="Q3", Data =9.4 },
										 new PerformanceData {Sales=144, Product="Clearance", Quarter="Q3", Data=16.4 },

										 new PerformanceData{Sales=254, Product="Women",Quarter="Q4",Data=2.7 },
										 new PerformanceData{Sales=254, Product="Men",Quarter="Q4",Data=9.5 },
										 new PerformanceData {Sales=254, Product="Baby", Quarter="Q4", Data=5.9 },
										 new PerformanceData {Sales=254, Product="Kids", Quarter="Q4", Data=8.1 },
										 new PerformanceData {Sales=254, Product="Home", Quarter="Q4", Data =5.4 },
										 new PerformanceData {Sales=254, Product="Furniture", Quarter="Q4", Data =13.5 },
										 new PerformanceData {Sales=254, Product="Electronics", Quarter="Q4", Data=17.4},
										 new PerformanceData {Sales=254, Product="Entertainment", Quarter="Q4", Data =18.4 },
										 new PerformanceData {Sales=254, Product="Health&Beauty", Quarter="Q4", Data =9.4 },
										 new PerformanceData {Sales=254, Product="Clearance", Quarter="Q4", Data=25.4 },
									   };

	}

	/// <summary>
	/// Produces 480 rows: quarters Q1 to Q4, times the 10 products, times 12 values of k. Each row
	/// gets a pseudo-random QuarterSales.
	/// </summary>
	private List<SalesDataProduct> GetSalesDataProducts() {
	  var data = new List<SalesDataProduct>();
	  var products = new List<string> {
									   "Women", "Men", "Baby", "Kids", "Home", "Furniture", "Electronics", "Entertainment", "Health&Beauty", "Clearance"
									 };
	  // i runs from 1 to 4 and becomes the quarter label, for example i=3 gives "Q3".
	  for (int i = 1; i < 5; i++) {
		for (int j = 0; j < 10; j++) {
		  for (int k = 0; k < 12; k++) {
			// Each value comes from a new Random seeded with (i + k) times the current second.
			// Calls made within the same second with equal i + k therefore give the same number.
			// The lower bound i * k grows to at most 4 * 11 = 44, so values lie between that bound
			// and 99.
			var sdp = new SalesDataProduct {
											 Quarter = "Q" + i.ToString(),
											 Product = products[j],
											 QuarterSales = new Random((i + k) * DateTime.Now.Second).Next(i * k, 100)
										   };
			data.Add(sdp);
		  }
		}
	  }
	  return data;
	}

	/// <summary>
	/// Plain data holder for one generated sales figure, keyed by quarter and product; ShieldChart3
	/// is bound to lists of it.
	/// </summary>
	public class SalesDataProduct {
	  private string _quarter;
	  private string _product;
	  private int _quarterSales;

	  public string Quarter {
		get { return _quarter; }
		set { _quarter = value; }
	  }

	  public string Product {
		get { return _product; }
		set { _product = value; }
	  }

	  public int QuarterSales {
		get { return _quarterSales; }
		set { _quarterSales = value; }
	  }
	}

	/// <summary>
	/// Plain data holder for one fixed performance row; ShieldChart2 is bound to lists of it.
	/// </summary>
	public class PerformanceData {
	  private string _quarter;
	  private int _sales;
	  private string _product;
	  private double _data;

	  public string Quarter {
		get { return _quarter; }
		set { _quarter = value; }
	  }

	  public int Sales {
		get { return _sales; }
		set { _sales = value; }
	  }

	  public string Product {
		get { return _product; }
		set { _product = value; }
	  }

	  public double Data {
		get { return _data; }
		set { _data = value; }
	  }
	}

	#endregion
  }
}
