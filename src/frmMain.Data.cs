/*
 * Loads and shows the lists that feed the advanced-search lookups and records each search.
 * Categories come from eBay's GetCategories SOAP call, using credentials that ReadVersionRover
 * reads from "set_r.xml". They are saved as XML beside the executable and then loaded from that
 * file into _TableC for lookUpEdit1. Country choices are built from the SDK's CountryCodeType
 * names for lookUpEdit2. Search text is inserted into a MySQL "searches" table, using server
 * settings held in fields.
 */
using System;
using System.Data;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using eBay.Service.Call;
using eBay.Service.Core.Sdk;
using eBay.Service.Core.Soap;
using MySql.Data.MySqlClient;

namespace AuctionLowPriceGrabber
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		private bool online;
		private int irow, kolF, kolA, iPageNum, lastSearch;
		private double MinValByItNow, MaxValByItNow, MinValCurr, MaxValCurr, MinValCurrBy, MaxValCurrBy;
		private DataTable _Table = new DataTable();
		private DataTable _TableC = new DataTable();
		private DataRow _DataRow, _DataRowC;
		private string idp, dbn, sip, uid, pu, sp;
		private string settingsKey = "r7Qm2xLp9Vd4";
		private string aidKey = "Hs3Wb8Ke5Tn1";
		/// <summary>The export progress dialog.</summary>
		private frmProgress dlg = new frmProgress();

		/// <summary>
		/// Windows fills the flags argument by reference; the return value says whether an internet
		/// connection is reported.
		/// </summary>
		[DllImport("wininet.dll")]
		private static extern bool InternetGetConnectedState(ref ConnectionState lpdwFlags, int dwReserved);

		private void button3_Click(object sender, System.EventArgs e)
		{
			FindA();
		}

		private void AddCountryMain()
		{
			DataTable countries = new DataTable();
			countries.Columns.Add("Code", typeof(string));
			countries.Columns.Add("Country", typeof(string));
			// Each enum name is tried as a region code: "US" shows as "United States". A name that
			// RegionInfo rejects with ArgumentException is shown as the raw code.
			foreach (string code in Enum.GetNames(typeof(CountryCodeType)))
			{
				string name = code;
				try
				{
					name = new RegionInfo(code).EnglishName;
				}
				catch (ArgumentException)
				{
				}
				countries.Rows.Add(code, name);
			}
			// The control is bound to the sorted view rather than the table, so the list appears
			// alphabetical by display name while the value stays the code.
			countries.DefaultView.Sort = "Country";
			this.lookUpEdit2.Properties.DisplayMember = "Country";
			this.lookUpEdit2.Properties.ValueMember = "Code";
			this.lookUpEdit2.Properties.DataSource = countries.DefaultView;
		}

		private string CategoriesFile
		{
			// The writer and the reader share this one path, next to the executable.
			get { return System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\" + "categories.xml"; }
		}

		/// <summary>Gets the categories through the SDK, stores them in the categories file and shows them.</summary>
		private void AddItemsCategories()
		{
			try
			{
				ApiContext apiContext = new ApiContext();
				apiContext.ApiCredential.ApiAccount.Developer = ReadVersionRover("DeveloperID", "set_r.xml");
				apiContext.ApiCredential.ApiAccount.Application = ReadVersionRover("ApplicationID", "set_r.xml");
				apiContext.ApiCredential.ApiAccount.Certificate = ReadVersionRover("CertificateID", "set_r.xml");
				apiContext.ApiCredential.eBayToken = ReadVersionRover("eBayToken", "set_r.xml");
				apiContext.SoapApiServerUrl = "https://api.ebay.com/wsapi";
				apiContext.Site = SiteCodeType.US;
				GetCategoriesCall apiCall = new GetCategoriesCall(apiContext);
				// Any failure here or while writing is reported in a message box, and the method
				// goes on to the reload below.
				CategoryTypeCollection categories = apiCall.GetCategories();

				// The file is overwritten with one Category element per category, holding ID and
				// Name attributes, which is the shape FillCategoriesFromXML reads.
				XmlTextWriter writer = new XmlTextWriter(CategoriesFile, System.Text.Encoding.UTF8);
				writer.Formatting = Formatting.Indented;
				writer.WriteStartElement("Categories");
				foreach (CategoryType category in categories)
				{
					writer.WriteStartElement("Category");
					writer.WriteAttributeString("ID", category.CategoryID);
					writer.WriteAttributeString("Name", category.CategoryName);
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
				writer.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			// This sits outside the try, so the last saved file is still shown when the download
			// fails.
			FillCategoriesFromXML();
		}

		/// <summary>Shows the categories stored in the categories file.</summary>
		private void FillCategoriesFromXML()
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(CategoriesFile);
				// Rows are added by position, so _TableC must already have its ID column before
				// its Category column. They are appended to whatever the table already holds.
				foreach (XmlElement category in doc.DocumentElement.ChildNodes)
				{
					this._TableC.Rows.Add(category.GetAttribute("ID"), category.GetAttribute("Name"));
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			this.lookUpEdit1.Properties.DisplayMember = "Category";
			this.lookUpEdit1.Properties.ValueMember = "ID";
			this.lookUpEdit1.Properties.DataSource = this._TableC;
		}

		private void RunBrowser(string url)
		{
			try
			{
				// The shell opens the URL with the system's default handler.
				System.Diagnostics.Process.Start(url);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>Records the search in the database that set_ro.xml names.</summary>
		private void WriteToMySql(string query)
		{
			// The fields sip, sp, dbn, uid and pu must be set before this runs.
			MySqlConnection connection = new MySqlConnection("server=" + sip + ";port=" + sp + ";database=" + dbn + ";uid=" + uid + ";pwd=" + pu);
			try
			{
				connection.Open();
				// The query goes in as a parameter value, adding one row per call.
				MySqlCommand command = new MySqlCommand("INSERT INTO searches (query) VALUES (@query)", connection);
				command.Parameters.AddWithValue("@query", query);
				command.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				// The connection is closed here even when Open or the insert throws.
				connection.Close();
			}
		}
	}
}
