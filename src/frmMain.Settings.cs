/*
 * Runs the main form's startup, settings and several grid actions. On load it compares a
 * downloaded encrypted XML settings file with a local copy and keeps the newer one. It then checks
 * the application version against data.ini and may launch setup.exe. After that it reads
 * connection values, restores the grid layout, builds the status bar and fills the lookup and
 * category lists, based on online state and a licence check. ReadVersionRover and ReadRover read
 * decrypted attributes from XML files beside the executable, and SetRover builds a rover link from
 * them. Other handlers export the grid to HTML, open the current row's URL, save the layout on
 * close and highlight minimum and maximum prices.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraGrid;   
using DevExpress.XtraExport;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Security.Cryptography;
using System.Threading;
using System.Net;
using Microsoft.Win32;
using System.Diagnostics;

namespace AuctionLowPriceGrabber
{
	public partial class frmMain : System.Windows.Forms.Form
	{
        /// <summary>
        /// Flag bits filled in by InternetGetConnectedState. TestInternetStatus tests only
        /// INTERNET_CONNECTION_OFFLINE.
        /// </summary>
        [Flags]
        enum ConnectionState : int
        {
           INTERNET_CONNECTION_MODEM = 0x1,
           INTERNET_CONNECTION_LAN = 0x2,
           INTERNET_CONNECTION_PROXY = 0x4,
           INTERNET_CONNECTION_OFFLINE = 0x20,
           INTERNET_CONNECTION_CONFIGURED = 0x40
        }   

		/// <summary>
		/// Exports the grid to HTML. Before the export, the URL column is shown at index 15 if it
		/// was hidden and widened to 1500, so the page carries it at full width. Both settings are
		/// put back afterwards. The suggested file name follows lastSearch: 1 uses tbFindString and
		/// 2 uses TxtQuery, falling back to the product name when that box is empty. A lastSearch
		/// of 0 also uses the product name. Any other lastSearch leaves fileName empty, so nothing
		/// is exported.
		/// </summary>
		private void menuItem13_Click(object sender, System.EventArgs e)
		{
			DevExpress.XtraGrid.Columns.GridColumn thisColumn;
			DevExpress.XtraGrid.Views.Base.ColumnView cv = (DevExpress.XtraGrid.Views.Base.ColumnView)gridControl1.MainView;
			thisColumn = cv.Columns.ColumnByName("URL");
			bool urlHidden=false;
			if(thisColumn.VisibleIndex==-1)
			{
				thisColumn.VisibleIndex=15;
				urlHidden=true;
			}
			// Keeps the current width so it can be restored once the export is done.
			int width=thisColumn.Width;
			thisColumn.Width=1500;
			string fileName="";

			if(lastSearch==0)
			{
				fileName=this.ShowSaveFileDialog("HTML Document","HTML Documents|*.html",System.Windows.Forms.Application.ProductName);
			}
			if(lastSearch==1 && tbFindString.Text.Length>0)
			{
				fileName=this.ShowSaveFileDialog("HTML Document","HTML Documents|*.html",tbFindString.Text);
			}
			if(lastSearch==1 && tbFindString.Text.Length==0)
			{
				fileName=this.ShowSaveFileDialog("HTML Document","HTML Documents|*.html",System.Windows.Forms.Application.ProductName);
			}
			if(lastSearch==2 && TxtQuery.Text.Length>0)
			{
				fileName=this.ShowSaveFileDialog("HTML Document","HTML Documents|*.html",TxtQuery.Text);
			}
			if(lastSearch==2 && TxtQuery.Text.Length==0)
			{
				fileName=this.ShowSaveFileDialog("HTML Document","HTML Documents|*.html",System.Windows.Forms.Application.ProductName);
			}
			// An empty name means no branch matched or ShowSaveFileDialog returned empty, and then
			// the export, CreateLotLink and opening the file are all skipped.
			if(fileName!="")
			{
				this.ExportTo(new ExportHtmlProvider(fileName));
				CreateLotLink(fileName);
			}
			// The column is restored before the file is opened, and it is restored even when no
			// export happened.
			if(urlHidden==true)
			{
				thisColumn.VisibleIndex=-1;
			}
			thisColumn.Width=width;
			if(fileName!="")
			{
				this.OpenFile(fileName);
			}
		}

		/// <summary>
		/// panelInet has a fixed width of 100 and shows connection status, and panelUpd springs to
		/// fill the remaining width. frmMain_Load calls this once. A second call would add the same
		/// panels again.
		/// </summary>
		private void CreateMyStatusBar()
		{	//Initialize status bar panels
			this.panelInet.BorderStyle= StatusBarPanelBorderStyle.Sunken;
			this.panelInet.Text="Ready...";
			this.panelInet.Width=100;

			this.panelUpd.BorderStyle=StatusBarPanelBorderStyle.Sunken;
			this.panelUpd.Text="";
			this.panelUpd.AutoSize=StatusBarPanelAutoSize.Spring;

			//When the Panels property = true,
			//the status bar displays panels instead of text.  
			this.statusBar1.ShowPanels=true; 
			this.statusBar1.Panels.Add(this.panelInet);
			this.statusBar1.Panels.Add(this.panelUpd);
			//Add the StatusBar to the Form's Controls collection.
			this.Controls.Add(this.statusBar1);
		}

		/// <summary>
		/// Returns false when the call fails or its flags contain the offline bit. For example,
		/// flags 0x22 (LAN plus offline) give false and 0x02 gives true.
		/// </summary>
		private static bool TestInternetStatus()
		{
			ConnectionState flag=0;

			if(!InternetGetConnectedState(ref flag, 0) || (ConnectionState.INTERNET_CONNECTION_OFFLINE & flag) != 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Success is judged by whether fileName exists after the download. The name is relative to
		/// the current directory. Only WebException is turned into false, and other exceptions
		/// propagate. The client is disposed in finally on every path.
		/// </summary>
		public bool DownloadHTTPFile(string address, string fileName)
		{
			WebClient objClient=new WebClient();
			try
			{
				objClient.DownloadFile(address, fileName);
				if(File.Exists(fileName))
				{
					return true;
				}
				return false;
			}
			catch (WebException)
			{
				return false;
			}
			finally
			{
				objClient.Dispose();
			}
		}
        
		private void frmMain_Load(object sender, System.EventArgs e)
		{
            // Later File.Exists, Copy and Delete calls use bare names, so the current directory
            // must be the executable's folder first.
            System.IO.Directory.SetCurrentDirectory(System.IO.Path.GetDirectoryName(Application.ExecutablePath));
            // Everything below runs only when the download succeeded or a local set_ro.xml already
            // exists. Otherwise the form loads without settings, status bar or lists.
            if (DownloadHTTPFile("http://www.vendor-site.example/set_r.xml", "set_r.xml") || File.Exists("set_ro.xml"))
            {
                // Makes sure both copies exist, so each one can be read for its VersionSet value.
                if (!File.Exists("set_r.xml") && File.Exists("set_ro.xml"))
                {
                    System.IO.File.Copy("set_ro.xml", "set_r.xml");
                }
                if (!File.Exists("set_ro.xml") && File.Exists("set_r.xml"))
                {
                    System.IO.File.Copy("set_r.xml", "set_ro.xml");
                }

                string strVerInet = this.ReadVersionRover("VersionSet", "set_r.xml");
                string strVerLoc = this.ReadVersionRover("VersionSet", "set_ro.xml");

                long vi = System.Convert.ToInt64(strVerInet);
                long vl = System.Convert.ToInt64(strVerLoc);

                // The downloaded set replaces the local one only when its version is strictly
                // higher, for example 12 over 11. From here on every read uses set_ro.xml.
                if (vi > vl)
                {
                    System.IO.File.Delete("set_ro.xml");
                    System.IO.File.Copy("set_r.xml", "set_ro.xml");
                }



                string apv1 = this.ReadVersionRover("VersionApplication", "set_ro.xml");
                string apv;
                decimal dAV = 0;
                // Version strings may contain either '.' or ','. Both are rewritten to the current
                // culture's separator before Convert.ToDecimal. For example, "1.5" becomes "1,5"
                // under a comma culture. An empty string stays at 0.
                string DecSep = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                if (DecSep == ",")
                {
                    apv1 = apv1.Replace(".", ",");
                }
                if (DecSep == ".")
                {
                    apv1 = apv1.Replace(",", ".");
                }
                decimal aVi = 0;
                if (apv1 != "")
                {
                    aVi = System.Convert.ToDecimal(apv1);
                }
                string dataIniPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\" + "data.ini";
                if (File.Exists(dataIniPath))
                {
                    MyIni.IniFile dataIni = new MyIni.IniFile(dataIniPath);
                    apv = dataIni.IniReadValue("Info", "VersionApplication").Trim();
                    if (DecSep == ",")
                    {
                        apv = apv.Replace(".", ",");
                    }
                    if (DecSep == ".")
                    {
                        apv = apv.Replace(",", ".");
                    }
                    if (apv != "")
                    {
                        dAV = System.Convert.ToDecimal(apv);
                    }
                    else
                    {
                        dAV = 0;
                    }
                    // An update is offered only when the settings file's version is higher than
                    // data.ini's. If the user accepts, FrmLoadFromHttp returns OK and setup.exe
                    // exists, data.ini first records the new version, then setup.exe is started
                    // and the application exits.
                    if (aVi > dAV)
                    {
                        if (MessageBox.Show("New version " + apv1 + " of Auction Low Price Grabber available for download from site. Do you want to download and setup it now?", "Download", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            FrmLoadFromHttp fr = new FrmLoadFromHttp();

                            if (fr.ShowDialog() == DialogResult.OK)
                            {
                                FileInfo setup = new FileInfo("setup.exe");
                                if (setup.Exists)
                                {
                                    dataIni.IniWriteValue("Info", "VersionApplication", apv1);
                                    System.Diagnostics.Process.Start("setup.exe");
                                    System.Windows.Forms.Application.Exit();
                                }
                            }
                        }
                    }
                }

                // These fields receive values that ReadVersionRover has already decrypted.
                // SetRover reloads the same fields when it has to fetch the file itself.
                this.idp = this.ReadVersionRover("PID", "set_ro.xml");
                this.dbn = this.ReadVersionRover("DatabaseName", "set_ro.xml");
                this.sip = this.ReadVersionRover("ServerIP", "set_ro.xml");
                this.uid = this.ReadVersionRover("UserId", "set_ro.xml");
                this.pu = this.ReadVersionRover("PasswordUser", "set_ro.xml");
                this.sp = this.ReadVersionRover("ServerPort", "set_ro.xml");
                // Mode 2 restores the grid from PriceLay.xml, the file that frmMain_Closing writes
                // with the same mode.
                this.frmMain_RestoreLay(2);


                CreateMyStatusBar();
                // This result chooses the category source below and sets the status text. OpenLot
                // checks connectivity again on its own.
                this.online = TestInternetStatus();
                if (online)
                {
                    this.panelInet.Text = "Status : Online";
                }
                else
                {
                    this.panelInet.Text = "Status : Offline";
                }


                string updateCategories;

                // data.ini is opened again here. If it is missing, an error is shown and the
                // application exits.
                if (File.Exists(dataIniPath))
                {
                    MyIni.IniFile dataIni = new MyIni.IniFile(dataIniPath);
                    updateCategories = dataIni.IniReadValue("Info", "Update_Categories").Trim();
                    Identificator.PersonalID pid = new Identificator.PersonalID();

                    this.AddItemsCurrencyLocation(this.comboBoxEdit3);
                    this.AddItemsSeller(this.comboBoxEdit4);
                    this.AddCountryMain();
                    // _TableC gets ID and Category columns and a first row of "-100"/"Any" before
                    // any categories are filled in.
                    this._TableC.Columns.Add("ID", typeof(string));
                    this._TableC.Columns.Add("Category", typeof(string));
                    this._DataRowC = this._TableC.NewRow();
                    this._DataRowC["ID"] = "-100";
                    this._DataRowC["Category"] = "Any";
                    this._TableC.Rows.Add(this._DataRowC);

                    // A value of "1" checks menuItem17 and, when online, loads categories through
                    // AddItemsCategories. A value of "2" unchecks it and loads them from XML.
                    // Offline always uses FillCategoriesFromXML. Any other value leaves the menu
                    // as it is and, when online, loads no categories.
                    if (updateCategories == "1")
                    {
                        this.menuItem17.Checked = true;
                    }
                    if (updateCategories == "2")
                    {
                        this.menuItem17.Checked = false;
                    }
                    if (online)
                    {
                        if (updateCategories == "1") //and internet
                        {
                            this.AddItemsCategories();
                        }
                        if (updateCategories == "2") //and internet
                        {
                            this.FillCategoriesFromXML();
                        }
                    }
                    if (online == false)
                    {
                        this.FillCategoriesFromXML();
                    }
                    // If the ID and key do not match, menuItem14 is disabled, iPageNum is set to
                    // 100 and both page trackbars are capped at 100. A matching key sets iPageNum
                    // to 0 and allows up to 400.
                    if (pid.CompareIdAndKey() == false)
                    {
                        this.menuItem14.Enabled = false;
                        this.iPageNum = 100;
                        this.tbPageNum.Minimum = 10;
                        this.tbPageNum.Maximum = 100;
                        this.tbPageNum1.Minimum = 10;
                        this.tbPageNum1.Maximum = 100;
                    }
                    else
                    {
                        this.iPageNum = 0;
                        this.tbPageNum.Minimum = 10;
                        this.tbPageNum.Maximum = 400;
                        this.tbPageNum1.Minimum = 10;
                        this.tbPageNum1.Maximum = 400;
                        this.menuItem14.Enabled = true;
                    }
                }
                else
                {
                    MessageBox.Show("Error in data.ini !");
                    Application.Exit();
                }
            }
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			this.OpenLot();
		}

        /// <summary>
        /// Each call builds a fresh cipher from sKey and returns a base64 string. Burn then clears
        /// that object's key bytes.
        /// </summary>
        public string Crypt(string sKey, string sStr)
        {
            Blowfish_NET.BlowfishSimple objCrypt = new Blowfish_NET.BlowfishSimple(sKey);
            string sEncryp = objCrypt.Encrypt(sStr);
            objCrypt.Burn();
            return sEncryp;
        }

        /// <summary>
        /// A null or empty sEnc returns "". This is how missing attributes in the readers below
        /// become empty strings.
        /// </summary>
        public string DeCrypt(string sKey, string sEnc)
        {
            Blowfish_NET.BlowfishSimple objCrypt = new Blowfish_NET.BlowfishSimple(sKey);
            string sUnCrypt = objCrypt.Decrypt(sEnc);
            objCrypt.Burn();
            return sUnCrypt;
        }

		/// <summary>
		/// Opens fn in the executable's folder, not the current directory. At each node named val
		/// it takes the ID attribute, and it decrypts the result with settingsKey at the end. A
		/// missing element or attribute gives "". A read error is shown in a message box, and
		/// whatever was read before the error is still decrypted and returned.
		/// </summary>
		private string ReadVersionRover(string val, string fn)
		{
			XmlTextReader reader = null;
			string res="";
			try
			{
				string filepath = System.IO.Path.GetDirectoryName(Application.ExecutablePath)+"\\";
				reader = new XmlTextReader (filepath+fn);
				// Setting XmlResolver to null stops the reader from resolving external DTDs or
				// entities.
				reader.XmlResolver=null;
				reader.WhitespaceHandling=WhitespaceHandling.None;

				while (reader.Read())
				{
					if (reader.Name == val)
					{
						res=reader.GetAttribute("ID");
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error : "+ex.Message);
			}
			finally
			{	
				if (reader != null)
					reader.Close();
			}		
			return DeCrypt(this.settingsKey,res);
		}

		/// <summary>
		/// Reads only set_ro.xml and looks at each node named site. PlacementID is decrypted with
		/// settingsKey and AID with aidKey. Any other attribute name returns "".
		/// </summary>
		private string ReadRover(string site, string attribute)
		{
			XmlTextReader reader = null;
			string sres="";
			try
			{
				string filepath = System.IO.Path.GetDirectoryName(Application.ExecutablePath)+"\\";
				reader = new XmlTextReader (filepath+"set_ro.xml");
				reader.XmlResolver=null;
				reader.WhitespaceHandling=WhitespaceHandling.None;

				while (reader.Read())
				{
					if (reader.Name == site)
					{
						if(attribute=="PlacementID")
						{
							sres=this.DeCrypt(this.settingsKey,reader.GetAttribute("PlacementID"));
						}
						if(attribute=="AID")
						{
							sres=this.DeCrypt(this.aidKey,reader.GetAttribute("AID"));
						}
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error : "+ex.Message);
			}
			finally
			{	
				if (reader != null)
					reader.Close();
			}		
			return sres;
		}
		/// <summary>
		/// Builds the link for itemId. If set_ro.xml is missing, it downloads the file, renames it
		/// and reloads the connection fields. If that download fails, it shows an error and returns
		/// "". A url that starts with the literal prefix in the check uses that entry's IDs in
		/// place of site's. For example, placement P, AID C, idp T and item 42 give the path
		/// /rover/1/P/1 with campid=C, toolid=T, and ext and item both 42. Without a placement ID
		/// the url is returned unchanged. The result is also shown in textBox2.
		/// </summary>
		private string SetRover(string url,string site, string itemId )
		{
			string placementId="";
			string campaignId="";
			if(!File.Exists("set_ro.xml"))
			{
				bool b=this.DownloadHTTPFile("http://www.vendor-site.example/set_r.xml", "set_r.xml");
				if(b)
				{
					System.IO.File.Move("set_r.xml","set_ro.xml");
					this.idp = this.ReadVersionRover("PID","set_ro.xml");
					this.dbn = this.ReadVersionRover("DatabaseName","set_ro.xml");
					this.sip = this.ReadVersionRover("ServerIP","set_ro.xml");
					this.uid = this.ReadVersionRover("UserId","set_ro.xml");
					this.pu = this.ReadVersionRover("PasswordUser","set_ro.xml");
					this.sp = this.ReadVersionRover("ServerPort","set_ro.xml");
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Error ! file set_ro.xml not found ! ");
					return "" ;
				}
			}
			placementId=this.ReadRover(site,"PlacementID");
			campaignId=this.ReadRover(site,"AID");
			if(url.StartsWith("eBay.com"))
			{
				placementId=this.ReadRover("eBay.com","PlacementID");
				campaignId=this.ReadRover("eBay.com","AID");
			}
			string res="";
			if(placementId.Length>0)
			{
				res="http://rover.ebay.com/rover/1/"+placementId+"/1?type=2&campid="+campaignId+"&toolid="+this.idp+"&customid=&ext="+itemId+"&item="+itemId;
			}
			if(placementId.Length==0)
			{
				res=url;
			}
			
			this.textBox2.Text=res;
			return res;
		}
		/// <summary>
		/// Connectivity is checked again on every call, and when offline only a message is shown.
		/// With rows present, it takes the current row from the binding manager for the grid's
		/// source and member. Prefixing "" turns a DBNull URL into an empty string before
		/// RunBrowser is called.
		/// </summary>
		private void OpenLot()
		{
			this.online=TestInternetStatus();
			DataRowView rowView;
			if(!this.online)
			{
				System.Windows.Forms.MessageBox.Show("Status : Offline !");
				return;
			}
			if(this._Table.Rows.Count>0)
			{
			BindingManagerBase p =this.BindingContext[gridControl1.DataSource,gridControl1.DataMember];
			rowView=(DataRowView) p.Current;
			string url=""+rowView.Row["URL"];	
			this.RunBrowser(url);
			}
		}

		/// <summary>
		/// The layout is saved only when the user confirms the exit. Answering No cancels the
		/// close.
		/// </summary>
		private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(MessageBox.Show("Exit application?", "Exit", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				this.frmMain_SaveLay(2);
				e.Cancel=false;
			}
			else
			{
				e.Cancel=true;
			}
		}
		/// <summary>
		/// sl 1 writes to a Software subkey in the registry and sl 2 writes PriceLay.xml beside the
		/// executable. Any other value does nothing. frmMain_RestoreLay mirrors these modes.
		/// </summary>
		private void frmMain_SaveLay(int sl)
		{
			if(sl==1)
			{
				string strRoot= "Software\\dravinia";
				this.gridView1.SaveLayoutToRegistry(strRoot);
			}
			if(sl==2)
			{
				string filepath = System.IO.Path.GetDirectoryName(Application.ExecutablePath)+"\\";
				string fn="PriceLay.xml";
				this.gridView1.SaveLayoutToXml(filepath+fn);
			}
		}
		private void frmMain_RestoreLay(int sl)
		{
			if(sl==1)
			{
				string strRoot= "Software\\dravinia";
				this.gridView1.RestoreLayoutFromRegistry(strRoot);
			}
			if(sl==2)
			{
				string filepath = System.IO.Path.GetDirectoryName(Application.ExecutablePath)+"\\";
				string fn="PriceLay.xml";
				this.gridView1.RestoreLayoutFromXml(filepath+fn);
			}
		}

		private void menuItem11_Click(object sender, System.EventArgs e)
		{
			this.RunBrowser("http://www.vendor-site.example/");
		}

		/// <summary>
		/// Three price columns are each compared against their own min and max fields, using exact
		/// double equality. A match draws a light blue ellipse for the minimum or a light green one
		/// for the maximum. Green wins when a value equals both, because it is assigned later. The
		/// text is then drawn in bounds narrowed by 12 pixels, and Handled stops the default
		/// drawing. DBNull cells, non-matching values and other columns draw normally.
		/// </summary>
		private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
			System.Drawing.Rectangle curbounds = e.Bounds;
			if (e.Column.FieldName == "ConvertedCurrentPriceValue")
			{
				System.Drawing.Brush sBrush = System.Drawing.Brushes.LightGray;
				if (e.CellValue != System.DBNull.Value)
				{
					if (Convert.ToDouble(e.CellValue) == this.MinValCurr)
					{
						sBrush =System.Drawing.Brushes.LightBlue;
					}
					if (Convert.ToDouble(e.CellValue) == this.MaxValCurr)
					{
						sBrush =System.Drawing.Brushes.LightGreen;
					}
					if (Convert.ToDouble(e.CellValue) == this.MinValCurr || Convert.ToDouble(e.CellValue) == this.MaxValCurr)
					{
						e.Graphics.FillEllipse(sBrush, curbounds);
						curbounds.Width-=12;
						e.Style.DrawString(e.Graphics,e.DisplayText, curbounds);
						e.Handled = true;
					}

				}
			}
			if (e.Column.FieldName == "ConvertedBuyItNowValue")
			{
				System.Drawing.Brush sBrush = System.Drawing.Brushes.LightGray;
				if (e.CellValue != System.DBNull.Value)
				{
					if (Convert.ToDouble(e.CellValue) == this.MinValCurrBy)
					{
						sBrush =System.Drawing.Brushes.LightBlue;
					}
					if (Convert.ToDouble(e.CellValue) == this.MaxValCurrBy)
					{
						sBrush =System.Drawing.Brushes.LightGreen;
					}
					if (Convert.ToDouble(e.CellValue) == this.MinValCurrBy || Convert.ToDouble(e.CellValue) == this.MaxValCurrBy)
					{
						e.Graphics.FillEllipse(sBrush, curbounds);
						curbounds.Width-=12;
						e.Style.DrawString(e.Graphics,e.DisplayText, curbounds);
						e.Handled = true;
					}

				}
			}
			if (e.Column.FieldName == "BuyItNowValue")
			{
				System.Drawing.Brush sBrush = System.Drawing.Brushes.LightGray;
				if (e.CellValue != System.DBNull.Value)
				{
					if (Convert.ToDouble(e.CellValue) == this.MinValByItNow)
					{
						sBrush =System.Drawing.Brushes.LightBlue;
					}
					if (Convert.ToDouble(e.CellValue) == this.MaxValByItNow)
					{
						sBrush =System.Drawing.Brushes.LightGreen;
					}
					if (Convert.ToDouble(e.CellValue) == this.MinValByItNow || Convert.ToDouble(e.CellValue) == this.MaxValByItNow)
					{
						e.Graphics.FillEllipse(sBrush, curbounds);
						curbounds.Width-=12;
						e.Style.DrawString(e.Graphics,e.DisplayText, curbounds);
						e.Handled = true;
					}
				}
			}
		}
	}
}
