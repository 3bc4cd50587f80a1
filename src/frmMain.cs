/*
 * Runs the main window of a desktop tool that searches eBay listings on one or more checked
 * country sites and shows the results in a DevExpress grid bound to the shared _Table. FindF
 * builds one GetSearchResults call per checked site and appends one row per returned item. While
 * doing so it keeps the lowest and highest prices in form fields, and at the end it passes the
 * keyword to WriteToMySql. The menu handlers export that same table to CSV directly, or to Excel
 * and text through the grid view's export link. They pick a default file name from lastSearch and
 * the search box text. ShowSaveFileDialog, ExportTo, Export_Progress and OpenFile are shared by
 * the export handlers, and CreateLotLink rewrites a saved file so that each line's URL becomes an
 * HTML link.
 */
using System;
using System.IO;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraGrid.Export;
using DevExpress.XtraExport;
using MySql.Data.MySqlClient;
using eBay.Service.Util;
using eBay.Service.Core.Sdk;
using eBay.Service.Core.Soap;
using eBay.Service.Core.Enum;
using eBay.Service.Call;


namespace AuctionLowPriceGrabber
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Starts the Windows Forms message loop with the main form; STAThread on Main is
			// required for Windows Forms and for COM-based dialogs such as SaveFileDialog.
			Application.Run(new frmMain());
		}

		/// <summary>
		/// ProductView is the view ExportTo asks for an export link, so the Excel and text exports
		/// follow what gridView1 shows.
		/// </summary>
		DevExpress.XtraGrid.GridControl ProductGrid { get { return gridControl1; } }
		DevExpress.XtraGrid.Views.Grid.GridView ProductView { get { return gridView1; } }

		/// <summary>
		/// Replaces the editor's list with 15 fixed currency names, with "Any currency" at index 0;
		/// Clear runs first so a second call does not duplicate entries.
		/// </summary>
		private void AddItemsCurrencyLocation(DevExpress.XtraEditors.ComboBoxEdit editor)
		{
			editor.Properties.Items.Clear();
			editor.Properties.Items.Add( "Any currency" );
			editor.Properties.Items.Add("U.S. dollar");
			editor.Properties.Items.Add("Australian dollar");
			editor.Properties.Items.Add("Canadian dollar");
			editor.Properties.Items.Add("Euro");
			editor.Properties.Items.Add("Indian Rupee");
			editor.Properties.Items.Add("New Taiwan dollar");
			editor.Properties.Items.Add("Pound Sterling");
			editor.Properties.Items.Add("Swiss franc");
			editor.Properties.Items.Add("Poland Zloty");
			editor.Properties.Items.Add("Chinese Yuan Renminbi");
			editor.Properties.Items.Add("Hong Kong Dollar");
			editor.Properties.Items.Add("Philippines Peso");
			editor.Properties.Items.Add("Singapore Dollar");
			editor.Properties.Items.Add("Swedish Krona");
		}
	
		/// <summary>
		/// Same pattern with two choices: index 0 is Include and index 1 is Exclude.
		/// </summary>
		private void AddItemsSeller(DevExpress.XtraEditors.ComboBoxEdit editor)
		{
			editor.Properties.Items.Clear();
			editor.Properties.Items.Add( "Include" );
			editor.Properties.Items.Add( "Exclude" );
		}

		/// <summary>
		/// Runs the whole search: validates input, clears _Table, queries each checked site in list
		/// order, adds one row per result, then closes the progress form and calls WriteToMySql. An
		/// exception during any site's call shows a message and returns at once, leaving rows
		/// already added in the grid and skipping WriteToMySql.
		/// </summary>
		private void FindF()
		{
			string siteName;
			frmProgress FP =new frmProgress();
			
			// Defaults to OK so that the search proceeds when the frmByNowOrLater dialog below is
			// not shown.
			DialogResult dlgResultBy=DialogResult.OK;
			if (this.checkedListBox1.CheckedIndices.Count==0)
			{
				MessageBox.Show("Please select Site Type (country) to start search !");
				return;
			}
			// Trim makes a keyword of only spaces count as empty, but the untrimmed text is what
			// gets sent to the API later.
			if (this.tbFindString.Text.Trim().Length==0)
			{
				MessageBox.Show("Please specify keyword or item number !");
				return;
			}
			else
			{
				if (online==true)
				{
					// irow numbers rows from 1 across all sites of one search and feeds the unique
					// ID column. Rows.Clear drops the old rows but keeps the columns, so the
					// schema block below runs only on the first search.
					irow=1;
					int countkol=1;
					_Table.Rows.Clear();
					// kolF is the divisor in the progress percentage; with three checked sites it
					// is 3.
					kolF=checkedListBox1.CheckedItems.Count;
					// With more than one site and iPageNum at 100 only the first checked site is
					// searched (see the break at the end of the loop), so kolF becomes 1. The user
					// answers frmByNowOrLater, and any result other than OK skips the search loop
					// entirely.
					if (checkedListBox1.CheckedItems.Count>1 && iPageNum==100)
					{
						kolF=1;
						frmByNowOrLater frm=new frmByNowOrLater();
						dlgResultBy=frm.ShowDialog();
					}
						
					if (dlgResultBy==DialogResult.OK)
					{
						FP.Show();
					
						foreach (object item in checkedListBox1.CheckedItems)
						{
							siteName=item.ToString().Trim();
							// lastSearch 1 makes the export handlers take their default file name
							// from tbFindString.
							lastSearch=1;
							FP.label1.Text="Data loading ...";
							FP.label2.Text="";
							// Minimums start at 100000 and maximums at 0 so the first price seen
							// replaces both; since they are reset for each site, after the loop
							// they describe only the last site searched, and stay at 100000 and 0
							// if no matching price appeared.
							MinValByItNow=100000;
							MaxValByItNow=0;
							MinValCurr=100000;
							MaxValCurr=0;
							MinValCurrBy=100000;
							MaxValCurrBy=0;
							{
								ApiContext apiContext = new ApiContext();
								int SiteNumber=0;

								// Read the API credentials from the settings file
								apiContext.ApiCredential.ApiAccount.Developer = ReadVersionRover("DeveloperID", "set_r.xml");
								apiContext.ApiCredential.ApiAccount.Application = ReadVersionRover("ApplicationID", "set_r.xml");
								apiContext.ApiCredential.ApiAccount.Certificate = ReadVersionRover("CertificateID", "set_r.xml");
								
				
								// The token is set on ApiCredential itself, while the three IDs
								// above go on ApiAccount; all four are read by ReadVersionRover
								// from "set_r.xml".
								apiContext.ApiCredential.eBayToken = ReadVersionRover("eBayToken", "set_r.xml");

								// Specify the URL for the SOAP service endpoint
				
								apiContext.SoapApiServerUrl ="https://api.ebay.com/wsapi"; 				
								// Specify the site
				
								switch (siteName)
								{
									// Maps the checked-list text to a site code and to SiteNumber
									// 1 to 23, which is stored in the SyteType column; a name
									// matching no case leaves SiteNumber 0 and apiContext.Site at
									// its default.
									case "Australia":
										SiteNumber=1;
										apiContext.Site = SiteCodeType.Australia;
										break;
									case "Austria":
										SiteNumber=2;
										apiContext.Site = SiteCodeType.Austria;
										break;
									case "Belgium":
										SiteNumber=3;
										// Belgium is mapped to the Dutch-language Belgian site
										// code.
										apiContext.Site = SiteCodeType.Belgium_Dutch;
										break;
									case "Canada":
										SiteNumber=4;
										apiContext.Site = SiteCodeType.Canada;
										break;
									case "China":
										SiteNumber=5;
										apiContext.Site = SiteCodeType.China;
										break;
									case "Ebay_Motors":
										SiteNumber=6;
										apiContext.Site = SiteCodeType.eBayMotors;
										break;
									case "France":
										SiteNumber=7;
										apiContext.Site = SiteCodeType.France;
										break;
									case "Germany":
										SiteNumber=8;
										apiContext.Site = SiteCodeType.Germany;
										break;
									case "HongKong":
										SiteNumber=9;
										apiContext.Site = SiteCodeType.HongKong;
										break;
									case "India":
										SiteNumber=10;
										apiContext.Site = SiteCodeType.India;
										break;
									case "Ireland":
										SiteNumber=11;
										apiContext.Site = SiteCodeType.Ireland;
										break;
									case "Italy":
										SiteNumber=12;
										apiContext.Site = SiteCodeType.Italy;
										break;
									case "Malaysia":
										SiteNumber=13;
										apiContext.Site = SiteCodeType.Malaysia;
										break;
									case "Netherlands":
										SiteNumber=14;
										apiContext.Site = SiteCodeType.Netherlands;
										break;
									case "Philippines":
										SiteNumber=15;
										apiContext.Site = SiteCodeType.Philippines;
										break;
									case "Poland":
										SiteNumber=16;
										apiContext.Site = SiteCodeType.Poland;
										break;
									case "Singapore":
										SiteNumber=17;
										apiContext.Site = SiteCodeType.Singapore;
										break;
									case "Spain":
										SiteNumber=18;
										apiContext.Site = SiteCodeType.Spain;
										break;
									case "Sweden":
										SiteNumber=19;
										apiContext.Site = SiteCodeType.Sweden;
										break;
									case "Switzerland":
										SiteNumber=20;
										apiContext.Site = SiteCodeType.Switzerland;
										break;
									case "Taiwan":
										SiteNumber=21;
										apiContext.Site = SiteCodeType.Taiwan;
										break;
									case "United_Kingdom":
										SiteNumber=22;
										apiContext.Site = SiteCodeType.UK;
										break;
									case "United_States":
										SiteNumber=23;
										apiContext.Site = SiteCodeType.US;
										break;
								}
								// currsite is fixed at "USD" whatever site is chosen; converted
								// current prices are stored below only for items whose own
								// currency differs from it.
								string currsite="USD";

								// Specify the data in the API call
								GetSearchResultsCall apiCall = new GetSearchResultsCall(apiContext);
								apiCall.Version = "419";
								apiCall.Site = apiContext.Site;
								apiCall.EnableCompression = true;
                
								SearchFlagsCodeTypeCollection searchFlagsCodeTypeArray = new SearchFlagsCodeTypeCollection();
								searchFlagsCodeTypeArray.Add(SearchFlagsCodeType.DisplayPriceCurrencyCode);
								apiCall.SearchFlagsList = searchFlagsCodeTypeArray;

								DetailLevelCodeTypeCollection detailsCodeTypeArray = new DetailLevelCodeTypeCollection();
								detailsCodeTypeArray.Add(DetailLevelCodeType.ReturnAll);
								detailsCodeTypeArray.Add(DetailLevelCodeType.ItemReturnAttributes);
								
								apiCall.DetailLevelList = detailsCodeTypeArray;

								// Create a pagination object that gets the requested number of items per page
								PaginationType pagination = new PaginationType();
								// When iPageNum is 100 the page size is capped at 100, so a
								// tbPageNum of 250 gives 100 and 60 gives 60; otherwise the
								// spinner value is used as is. Only page 1 is requested, so each
								// site yields at most one page.
								if (iPageNum==100 && Convert.ToInt32(tbPageNum.Value)>100)
									pagination.EntriesPerPage = 100;
								else
									pagination.EntriesPerPage = Convert.ToInt32(tbPageNum.Value);
				
								pagination.EntriesPerPageSpecified=true;
								pagination.PageNumber = 1;
								pagination.PageNumberSpecified=true;
								apiCall.Pagination = pagination;

								//Set the AttributeSet and Per-Site AttributeIDs
								SearchRequestType sr = new SearchRequestType();
								// The request carries fixed attribute set and product finder IDs
								// plus five attribute IDs, each given its own ValTypeCollection
								// holding one value with ID -24 and literal "Any".
								sr.AttributeSetID = 1111;
								sr.ProductFinderID = 1122;
								sr.ProductFinderIDSpecified=true;
								//Set the SearchAttributes
								SearchAttributesType sat1 = new SearchAttributesType();
								SearchAttributesType sat2 = new SearchAttributesType();
								SearchAttributesType sat3 = new SearchAttributesType();
								SearchAttributesType sat4 = new SearchAttributesType();
								SearchAttributesType sat5 = new SearchAttributesType();
								//Set the SearchAttributes
								sat1.AttributeID = 25563;
								sat2.AttributeID = 2891;
								sat3.AttributeID = 25565;
								sat4.AttributeID = 26092;
								sat5.AttributeID = 10244;
								ValType val1 = new ValType();
								val1.ValueID = -24;
								val1.ValueIDSpecified=true;
								val1.ValueLiteral = "Any";
								ValTypeCollection valtype1 = new ValTypeCollection();
								valtype1.Add(val1);
								ValType val2 = new ValType();
								val2.ValueID = -24;
								val2.ValueIDSpecified=true;
								val2.ValueLiteral = "Any";
								ValTypeCollection valtype2 = new ValTypeCollection();
								valtype2.Add(val2);
								ValType val3 = new ValType();
								val3.ValueID = -24;
								val3.ValueIDSpecified=true;
								val3.ValueLiteral = "Any";
								ValTypeCollection valtype3 = new ValTypeCollection();
								valtype3.Add(val3);
								ValType val4 = new ValType();
								val4.ValueID = -24;
								val4.ValueIDSpecified=true;
								val4.ValueLiteral = "Any";
								ValTypeCollection valtype4 = new ValTypeCollection();
								valtype4.Add(val4);
								ValType val5 = new ValType();
								val5.ValueID = -24;
								val5.ValueIDSpecified=true;
								val5.ValueLiteral = "Any";
								ValTypeCollection valtype5 = new ValTypeCollection();
								valtype5.Add(val5);
								sat1.ValueList = valtype1;
								sat2.ValueList = valtype2;
								sat3.ValueList = valtype3;
								sat4.ValueList = valtype4;
								sat5.ValueList = valtype5;
								SearchAttributesType[] saat = {
																  sat1,
																  sat2,
																  sat3,
																  sat4,
																  sat5
															  };
								// The collection keeps the array order sat1 to sat5.
								sr.SearchAttributes = new SearchAttributesTypeCollection(saat);
								apiCall.SearchRequest = sr;
								///Get Data
								SearchResultItemTypeCollection searchResultItemTypeCollection=null;
	
								// Rebinds the grid to the same _Table object on every site pass.
								gridControl1.DataSource =_Table;

								if (_Table.Columns.Count==0)
								{
									DataColumn column;
									column = new DataColumn();
									column.DataType = System.Type.GetType("System.Int32");
									column.ColumnName = "SyteType";
									column.ReadOnly = true;
									_Table.Columns.Add(column);
							
									column = new DataColumn();
									column.DataType = System.Type.GetType("System.Int32");
									column.ColumnName = "ID";
									column.ReadOnly = true;
									// ID is unique and the primary key; irow only increases within
									// a search and Rows.Clear runs before the next one, so adding
									// rows does not collide on ID.
									column.Unique = true;
									_Table.Columns.Add(column);
						
									column = new DataColumn();
									column.DataType = System.Type.GetType("System.String");
									column.ColumnName="ItemID";
									column.ReadOnly=true;
									_Table.Columns.Add(column);

									column = new DataColumn();
									column.DataType = System.Type.GetType("System.String");
									column.ColumnName="Title";
									column.ReadOnly=true;
									_Table.Columns.Add(column);

									column = new DataColumn();
									column.DataType = System.Type.GetType("System.DateTime");
									column.ColumnName="StartTime";
									column.ReadOnly=true;
									_Table.Columns.Add(column);

									column = new DataColumn();
									column.DataType = System.Type.GetType("System.DateTime");
									column.ColumnName="EndTime";
									column.ReadOnly=true;
									_Table.Columns.Add(column);

									column = new DataColumn();
									column.DataType = System.Type.GetType("System.Decimal");
									column.ColumnName="BidCount";
									column.ReadOnly=true;
									_Table.Columns.Add(column);

									column = new DataColumn();
									column.DataType = System.Type.GetType("System.String");
									column.ColumnName="CurrencyID";
									column.ReadOnly=true;
									_Table.Columns.Add(column);

									column = new DataColumn();
									column.DataType = System.Type.GetType("System.Decimal");
									column.ColumnName="CurrencyValue";
									column.ReadOnly=true;
									_Table.Columns.Add(column);

									column = new DataColumn();
									column.DataType = System.Type.GetType("System.String");
									column.ColumnName="ConvertedCurrentPriceID";
									column.ReadOnly=true;
									_Table.Columns.Add(column);

									column = new DataColumn();
									column.DataType = System.Type.GetType("System.Decimal");
									column.ColumnName="ConvertedCurrentPriceValue";
									column.ReadOnly=true;
									_Table.Columns.Add(column);

									column = new DataColumn();
									column.DataType = System.Type.GetType("System.String");
									column.ColumnName="URL";
									column.ReadOnly=true;
									_Table.Columns.Add(column);

									column = new DataColumn();
									column.DataType = System.Type.GetType("System.String");
									column.ColumnName="BuyItNowID";
									column.ReadOnly=true;
									_Table.Columns.Add(column);

									column = new DataColumn();
									column.DataType = System.Type.GetType("System.Decimal");
									column.ColumnName="BuyItNowValue";
									column.ReadOnly=true;
									_Table.Columns.Add(column);

									column = new DataColumn();
									column.DataType = System.Type.GetType("System.String");
									column.ColumnName="ConvertedBuyItNowID";
									column.ReadOnly=true;
									_Table.Columns.Add(column);

									column = new DataColumn();
									column.DataType = System.Type.GetType("System.Decimal");
									column.ColumnName="ConvertedBuyItNowValue";
									column.ReadOnly=true;
									_Table.Columns.Add(column);
						
									// Make the ID column the primary key column.
									DataColumn[] PrimaryKeyColumns = new DataColumn[1];
									PrimaryKeyColumns[0] = _Table.Columns["ID"];
									_Table.PrimaryKey=PrimaryKeyColumns;
								}
								// Repaints both forms before the blocking network call, since the
								// UI thread does no painting while the call runs.
								this.Refresh();
								FP.Refresh();
								// Make the API call to GetSearchResults
								try
								{
									// The typed keyword goes to the call as it stands. resultCount
									// is the progress divisor; a count of zero means the loop body
									// never runs, so it is never divided by zero.
									searchResultItemTypeCollection=apiCall.GetSearchResults(tbFindString.Text);
									int resultCount=searchResultItemTypeCollection.Count;
									//Loading...
									
									foreach (SearchResultItemType item1 in searchResultItemTypeCollection)
									{
										// _DataRow is a form field that the CSV export reuses;
										// here each item gets a fresh detached row, and columns
										// whose source value is null stay DBNull.
										_DataRow = _Table.NewRow();
										_DataRow["SyteType"]=SiteNumber;
										_DataRow["ID"]=irow;
									
										if (item1.Item.ItemID!=null)
										{
											_DataRow["ItemID"]=item1.Item.ItemID;
										}

										if (item1.Item.Title!=null)
										{
											_DataRow["Title"]=item1.Item.Title;
										}

										if (item1.Item.ListingDetails!=null)
										{
											_DataRow["StartTime"]=item1.Item.ListingDetails.StartTime;
											_DataRow["EndTime"]=item1.Item.ListingDetails.EndTime;
										}
										if (item1.Item.SellingStatus!=null)
										{	
											_DataRow["BidCount"]=item1.Item.SellingStatus.BidCount;
										}
										// The current price and its currency are stored whenever
										// present. The converted current price is stored, and
										// moves MinValCurr and MaxValCurr, only when the item
										// currency is not "USD" and a converted price exists.
										if (item1.Item.SellingStatus!=null && item1.Item.SellingStatus.CurrentPrice!=null)
										{	
											_DataRow["CurrencyID"]=item1.Item.SellingStatus.CurrentPrice.currencyID.ToString();
											_DataRow["CurrencyValue"]=item1.Item.SellingStatus.CurrentPrice.Value.ToString();
											if (item1.Item.SellingStatus.CurrentPrice.currencyID.ToString()!=currsite)
											{
												if (item1.Item.SellingStatus.ConvertedCurrentPrice!=null)
												{	
													_DataRow["ConvertedCurrentPriceID"]=item1.Item.SellingStatus.ConvertedCurrentPrice.currencyID.ToString();
													_DataRow["ConvertedCurrentPriceValue"]=item1.Item.SellingStatus.ConvertedCurrentPrice.Value.ToString();
													if (MinValCurr>Convert.ToDouble(item1.Item.SellingStatus.ConvertedCurrentPrice.Value))
													{
														MinValCurr=Convert.ToDouble(item1.Item.SellingStatus.ConvertedCurrentPrice.Value);
													}
													if (Convert.ToDouble(item1.Item.SellingStatus.ConvertedCurrentPrice.Value)>MaxValCurr)
													{
														MaxValCurr=Convert.ToDouble(item1.Item.SellingStatus.ConvertedCurrentPrice.Value);
													}
												}
											}
										}


										// The converted Buy It Now price updates MinValCurrBy and
										// MaxValCurrBy whatever its currency; prices 12.5, 8 and
										// 30 leave the minimum at 8 and the maximum at 30.
										if (item1.Item.ListingDetails!=null && item1.Item.ListingDetails.ConvertedBuyItNowPrice!=null)
										{
											_DataRow["ConvertedBuyItNowID"]=item1.Item.ListingDetails.ConvertedBuyItNowPrice.currencyID.ToString();
											_DataRow["ConvertedBuyItNowValue"]=item1.Item.ListingDetails.ConvertedBuyItNowPrice.Value.ToString();

												if (MinValCurrBy>Convert.ToDouble(item1.Item.ListingDetails.ConvertedBuyItNowPrice.Value))
												{
													MinValCurrBy=Convert.ToDouble(item1.Item.ListingDetails.ConvertedBuyItNowPrice.Value);
												}
												if (Convert.ToDouble(item1.Item.ListingDetails.ConvertedBuyItNowPrice.Value)>MaxValCurrBy)
												{
													MaxValCurrBy=Convert.ToDouble(item1.Item.ListingDetails.ConvertedBuyItNowPrice.Value);
												}
										}
										// The item's own Buy It Now price feeds MinValByItNow and
										// MaxValByItNow, compared as plain numbers regardless of
										// currencyID.
										if (item1.Item.BuyItNowPrice!=null)
										{
											_DataRow["BuyItNowID"]=item1.Item.BuyItNowPrice.currencyID.ToString();
											_DataRow["BuyItNowValue"]=item1.Item.BuyItNowPrice.Value.ToString();
											if (MinValByItNow>Convert.ToDouble(item1.Item.BuyItNowPrice.Value))
											{
												MinValByItNow=Convert.ToDouble(item1.Item.BuyItNowPrice.Value);
											}
											if (Convert.ToDouble(item1.Item.BuyItNowPrice.Value)>MaxValByItNow)
											{
												MaxValByItNow=Convert.ToDouble(item1.Item.BuyItNowPrice.Value);
											}
										}
										if (item1.Item.ListingDetails!=null && item1.Item.ListingDetails.ViewItemURL!=null)
										{	
											// The stored URL is whatever SetRover returns for the
											// listing URL, site name and item ID.
											_DataRow["URL"]=SetRover(item1.Item.ListingDetails.ViewItemURL, siteName, item1.Item.ItemID);
										}
										_Table.Rows.Add(_DataRow);
										irow++;
										// Integer math: loaded is rows divided by kolF, then
										// percent is loaded*100/resultCount. With kolF 2 and 50
										// results per site, the first site ends at 50/2=25, giving
										// 50 %, and the second at 100/2=50, giving 100 %.
										int loaded = _Table.Rows.Count / kolF;
										int percent = loaded * 100 / resultCount;
										FP.label1.Text="Binding Grid...";
										FP.label2.Text=percent.ToString()+" %";
										FP.Refresh();
									}
								
									
								}
								catch(ApiException apiexception)
								{
									// Every catch closes the progress form and returns, so the
									// remaining sites and WriteToMySql are skipped.
									FP.Close();
									MessageBox.Show(apiexception.Message);
									return;
								}
								catch(SdkException sdkexception)
								{
									FP.Close();
									MessageBox.Show(sdkexception.Message);
									return;
								}
								catch(Exception exception)
								{
									FP.Close();
									MessageBox.Show(exception.Message);
									return;
								}
				
								// This break leaves the foreach, not just the block, after the
								// first site when several are checked and iPageNum is 100.
								// countkol equals 1 only on the first pass, which matches kolF
								// being set to 1 above.
								if (checkedListBox1.CheckedItems.Count>1 && iPageNum==100 && countkol==1)
								{
									break;
								}
								countkol++;
							}
						}
					}
					// Also reached when the dialog answer was not OK; in that case FP was never
					// shown, the table has just been cleared, and WriteToMySql still receives the
					// keyword.
					FP.Close();
					WriteToMySql(tbFindString.Text);
				}
				else
				{
					MessageBox.Show("Status : Offline !");
				}
			}
		}

		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			DialogResult result=MessageBox.Show("Exit application?", "Exit", MessageBoxButtons.YesNo);
			if (result==DialogResult.Yes)
			{
				// The layout is saved through frmMain_SaveLay(2) only on Yes, before the
				// application exits.
				frmMain_SaveLay(2);
				Application.Exit();
			}
		}

		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			// Default name choice: lastSearch 0, or an empty box for the active search, falls back
			// to the product name, and lastSearch 2 uses TxtQuery. Any other lastSearch value
			// leaves sfile empty, so nothing is written.
			string sfile="";
			if (lastSearch==0)
			{	
				sfile =ShowSaveFileDialog("CSV Document", "csv|*.csv", Application.ProductName);
			}
			if (lastSearch==1 && this.tbFindString.Text.Length>0)
			{
				sfile =ShowSaveFileDialog("CSV Document", "csv|*.csv", this.tbFindString.Text);
			}
			if (lastSearch==1 && this.tbFindString.Text.Length==0)
			{
				sfile =ShowSaveFileDialog("CSV Document", "csv|*.csv", Application.ProductName);
			}
			if (lastSearch==2 && this.TxtQuery.Text.Length>0)
			{
				sfile =ShowSaveFileDialog("CSV Document", "csv|*.csv", this.TxtQuery.Text);
			}
			if (lastSearch==2 && this.TxtQuery.Text.Length==0)
			{
				sfile =ShowSaveFileDialog("CSV Document", "csv|*.csv", Application.ProductName);
			}
			
			if(sfile!="")
			{
				// Overwrites the chosen file (append false) using the system default encoding.
				StreamWriter sw=new StreamWriter(sfile, false, System.Text.Encoding.Default);
				string line;
				string delim=";";
				int columnCount=_Table.Columns.Count;
				// Writes one line per row, with column values in column order joined by ";". There
				// is no header and no quoting; each value is written as its text, and DBNull gives
				// an empty field.
				for (int i=0; i<_Table.Rows.Count; i++)
				{
					_DataRow = _Table.Rows[i];
					line="";
					for(int j=0; j<columnCount; j++)
					{
						line=line+_DataRow[j];
						if (j<columnCount-1)
						{
							line=line+delim;
						}
					}
					sw.WriteLine(line);
				}   
				sw.Flush(); 
				sw.Close();
			}
		}

		private void menuItem7_Click(object sender, System.EventArgs e)
		{
			frmAbout frm=new frmAbout();
			DialogResult FormResult=frm.ShowDialog();
			if (FormResult==DialogResult.OK)
			{
				frm.Close();
			}
		}

		private void menuItem9_Click(object sender, System.EventArgs e)
		{
			// The register form opens only when CompareIdAndKey returns false; otherwise the user
			// is told registration is already done.
			Identificator.PersonalID PID = new Identificator.PersonalID();
			if (PID.CompareIdAndKey()== false)
			{
				frmRegister frm=new frmRegister();
				DialogResult FormResult=frm.ShowDialog();
				if (FormResult==DialogResult.OK)
				{
					frm.Close();
				}
			}
			else
			{
				MessageBox.Show("Already registered !");
			}
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			FindF();
		}

		private void menuItem6_Click_1(object sender, System.EventArgs e)
		{
			string sfile="";
			if (lastSearch==0)
			{	
				sfile =ShowSaveFileDialog("Microsoft Excel Document", "Microsoft Excel|*.xls", Application.ProductName);
			}
			if (lastSearch==1 && this.tbFindString.Text.Length>0)
			{
				sfile =ShowSaveFileDialog("Microsoft Excel Document", "Microsoft Excel|*.xls", this.tbFindString.Text);
			}
			if (lastSearch==1 && this.tbFindString.Text.Length==0)
			{
				sfile =ShowSaveFileDialog("Microsoft Excel Document", "Microsoft Excel|*.xls", Application.ProductName);
			}
			if (lastSearch==2 && this.TxtQuery.Text.Length>0)
			{
				sfile =ShowSaveFileDialog("Microsoft Excel Document", "Microsoft Excel|*.xls", this.TxtQuery.Text);
			}
			if (lastSearch==2 && this.TxtQuery.Text.Length==0)
			{
				sfile =ShowSaveFileDialog("Microsoft Excel Document", "Microsoft Excel|*.xls", Application.ProductName);
			}
			if(sfile!="")
			{
				// Writes the grid view's content through the XLS provider, then offers to open the
				// file.
				ExportTo(new DevExpress.XtraExport.ExportXlsProvider(sfile));
				OpenFile(sfile);
				
			}
		}

		private void OpenFile(string fileName)
		{
			// Launching the file name with the "Open" verb lets the shell choose the associated
			// program; any exception, such as a missing association, shows the error box instead.
			if(MessageBox.Show("Do you want to open this file?", "Export To...", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) 
			{
				try 
				{
					System.Diagnostics.Process proc = new System.Diagnostics.Process();
					proc.StartInfo.FileName = fileName;
					proc.StartInfo.Verb = "Open";
					proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
					proc.Start();
				} 
				catch 
				{
					MessageBox.Show(this, "Cannot find an application on your system suitable for openning the file with exported data.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			} 
		}

		private void ExportTo(IExportProvider provider) 
		{
			// The current cursor is kept so it can be restored, and the form-level progress dialog
			// dlg is reset to 0 before export.
			Cursor currCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			dlg.Show();
			dlg.progressBar1.Value=0;

			BaseExportLink link = ProductView.CreateExportLink(provider);
			 
			(link as GridViewExportLink).ExpandAll = false;
			// A new link is created on each call, so the progress handler is attached once per
			// export.
			link.Progress += new ProgressEventHandler(Export_Progress);
			link.ExportTo(true); 
			dlg.Hide();
			Cursor.Current = currCursor;
		}

		private string ShowSaveFileDialog(string title, string filter, string name) 
		{
			SaveFileDialog dlg = new SaveFileDialog();
			// n is the index after the last dot. With no dot it is -1+1 = 0 and the name is kept;
			// a keyword "ipod 4.5" gives n 7 and a default name of "5". Returning "" on cancel is
			// what every caller checks before writing.
			int n = name.LastIndexOf(".")+1;
			if (n > 0) 
				name = name.Substring(n, name.Length - n);
			dlg.Title = "Export To " + title;
			dlg.FileName = name;
			dlg.Filter = filter;
			if(dlg.ShowDialog() == DialogResult.OK) 
				return dlg.FileName;
			return "";
		}

		private void Export_Progress(object sender, DevExpress.XtraGrid.Export.ProgressEventArgs e) 
		{
			// Only cell-phase events move the bar; Update repaints the form synchronously because
			// the export runs on the UI thread.
			if(e.Phase == DevExpress.XtraGrid.Export.ExportPhase.Cell) 
			{
				dlg.progressBar1.Value = e.Position;
				Update();
			}
		}

		private void menuItem12_Click(object sender, System.EventArgs e)
		{
			// Uses the same default-name rules as the CSV and Excel handlers.
			string sfile="";
			if (lastSearch==0)
			{	
				sfile =ShowSaveFileDialog("Text Document", "Text Files|*.txt", Application.ProductName);
			}
			if (lastSearch==1 && this.tbFindString.Text.Length>0)
			{
				sfile =ShowSaveFileDialog("Text Document", "Text Files|*.txt", this.tbFindString.Text);
			}
			if (lastSearch==1 && this.tbFindString.Text.Length==0)
			{
				sfile =ShowSaveFileDialog("Text Document", "Text Files|*.txt", Application.ProductName);
			}
			if (lastSearch==2 && this.TxtQuery.Text.Length>0)
			{
				sfile =ShowSaveFileDialog("Text Document", "Text Files|*.txt", this.TxtQuery.Text);
			}
			if (lastSearch==2 && this.TxtQuery.Text.Length==0)
			{
				sfile =ShowSaveFileDialog("Text Document", "Text Files|*.txt", Application.ProductName);
			}
			if(sfile!="")
			{
				ExportTo(new DevExpress.XtraExport.ExportTxtProvider(sfile));
				OpenFile(sfile);
			}
		}



		private void CreateLotLink(string fileName)
		{
			string line;
			string url, link;
			char quote='"';


			// Output goes to a ".new" file beside the original, which is replaced only after every
			// line has been copied.
			StreamWriter sw1=File.CreateText(fileName+".new");
			try
			{
				using(StreamReader sr=File.OpenText(fileName))
				{
					while((line=sr.ReadLine())!=null)
					{
						int pos=line.LastIndexOf("http://");
						if (pos>0)
						{
							url=line.Substring(pos,line.Length-pos-5);
							object[] parts= new object[9]{"<a href=",quote, url,quote,
														" target=",quote,"_blank",quote,">Link</a></td>"};
							link=String.Concat(parts);
							// Replace swaps every occurrence of that URL text in the line, not
							// just the last.
							line=line.Replace(url, link);

						}
						sw1.WriteLine(line);
					}
					
					sr.Close();
					sw1.Close();
					// The original is deleted before the move, so for a moment no file has the
					// original name.
					File.Delete(fileName);
					File.Move(fileName+".new", fileName);
				}
			}
			catch(Exception e)
			{
				// On any exception the writer is closed and the ".new" file is left on disk; if
				// the error came before Delete, the original file is unchanged.
				sw1.Close();
				MessageBox.Show(e.Message);
			}
		}


	}
}
