/*
 * Searches the checked country sites for listings that match the keyword and loads them into one
 * DataTable, which is bound to the grid. FindA first requires at least one checked site and a
 * non-blank query, and needs the online flag set. For each site it builds a fresh ApiContext and
 * GetSearchResultsCall from the form's filter controls, fetches a single page of results and adds
 * one row per listing. While adding rows it updates form-level minimum and maximum price fields
 * and a modeless progress dialog. After the site loop it closes the dialog and passes the query
 * text to WriteToMySql.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using eBay.Service.Call;
using eBay.Service.Core.Soap;
using eBay.Service.Core.Sdk;
using eBay.Service.Util;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

using System.Configuration;

using MySql.Data;
using MySql.Data.MySqlClient;

namespace AuctionLowPriceGrabber
{
    public partial class frmMain : Form
    {

        /// <summary>
        /// Reads its settings from the form's controls and shares state with the rest of frmMain
        /// through fields: _Table and _DataRow hold the results, irow numbers the rows, kolA and
        /// iPageNum steer paging and progress, and the six Min/Max fields hold price bounds.
        /// Everything runs on the calling thread with no awaiting, so each search call blocks until
        /// it returns. The form and the progress dialog repaint only through the explicit Refresh
        /// calls below.
        /// </summary>
        private void FindA()
        {
            // The progress dialog is created before validation. When a check below fails and
            // returns early, it is never shown.
            frmProgress FP = new frmProgress();
            // Starts as OK so the search goes ahead without asking when the multi-site prompt at
            // the branch below is skipped. Only that prompt can change it.
            DialogResult res = DialogResult.OK;
            // Validation runs in a fixed order. With no site checked, the user sees only the site
            // message, even if the query box is also empty.
            if (checkedListBox2.CheckedIndices.Count == 0)
            {
                MessageBox.Show("Please select Site Type (country) to start search !");
                return;
            }
            // Trim rejects a query made only of spaces. The untrimmed text is what is later sent
            // to GetSearchResults and WriteToMySql.
            if (this.TxtQuery.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please specify keyword or item number !");
                return;
            }
            
            // The whole search, including the final WriteToMySql call, depends on the online field.
            // When it is false, only the offline message is shown and no table or field changes.
            if (online)
            {
                // Row IDs restart at 1 for each search. The table is cleared just below, so the
                // unique ID column cannot collide with old rows. Within one search irow keeps
                // counting across sites: three rows from the first site get IDs 1 to 3, and the
                // next site starts at 4.
                irow = 1;
                // Counts the sites processed so far. The break check at the end of the loop reads
                // it so that the first site can be recognised.
                int count = 1;

                    // Clear removes rows but keeps the columns and primary key. Because of that,
                    // the schema-building block further down runs only on the first search, when
                    // the table has no columns yet.
                    _Table.Rows.Clear();


               
                // kolA is the divisor in the progress percentage. With three sites checked it
                // starts at 3, so the row count is averaged over the sites.
                kolA = checkedListBox2.CheckedItems.Count;



                
                // With more than one site checked and iPageNum equal to 100, the user must confirm
                // through frmByNowOrLater first. kolA becomes 1 because only one site will be
                // searched in this mode; the break at the end of the loop stops after the first
                // checked site.
                if (checkedListBox2.CheckedItems.Count > 1 && iPageNum == 100)
                {
                    kolA = 1;
                    frmByNowOrLater dlgr = new frmByNowOrLater();
                    res = dlgr.ShowDialog();
                }
                
                // Only an OK result starts the site loop. On any other result no site is searched,
                // but the dialog Close and WriteToMySql after this block still run, with the table
                // already cleared.
                if (res == DialogResult.OK)
                {
                    // Show is modeless and returns at once, so the loop below keeps running while
                    // the dialog stays on screen.
                    FP.Show();
                     
                    // Sites are processed in the order they appear in the checked list. Each one
                    // gets its own API context, call object and price bounds.
                    foreach (object item in checkedListBox2.CheckedItems)
                    {
                       
                        
                        // The trimmed display text chooses the site in the switch below and is
                        // also passed to SetRover. The switch is an exact, case-sensitive string
                        // match.
                        String siteName = item.ToString().Trim();

                        // The labels are reset at the start of each site, so leftover progress
                        // text from the previous site is replaced before the request is sent.
                        FP.label1.Text = "Data loading ...";
                        FP.label2.Text = "";

                        lastSearch = 2;
                        // The minimum trackers start at 100000 and the maximum trackers at 0, so
                        // the first price seen replaces both. For prices 12.5, 40 and 7, the
                        // minimum ends at 7 and the maximum at 40. A price of 100000 or more never
                        // lowers a minimum. All six are reset per site, so after the loop they
                        // hold the bounds of the site processed last.
                        MinValByItNow = 100000;
                        MaxValByItNow = 0;
                        MinValCurr = 100000;
                        MaxValCurr = 0;
                        MinValCurrBy = 100000;
                        MaxValCurrBy = 0;

                        // siteNumber becomes the site's index, which is stored in each row's SyteType
                        // column. It stays 0 when the site name matches no case below.
                        Int32 siteNumber = 0;

                        ApiContext apiContext = new ApiContext();
                        // All four credential values are read again through ReadVersionRover from
                        // set_r.xml for every site, using the keys DeveloperID, ApplicationID,
                        // CertificateID and eBayToken.
                        apiContext.ApiCredential.ApiAccount.Developer = ReadVersionRover("DeveloperID", "set_r.xml");
                        apiContext.ApiCredential.ApiAccount.Application = ReadVersionRover("ApplicationID", "set_r.xml");
                        apiContext.ApiCredential.ApiAccount.Certificate = ReadVersionRover("CertificateID", "set_r.xml");
                        apiContext.ApiCredential.eBayToken = ReadVersionRover("eBayToken", "set_r.xml");
                        // Every site shares the same SOAP endpoint. The marketplace is chosen only
                        // through apiContext.Site, which the switch below sets.
                        apiContext.SoapApiServerUrl = "https://api.ebay.com/wsapi";

                        //Check Syte
                        switch (siteName)
                        {
                            // Each display name maps to an index from 1 to 23 and to a
                            // SiteCodeType member. A name not listed here leaves siteNumber at 0 and
                            // leaves apiContext.Site unassigned by this code. Adding a site needs
                            // both a case here and a matching item in checkedListBox2.
                            case "Australia":
                                siteNumber = 1;
                                apiContext.Site = SiteCodeType.Australia;
                                break;
                            case "Austria":
                                siteNumber = 2;
                                apiContext.Site = SiteCodeType.Austria;
                                break;
                            case "Belgium":
                                siteNumber = 3;
                                // The list entry "Belgium" is sent as the Belgium_Dutch site code.
                                apiContext.Site = SiteCodeType.Belgium_Dutch;
                                break;
                            case "Canada":
                                siteNumber = 4;
                                apiContext.Site = SiteCodeType.Canada;
                                break;
                            case "China":
                                siteNumber = 5;
                                apiContext.Site = SiteCodeType.China;
                                break;
                            // Ebay_Motors is a list entry of its own, mapped to the eBayMotors
                            // site code rather than to a country.
                            case "Ebay_Motors":
                                siteNumber = 6;
                                apiContext.Site = SiteCodeType.eBayMotors;
                                break;
                            case "France":
                                siteNumber = 7;
                                apiContext.Site = SiteCodeType.France;
                                break;
                            case "Germany":
                                siteNumber = 8;
                                apiContext.Site = SiteCodeType.Germany;
                                break;
                            case "HongKong":
                                siteNumber = 9;
                                apiContext.Site = SiteCodeType.HongKong;
                                break;
                            case "India":
                                siteNumber = 10;
                                apiContext.Site = SiteCodeType.India;
                                break;
                            case "Ireland":
                                siteNumber = 11;
                                apiContext.Site = SiteCodeType.Ireland;
                                break;
                            case "Italy":
                                siteNumber = 12;
                                apiContext.Site = SiteCodeType.Italy;
                                break;
                            case "Malaysia":
                                siteNumber = 13;
                                apiContext.Site = SiteCodeType.Malaysia;
                                break;
                            case "Netherlands":
                                siteNumber = 14;
                                apiContext.Site = SiteCodeType.Netherlands;
                                break;
                            case "Philippines":
                                siteNumber = 15;
                                apiContext.Site = SiteCodeType.Philippines;
                                break;
                            case "Poland":
                                siteNumber = 16;
                                apiContext.Site = SiteCodeType.Poland;
                                break;
                            case "Singapore":
                                siteNumber = 17;
                                apiContext.Site = SiteCodeType.Singapore;
                                break;
                            case "Spain":
                                siteNumber = 18;
                                apiContext.Site = SiteCodeType.Spain;
                                break;
                            case "Sweden":
                                siteNumber = 19;
                                apiContext.Site = SiteCodeType.Sweden;
                                break;
                            case "Switzerland":
                                siteNumber = 20;
                                apiContext.Site = SiteCodeType.Switzerland;
                                break;
                            case "Taiwan":
                                siteNumber = 21;
                                apiContext.Site = SiteCodeType.Taiwan;
                                break;
                            // The list uses underscores in multi-word names, so United_Kingdom and
                            // United_States must be spelled exactly this way in checkedListBox2.
                            case "United_Kingdom":
                                siteNumber = 22;
                                apiContext.Site = SiteCodeType.UK;
                                break;
                            case "United_States":
                                siteNumber = 23;
                                apiContext.Site = SiteCodeType.US;
                                break;
                        }

                        //Adding Currency:
                        String resCurr = "USD";
                        

                        // SOAP client for this request
                        GetSearchResultsCall apiCall = new GetSearchResultsCall(apiContext);
                        // The list box is emptied before every site's request. Results from this
                        // method go to the grid only.
                        LstSearchResults.Items.Clear();
                        // Any exception raised while building the request, during the search call
                        // or while filling rows lands in the catch at the end. There its message
                        // is shown and the loop goes on to the next site. Rows already added for
                        // the failing site stay in the table.
                        try
                        {

                            apiCall.Version = "419";
                            // The call's site is copied from the context after the switch, so both
                            // carry the same marketplace.
                            apiCall.Site = apiContext.Site;



                            // Response compression is turned on for every request, whatever its
                            // size.
                            apiCall.EnableCompression = true;

                            // Only page 1 is ever requested, so each site returns at most
                            // EntriesPerPage listings. With 50 per page, a site that has 300
                            // matches still yields 50 rows.
                            PaginationType pagination = new PaginationType();
                            // The 100 cap applies only when iPageNum is 100. For example,
                            // tbPageNum1 at 250 sends 100 in that mode, and 250 in any other mode.
                            if (iPageNum == 100 && Convert.ToInt32(tbPageNum1.Value) > 100)
                            {
                                pagination.EntriesPerPage = 100;
                            }
                            else
                            {
                                pagination.EntriesPerPage = Convert.ToInt32(tbPageNum1.Value);
                            }
                           // In the SDK's XML-serialised types, a value field such as
                           // EntriesPerPage is written to the request only when its Specified flag
                           // is true. Without these flags the page size and page number would be
                           // left out.
                           pagination.EntriesPerPageSpecified = true;
                            pagination.PageNumber = 1;
                            pagination.PageNumberSpecified = true;
                            

                                           

                            // The pagination object must be attached before GetSearchResults is
                            // called. The call reads its properties only when the request is
                            // built.
                            apiCall.Pagination = pagination;

                            // SearchFlags
                            if (this.ChkSearchDescription.Checked || this.ChkPayPal.Checked)
                            {
                                // The flag list is created only when at least one of the two boxes
                                // is checked. That same combined condition guarantees the list
                                // exists before either Add below.
                                apiCall.SearchFlagsList = new SearchFlagsCodeTypeCollection();
                            }
                            if (this.ChkSearchDescription.Checked)
                            {
                                // Description search widens the match from titles to listing
                                // descriptions. It can be combined with the PayPal flag in the
                                // same list.
                                apiCall.SearchFlagsList.Add(SearchFlagsCodeType.SearchInDescription);
                            }
                            if (this.ChkPayPal.Checked)
                            {
                                // Both flags are sent together when both boxes are checked,
                                // because the two Adds go into the same list.
                                apiCall.SearchFlagsList.Add(SearchFlagsCodeType.PayPalBuyerPaymentOption);
                            }

                          

                            // PriceRangeFilter
                            if (this.checkBox1.Checked && this.TxtPriceFrom.Text.Trim().Length > 0 && this.TxtPriceTo.Text.Trim().Length > 0)
                            {
                                // The price range is sent only when checkBox1 is checked and both
                                // boxes hold text. One filled box alone adds no filter, and
                                // nothing checks that the lower bound is not above the upper one.
                                try
                                {
                                    Double priceFrom = Convert.ToDouble(this.TxtPriceFrom.Text.Trim());
                                    Double priceTo = Convert.ToDouble(this.TxtPriceTo.Text.Trim());


                                    // The filter and both AmountType objects are created before
                                    // their values are set. Only Value is filled, so no currency
                                    // is given for either bound.
                                    apiCall.PriceRangeFilter = new PriceRangeFilterType();
                                    apiCall.PriceRangeFilter.MinPrice = new AmountType();
                                    apiCall.PriceRangeFilter.MaxPrice = new AmountType();
                                    apiCall.PriceRangeFilter.MinPrice.Value = priceFrom;
                                    apiCall.PriceRangeFilter.MaxPrice.Value = priceTo;
                                }
                                catch (Exception ep)
                                {
                                    FP.Close();
                                    // A parse error shows its message and returns from FindA
                                    // altogether. Remaining checked sites are not searched and
                                    // WriteToMySql is not reached, while rows from sites already
                                    // processed stay in the grid.
                                    MessageBox.Show(ep.Message);
                                    return;
                                }
                            }

                          

                            // CategoryId
                            if (this.lookUpEdit1.Text.Trim().Length > 0 && this.lookUpEdit1.Text.Trim() != "Any")
                            {
                                // The text shown in the lookup is turned back into its key value,
                                // and that key is sent as the category ID string. An empty box or
                                // the text "Any" sends no category.
                                String SCategoryId = this.lookUpEdit1.Properties.GetKeyValueByDisplayValue(this.lookUpEdit1.Text).ToString();
                                apiCall.CategoryID = SCategoryId;
                            }

                            // SearchLocationFilter
                            if (comboBoxEdit3.EditValue.ToString().Trim().Length > 0 && comboBoxEdit3.EditValue.ToString().Trim() != "Any currency")
                            {

                                // The currency name is taken from the combo's edit value. "Any
                                // currency" or an empty value skips the whole currency block.
                                String currencyName = comboBoxEdit3.EditValue.ToString().Trim();


                                apiCall.SearchLocationFilter = new SearchLocationFilterType();
                                // Currency starts at 0, so a combo entry that has no case in the
                                // switch below is sent with that value.
                                apiCall.SearchLocationFilter.Currency = 0;

                                // Each display label is turned into its CurrencyCodeType member,
                                // so any new label needs a case here.
                                switch (currencyName)
                                {

                                    case "U.S. dollar":
                                        apiCall.SearchLocationFilter.Currency = CurrencyCodeType.USD;
                                        break;

                                    case "Australian dollar":
                                        apiCall.SearchLocationFilter.Currency = CurrencyCodeType.AUD;
                                        break;


                                    case "Canadian dollar":
                                        apiCall.SearchLocationFilter.Currency = CurrencyCodeType.CAD;
                                        break;


                                    case "Euro":
                                        apiCall.SearchLocationFilter.Currency = CurrencyCodeType.EUR;
                                        break;


                                    case "Indian Rupee":
                                        apiCall.SearchLocationFilter.Currency = CurrencyCodeType.INR;
                                        break;


                                    case "New Taiwan dollar":
                                        apiCall.SearchLocationFilter.Currency = CurrencyCodeType.TWD;
                                        break;


                                    case "Pound Sterling":
                                        apiCall.SearchLocationFilter.Currency = CurrencyCodeType.GBP;
                                        break;


                                    case "Swiss franc":
                                        apiCall.SearchLocationFilter.Currency = CurrencyCodeType.CHF;
                                        break;



                                   

                                    case "Poland Zloty":
                                        apiCall.SearchLocationFilter.Currency = CurrencyCodeType.PLN;
                                        break;


                                    case "Chinese Yuan Renminbi":
                                        apiCall.SearchLocationFilter.Currency = CurrencyCodeType.CNY;
                                        break;


                                    case "Hong Kong Dollar":
                                        apiCall.SearchLocationFilter.Currency = CurrencyCodeType.HKD;
                                        break;


                                    case "Philippines Peso":
                                        apiCall.SearchLocationFilter.Currency = CurrencyCodeType.PHP;
                                        break;


                                    case "Singapore Dollar":
                                        apiCall.SearchLocationFilter.Currency = CurrencyCodeType.SGD;
                                        break;


                                    case "Swedish Krona":
                                        apiCall.SearchLocationFilter.Currency = CurrencyCodeType.SEK;
                                        break;
                                }






                            }

                            // SellerId
                            apiCall.UserIdFilter = new UserIdFilterType();
                            // A seller is added only when radioButton2 is checked, textBox1 is not
                            // empty and comboBoxEdit4 reads exactly "Include". Any other combo
                            // text adds the name to neither list. The UserIdFilter object itself
                            // is created on every request, whatever these settings are.
                            if (this.radioButton2.Checked && this.textBox1.Text.Length > 0 && comboBoxEdit4.EditValue.ToString().Trim()== "Include")
                            {
                                apiCall.UserIdFilter.IncludeSellers.Add(this.textBox1.Text.Trim());
                            }
                            if (this.radioButton2.Checked && this.textBox1.Text.Length > 0 && comboBoxEdit4.EditValue.ToString().Trim()== "Exclude")
                            {
                                
                                // Same conditions as the include branch, except the combo must
                                // read exactly "Exclude". Because the two texts differ, at most
                                // one of the two lists gets the name.
                                apiCall.UserIdFilter.ExcludeSellers.Add(this.textBox1.Text.Trim());
                            }

                            // LocalSearchPostalCode

                            if(this.textBox3.Text.Length > 0)
                            {
                              
                                // The postal code is passed on as typed, without trimming,
                                // whenever textBox3 holds any characters.
                                apiCall.LocalSearchPostalCode = this.textBox3.Text;
                                
                            }
                            


                            // Country code and item location are both set only when lookUpEdit2 has
                            // text, so neither is sent when the lookup is empty. A filter that already
                            // holds the chosen currency is kept.
                            if (this.lookUpEdit2.Text.Trim().Length > 0)
                            {
                                if (apiCall.SearchLocationFilter == null)
                                {
                                    apiCall.SearchLocationFilter = new SearchLocationFilterType();
                                }
                                // The displayed country is mapped back to its key value, a
                                // two-letter code string, which the switch below matches exactly.
                                string countryCode = this.lookUpEdit2.Properties.GetKeyValueByDisplayValue(this.lookUpEdit2.Text).ToString().Trim();
                                switch (countryCode)
                                {
                                // Each two-letter code is cast from a fixed integer to
                                // CountryCodeType, so the numbers must follow the underlying
                                // values of that SDK enum. A code without a case leaves
                                // CountryCode at its default, yet it is still marked as specified
                                // below.
                                case "AD":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)4;
                                        break;
                                case "AE":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)222;
                                        break;
                                case "AF":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)0;
                                        break;
                                case "AG":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)8;
                                        break;
                                case "AI":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)6;
                                        break;
                                case "AL":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)1;
                                        break;
                                case "AM":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)10;
                                        break;
                                case "AN":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)151;
                                        break;
                                case "AO":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)5;
                                        break;
                                case "AQ":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)7;
                                        break;
                                case "AR":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)9;
                                        break;
                                case "AS":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)3;
                                        break;
                                case "AT":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)13;
                                        break;
                                case "AU":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)12;
                                        break;
                                case "AW":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)11;
                                        break;
                                case "AZ":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)14;
                                        break;
                                case "BA":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)26;
                                        break;
                                case "BB":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)18;
                                        break;
                                case "BD":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)17;
                                        break;
                                case "BE":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)20;
                                        break;
                                case "BG":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)32;
                                        break;
                                case "BH":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)16;
                                        break;
                                case "BI":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)34;
                                        break;
                                case "BJ":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)22;
                                        break;
                                case "BM":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)23;
                                        break;
                                case "BN":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)31;
                                        break;
                                case "BO":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)25;
                                        break;
                                case "BR":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)29;
                                        break;
                                case "BS":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)15;
                                        break;
                                case "BT":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)24;
                                        break;
                                case "BV":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)28;
                                        break;
                                case "BW":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)27;
                                        break;
                                case "BY":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)19;
                                        break;
                                case "CA":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)37;
                                        break;
                                case "CC":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)45;
                                        break;
                                case "CD":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)49;
                                        break;
                                case "CF":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)40;
                                        break;
                                case "CG":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)48;
                                        break;
                                case "CH":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)205;
                                        break;
                                case "CI":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)52;
                                        break;
                                case "CL":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)42;
                                        break;
                                case "CM":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)36;
                                        break;
                                case "CN":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)43;
                                        break;
                                case "CO":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)46;
                                        break;
                                case "CZ":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)56;
                                        break;
                                case "CU":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)54;
                                        break;
                                case "CY":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)55;
                                        break;
                                case "DE":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)80;
                                        break;
                                case "DK":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)57;
                                        break;
                                case "DO":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)60;
                                        break;
                                case "DZ":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)2;
                                        break;
                                case "EC":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)62;
                                        break;
                                case "EE":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)67;
                                        break;
                                case "EG":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)63;
                                        break;
                                case "ER":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)66;
                                        break;
                                case "ES":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)198;
                                        break;
                                case "FI":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)72;
                                        break;
                                case "FJ":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)71;
                                        break;
                                case "FK":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)69;
                                        break;
                                case "FM":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)139;
                                        break;
                                case "FO":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)70;
                                        break;
                                case "FR":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)73;
                                        break;
                                case "GA":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)77;
                                        break;
                                case "GB":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)223;
                                        break;
                                case "GD":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)85;
                                        break;
                                case "GE":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)79;
                                        break;
                                case "GF":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)74;
                                        break;
                                case "GH":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)81;
                                        break;
                                case "GI":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)82;
                                        break;
                                case "GL":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)84;
                                        break;
                                case "GM":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)78;
                                        break;
                                case "GN":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)89;
                                        break;
                                case "GP":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)86;
                                        break;
                                case "GQ":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)65;
                                        break;
                                case "GR":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)83;
                                        break;
                                case "GS":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)197;
                                        break;
                                case "GT":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)88;
                                        break;
                                case "GU":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)87;
                                        break;
                                case "GW":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)90;
                                        break;
                                case "GY":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)91;
                                        break;
                                case "HK":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)96;
                                        break;
                                case "HM":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)93;
                                        break;
                                case "HN":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)95;
                                        break;
                                case "HR":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)53;
                                        break;
                                case "HT":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)92;
                                        break;
                                case "HU":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)97;
                                        break;
                                case "ID":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)100;
                                        break;
                                case "IE":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)103;
                                        break;
                                case "IL":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)104;
                                        break;
                                case "IN":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)99;
                                        break;
                                case "IO":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)30;
                                        break;
                                case "IQ":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)102;
                                        break;
                                case "IR":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)101;
                                        break;
                                case "IS":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)98;
                                        break;
                                case "IT":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)105;
                                        break;
                                case "JM":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)106;
                                        break;
                                case "JP":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)107;
                                        break;
                                case "KE":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)110;
                                        break;
                                case "KG":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)115;
                                        break;
                                case "KH":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)35;
                                        break;
                                case "KI":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)111;
                                        break;
                                case "KM":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)47;
                                        break;
                                case "KN":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)180;
                                        break;
                                case "KP":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)112;
                                        break;
                                case "KR":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)113;
                                        break;
                                case "KW":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)114;
                                        break;
                                case "KY":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)39;
                                        break;
                                case "KZ":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)109;
                                        break;
                                case "LA":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)116;
                                        break;
                                case "LB":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)118;
                                        break;
                                case "LC":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)181;
                                        break;
                                case "LI":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)122;
                                        break;
                                case "LK":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)199;
                                        break;
                                case "LR":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)120;
                                        break;
                                case "LS":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)119;
                                        break;
                                case "LT":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)123;
                                        break;
                                case "LU":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)124;
                                        break;
                                case "LV":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)117;
                                        break;
                                case "LY":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)121;
                                        break;
                                case "MA":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)144;
                                        break;
                                case "MC":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)141;
                                        break;
                                case "MD":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)140;
                                        break;
                                case "MG":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)127;
                                        break;
                                case "MH":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)133;
                                        break;
                                case "MK":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)126;
                                        break;
                                case "ML":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)131;
                                        break;
                                case "MM":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)146;
                                        break;
                                case "MN":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)142;
                                        break;
                                case "MO":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)125;
                                        break;
                                case "MP":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)159;
                                        break;
                                case "MQ":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)134;
                                        break;
                                case "MR":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)135;
                                        break;
                                case "MS":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)143;
                                        break;
                                case "MT":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)132;
                                        break;
                                case "MU":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)136;
                                        break;
                                case "MV":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)130;
                                        break;
                                case "MW":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)128;
                                        break;
                                case "MX":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)138;
                                        break;
                                case "MY":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)129;
                                        break;
                                case "MZ":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)145;
                                        break;
                                case "NA":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)147;
                                        break;
                                case "NC":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)152;
                                        break;
                                case "NE":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)155;
                                        break;
                                case "NF":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)158;
                                        break;
                                case "NG":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)156;
                                        break;
                                case "NI":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)154;
                                        break;
                                case "NL":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)150;
                                        break;
                                case "NO":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)160;
                                        break;
                                case "NP":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)149;
                                        break;
                                case "NR":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)148;
                                        break;
                                case "NU":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)157;
                                        break;
                                case "NZ":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)153;
                                        break;
                                case "OM":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)161;
                                        break;
                                case "PA":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)165;
                                        break;
                                case "PE":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)168;
                                        break;
                                case "PF":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)75;
                                        break;
                                case "PG":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)166;
                                        break;
                                case "PH":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)169;
                                        break;
                                case "PK":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)162;
                                        break;
                                case "PL":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)171;
                                        break;
                                case "PM":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)182;
                                        break;
                                case "PN":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)170;
                                        break;
                                case "PR":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)173;
                                        break;
                                case "PS":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)164;
                                        break;
                                case "PT":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)172;
                                        break;
                                case "PW":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)163;
                                        break;
                                case "PY":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)167;
                                        break;
                                case "QA":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)174;
                                        break;
                                case "RE":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)175;
                                        break;
                                case "RO":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)176;
                                        break;
                                case "RU":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)177;
                                        break;
                                case "RW":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)178;
                                        break;
                                case "SA":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)187;
                                        break;
                                case "SB":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)194;
                                        break;
                                case "SC":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)189;
                                        break;
                                case "SD":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)200;
                                        break;
                                case "SE":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)204;
                                        break;
                                case "SG":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)191;
                                        break;
                                case "SH":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)179;
                                        break;
                                case "SI":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)193;
                                        break;
                                case "SJ":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)202;
                                        break;
                                case "SK":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)192;
                                        break;
                                case "SL":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)190;
                                        break;
                                case "SM":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)185;
                                        break;
                                case "SN":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)188;
                                        break;
                                case "SO":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)195;
                                        break;
                                case "SR":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)201;
                                        break;
                                case "ST":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)186;
                                        break;
                                case "SV":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)64;
                                        break;
                                case "SY":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)206;
                                        break;
                                case "SZ":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)203;
                                        break;
                                case "TC":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)218;
                                        break;
                                case "TD":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)41;
                                        break;
                                case "TF":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)76;
                                        break;
                                case "TG":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)211;
                                        break;
                                case "TH":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)210;
                                        break;
                                case "TJ":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)208;
                                        break;
                                case "TK":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)212;
                                        break;
                                case "TM":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)217;
                                        break;
                                case "TN":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)215;
                                        break;
                                case "TO":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)213;
                                        break;
                                case "TP":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)61;
                                        break;
                                case "TR":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)216;
                                        break;
                                case "TT":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)214;
                                        break;
                                case "TV":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)219;
                                        break;
                                case "TW":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)207;
                                        break;
                                case "TZ":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)209;
                                        break;
                                case "UG":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)220;
                                        break;
                                case "UM":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)225;
                                        break;
                                case "UY":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)226;
                                        break;
                                case "UZ":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)227;
                                        break;
                                case "UA":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)221;
                                        break;
                                case "US":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)224;
                                        break;
                                case "VA":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)94;
                                        break;
                                case "VC":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)183;
                                        break;
                                case "VE":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)229;
                                        break;
                                case "VG":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)231;
                                        break;
                                case "VI":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)232;
                                        break;
                                case "VN":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)230;
                                        break;
                                case "VU":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)228;
                                        break;
                                case "WF":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)233;
                                        break;
                                case "WS":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)184;
                                        break;
                                case "YE":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)235;
                                        break;
                                case "YT":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)137;
                                        break;
                                case "YU":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)236;
                                        break;
                                case "ZA":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)196;
                                        break;
                                case "ZM":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)237;
                                        break;
                                case "ZW":
                                apiCall.SearchLocationFilter.CountryCode =  (CountryCodeType)238;
                                        break;



                                    
                        }
                                // The Specified flag makes the serialiser include CountryCode. It
                                // is set for every code, matched or not.
                                apiCall.SearchLocationFilter.CountryCodeSpecified = true;
                            

                            

                            // ItemLocation starts at ItemAvailableIn but is sent only when one of
                            // the two radio buttons sets ItemLocationSpecified. With neither checked, the
                            // element is left out of the request.
                            apiCall.SearchLocationFilter.ItemLocation = ItemLocationCodeType.ItemAvailableIn;
                            if(this.radioButton3.Checked)
                            {
                              
                                 // radioButton3 selects ItemLocatedIn. If radioButton4 were also
                                 // checked, its branch would run afterwards and overwrite this
                                 // with ItemAvailableIn.
                                 apiCall.SearchLocationFilter.ItemLocation = ItemLocationCodeType.ItemLocatedIn;
                                 apiCall.SearchLocationFilter.ItemLocationSpecified = true;
                                
                            }
                            if(this.radioButton4.Checked)
                            {
                                // radioButton4 sends ItemAvailableIn, the same value set as the default
                                // above. The difference is that here the flag makes it part of the
                                // request.
                                apiCall.SearchLocationFilter.ItemLocation = ItemLocationCodeType.ItemAvailableIn;
                                 apiCall.SearchLocationFilter.ItemLocationSpecified = true;
                                
                            }
                        }

                            // call the GetSearchResults method
                            SearchResultItemTypeCollection TypeCollection = apiCall.GetSearchResults(this.TxtQuery.Text);


                            // The same table is bound again for every site, so the grid shows rows
                            // from all sites processed so far in this search.
                            gridControl1.DataSource = _Table;
                            

                           
                            // The columns are built only when the table has none, which means only
                            // on the first search since the table was created. Later searches
                            // reuse this schema because Rows.Clear leaves it in place.
                            if (_Table.Columns.Count <= 0)
                            {


                                // Data Colums:
                              
                                    DataColumn dcSiteType = new DataColumn();
                                    dcSiteType.DataType = System.Type.GetType("System.Int32");
                                    // The column name is spelled "SyteType", and the row fill
                                    // below uses that exact string. Renaming it in one place only
                                    // throws an ArgumentException when the row is filled.
                                    dcSiteType.ColumnName = "SyteType";
                                    // A ReadOnly column can still be set on a row made by NewRow
                                    // that has not yet been added to a table. Once Rows.Add runs,
                                    // the value can no longer change, so every column must be
                                    // filled before the row is added.
                                    dcSiteType.ReadOnly = true;
                                    _Table.Columns.Add(dcSiteType);


                                    DataColumn dcID = new DataColumn();
                                    dcID.DataType = System.Type.GetType("System.Int32");
                                    dcID.ColumnName = "ID";
                                    dcID.ReadOnly = true;
                                    // Unique, together with the primary key set below, makes
                                    // Rows.Add throw if an ID repeats. irow's steady increase is
                                    // what keeps IDs distinct across sites.
                                    dcID.Unique = true;
                                    _Table.Columns.Add(dcID);

                                    DataColumn dcItemID = new DataColumn();
                                    dcItemID.DataType = System.Type.GetType("System.String");
                                    dcItemID.ColumnName = "ItemID";
                                    dcItemID.ReadOnly = true;
                                    _Table.Columns.Add(dcItemID);


                                    DataColumn dcTitle = new DataColumn();
                                    dcTitle.DataType = System.Type.GetType("System.String");
                                    dcTitle.ColumnName = "Title";
                                    dcTitle.ReadOnly = true;
                                    _Table.Columns.Add(dcTitle);

                                   
                                    DataColumn dcStartTime = new DataColumn();
                                    // Start and end times are stored as DateTime values taken
                                    // directly from the listing details.
                                    dcStartTime.DataType = System.Type.GetType("System.DateTime");
                                    dcStartTime.ColumnName = "StartTime";
                                    dcStartTime.ReadOnly = true;
                                    _Table.Columns.Add(dcStartTime);

                                     
                                    DataColumn dcEndTime = new DataColumn();
                                    dcEndTime.DataType = System.Type.GetType("System.DateTime");
                                    dcEndTime.ColumnName = "EndTime";
                                    dcEndTime.ReadOnly = true;
                                    _Table.Columns.Add(dcEndTime);

                                    DataColumn dcBids = new DataColumn();
                                    // The bid count is an integer but is stored in a Decimal
                                    // column. The table converts it when the value is assigned.
                                    dcBids.DataType = System.Type.GetType("System.Decimal");
                                    dcBids.ColumnName = "BidCount";
                                    dcBids.ReadOnly = true;
                                    _Table.Columns.Add(dcBids);


                                    DataColumn dcCurrType = new DataColumn();
                                    // Currency columns hold the enum member name as text, produced
                                    // by ToString on the currencyID values in the row fill.
                                    dcCurrType.DataType = System.Type.GetType("System.String");
                                    dcCurrType.ColumnName = "CurrencyID";
                                    dcCurrType.ReadOnly = true;
                                    _Table.Columns.Add(dcCurrType);

                                    DataColumn dcCurrVal = new DataColumn();
                                    // Prices come in as strings from Value.ToString() and are
                                    // converted by the table to the column's Decimal type. This
                                    // conversion depends on the string matching the culture's
                                    // number format.
                                    dcCurrVal.DataType = System.Type.GetType("System.Decimal");
                                    dcCurrVal.ColumnName = "CurrencyValue";
                                    dcCurrVal.ReadOnly = true;
                                    _Table.Columns.Add(dcCurrVal);

                                    // The converted current price columns are filled only for
                                    // listings whose currency differs from resCurr. For other rows
                                    // they stay DBNull.
                                    DataColumn dcCPType = new DataColumn();
                                    dcCPType.DataType = System.Type.GetType("System.String");
                                    dcCPType.ColumnName = "ConvertedCurrentPriceID";
                                    dcCPType.ReadOnly = true;
                                    _Table.Columns.Add(dcCPType);

                                    DataColumn dcCPVal = new DataColumn();
                                    dcCPVal.DataType = System.Type.GetType("System.Decimal");
                                    dcCPVal.ColumnName = "ConvertedCurrentPriceValue";
                                    dcCPVal.ReadOnly = true;
                                    _Table.Columns.Add(dcCPVal);
                                    
                                    // The URL column holds whatever SetRover returns for the
                                    // listing's view URL, site name and item ID.
                                    DataColumn dcURL = new DataColumn();
                                    dcURL.DataType = System.Type.GetType("System.String");
                                    dcURL.ColumnName = "URL";
                                    dcURL.ReadOnly = true;
                                    _Table.Columns.Add(dcURL);


                                    // The BuyItNow columns hold the price in the listing's own
                                    // currency. The Converted columns next to them hold the
                                    // converted price.
                                    DataColumn dcBTNType = new DataColumn();
                                    dcBTNType.DataType = System.Type.GetType("System.String");
                                    dcBTNType.ColumnName = "BuyItNowID";
                                    dcBTNType.ReadOnly = true;
                                    _Table.Columns.Add(dcBTNType);

                                    DataColumn dcBITNVal = new DataColumn();
                                    dcBITNVal.DataType = System.Type.GetType("System.Decimal");
                                    dcBITNVal.ColumnName = "BuyItNowValue";
                                    dcBITNVal.ReadOnly = true;
                                    _Table.Columns.Add(dcBITNVal);


                                    DataColumn dcCBITNType = new DataColumn();
                                    dcCBITNType.DataType = System.Type.GetType("System.String");
                                    dcCBITNType.ColumnName = "ConvertedBuyItNowID";
                                    dcCBITNType.ReadOnly = true;
                                    _Table.Columns.Add(dcCBITNType);

                                    DataColumn dcCBITNVal = new DataColumn();
                                    dcCBITNVal.DataType = System.Type.GetType("System.Decimal");
                                    dcCBITNVal.ColumnName = "ConvertedBuyItNowValue";
                                    dcCBITNVal.ReadOnly = true;
                                    _Table.Columns.Add(dcCBITNVal);






                                     //Setting Primary Key:
                                     DataColumn[] PrimaryKeyColumnsPC = new DataColumn[1];
                                     // Setting ID as the primary key enables lookups by ID, such
                                     // as Rows.Find, and enforces uniqueness again on top of the
                                     // Unique flag.
                                     PrimaryKeyColumnsPC[0] = _Table.Columns["ID"];
                                    _Table.PrimaryKey = PrimaryKeyColumnsPC;

                            }




                            
                            // The loop blocks the thread, so these explicit repaints are what make
                            // the form and the progress dialog show their current state before
                            // rows are added.
                            this.Refresh();
                            FP.Refresh();


                            // resultCount is the number of results for this site and the
                            // denominator of the percentage. With zero results the loop below never runs, so the
                            // division is never reached.
                            int resultCount = TypeCollection.Count;

                           
                                foreach (SearchResultItemType TypeCollectionItem in TypeCollection)
                                {
                                    // The row is created detached from the table and is held in
                                    // the _DataRow field. It enters the table only at Rows.Add
                                    // below.
                                    _DataRow = _Table.NewRow();

                                    // Each row gets the next running ID and the site index from
                                    // the switch. Rows from different sites can therefore be told
                                    // apart by SyteType.
                                    _DataRow["ID"] = irow;
                                    _DataRow["SyteType"] = siteNumber;
                                    

                                    // Each optional field is written only when the response
                                    // supplied it. Anything left unassigned stays DBNull in the
                                    // grid.
                                    if (TypeCollectionItem.Item.ItemID != null)
                                    {
                                        _DataRow["ItemID"] = TypeCollectionItem.Item.ItemID;
                                    }
                                    if (TypeCollectionItem.Item.Title != null)
                                    {
                                        _DataRow["Title"] = TypeCollectionItem.Item.Title;
                                    }

                                    if (TypeCollectionItem.Item.ListingDetails != null)
                                    {
                                        // Both times are copied together from ListingDetails, so a
                                        // listing without details gets neither.
                                        _DataRow["StartTime"] = TypeCollectionItem.Item.ListingDetails.StartTime;
                                        _DataRow["EndTime"] = TypeCollectionItem.Item.ListingDetails.EndTime;
                                    }

                                    if (TypeCollectionItem.Item.SellingStatus != null)
                                    {

                                        // The bid count is taken from SellingStatus inside the
                                        // null check.
                                        _DataRow["BidCount"] = TypeCollectionItem.Item.SellingStatus.BidCount;

                                    }

                                    if (TypeCollectionItem.Item.SellingStatus != null && TypeCollectionItem.Item.SellingStatus.CurrentPrice != null)
                                    {

                                        
                                        // The current price is always stored in its native
                                        // currency. ToString on the currency enum yields the
                                        // member name, which is also the text compared with
                                        // resCurr below.
                                        _DataRow["CurrencyID"] = TypeCollectionItem.Item.SellingStatus.CurrentPrice.currencyID.ToString();
                                        _DataRow["CurrencyValue"] = TypeCollectionItem.Item.SellingStatus.CurrentPrice.Value.ToString();

                                        // Converted values are stored, and fed into MinValCurr and
                                        // MaxValCurr, only when the native currency name differs
                                        // from "USD" and a converted price came back. A listing
                                        // priced in USD leaves both converted columns empty and
                                        // the bounds unchanged.
                                        if(TypeCollectionItem.Item.SellingStatus.CurrentPrice.currencyID.ToString() != resCurr && TypeCollectionItem.Item.SellingStatus.ConvertedCurrentPrice!= null )
                                        {
                                       _DataRow["ConvertedCurrentPriceID"] = TypeCollectionItem.Item.SellingStatus.ConvertedCurrentPrice.currencyID.ToString();
                                       _DataRow["ConvertedCurrentPriceValue"] = TypeCollectionItem.Item.SellingStatus.ConvertedCurrentPrice.Value.ToString();
                                        // Running minimum and maximum over converted current
                                        // prices. With converted prices 30, 18 and 55, MinValCurr
                                        // becomes 18 and MaxValCurr 55.
                                        if (MinValCurr > Convert.ToDouble(TypeCollectionItem.Item.SellingStatus.ConvertedCurrentPrice.Value))
                                        {
                                            MinValCurr = Convert.ToDouble(TypeCollectionItem.Item.SellingStatus.ConvertedCurrentPrice.Value);
                                        }
                                        if (Convert.ToDouble(TypeCollectionItem.Item.SellingStatus.ConvertedCurrentPrice.Value) > MaxValCurr)
                                        {
                                            MaxValCurr = Convert.ToDouble(TypeCollectionItem.Item.SellingStatus.ConvertedCurrentPrice.Value);
                                        }   
                                      }




                                        
                                    }

                                    // The converted Buy It Now price is recorded for every listing
                                    // that has one, with no currency test. MinValCurrBy and
                                    // MaxValCurrBy therefore cover all such listings of the site.
                                    if (TypeCollectionItem.Item.ListingDetails != null && TypeCollectionItem.Item.ListingDetails.ConvertedBuyItNowPrice != null)
                                    {
                                            
                                        _DataRow["ConvertedBuyItNowID"] = TypeCollectionItem.Item.ListingDetails.ConvertedBuyItNowPrice.currencyID.ToString();
                                        _DataRow["ConvertedBuyItNowValue"] = TypeCollectionItem.Item.ListingDetails.ConvertedBuyItNowPrice.Value.ToString();
                                        if (MinValCurrBy > Convert.ToDouble(TypeCollectionItem.Item.ListingDetails.ConvertedBuyItNowPrice.Value))
                                        {
                                            MinValCurrBy = Convert.ToDouble(TypeCollectionItem.Item.ListingDetails.ConvertedBuyItNowPrice.Value);
                                        }
                                        if (Convert.ToDouble(TypeCollectionItem.Item.ListingDetails.ConvertedBuyItNowPrice.Value) > MaxValCurrBy)
                                        {
                                            MaxValCurrBy = Convert.ToDouble(TypeCollectionItem.Item.ListingDetails.ConvertedBuyItNowPrice.Value);
                                        }   


                                    }


                                    // MinValByItNow and MaxValByItNow compare the native Buy It
                                    // Now values as plain numbers, whatever currency each listing
                                    // uses.
                                    if (TypeCollectionItem.Item.BuyItNowPrice != null)
                                    {

                                        _DataRow["BuyItNowID"] = TypeCollectionItem.Item.BuyItNowPrice.currencyID.ToString();
                                        _DataRow["BuyItNowValue"] = TypeCollectionItem.Item.BuyItNowPrice.Value.ToString();
                                        if (MinValByItNow > Convert.ToDouble(TypeCollectionItem.Item.BuyItNowPrice.Value))
                                        {
                                            MinValByItNow = Convert.ToDouble(TypeCollectionItem.Item.BuyItNowPrice.Value);
                                        }
                                        if (Convert.ToDouble(TypeCollectionItem.Item.BuyItNowPrice.Value) > MaxValByItNow)
                                        {
                                            MaxValByItNow = Convert.ToDouble(TypeCollectionItem.Item.BuyItNowPrice.Value);
                                        }   
                                       
                                    }
                                    
                                    if (TypeCollectionItem.Item.ListingDetails != null && TypeCollectionItem.Item.ListingDetails.ViewItemURL != null)
                                    {

                                        // The stored URL is produced by SetRover from the view
                                        // URL, the site name and the item ID. It is written only
                                        // when a view URL is present.
                                        _DataRow["URL"] = SetRover(TypeCollectionItem.Item.ListingDetails.ViewItemURL,siteName,TypeCollectionItem.Item.ItemID);
                                    }

                                  
                                   
                                    // Adding the row makes its ReadOnly columns final and shows it
                                    // in the bound grid. A repeated ID would throw here and be
                                    // caught by the site-level catch.
                                    _Table.Rows.Add(_DataRow);
                                    // irow grows after every added row and is never reset inside
                                    // the site loop, so the next site continues the numbering.
                                    irow += 1;
                                    // Progress averages the table's total rows over kolA and
                                    // divides by this site's result count. With two sites and 100
                                    // results each, the 50th row of the first site gives 50 / 2 =
                                    // 25, then 25 * 100 / 100 = 25 %. The 50th row of the second
                                    // site gives 150 / 2 = 75 %.
                                    int loaded = _Table.Rows.Count / kolA;
                                    int percent = (loaded * 100) / resultCount;
                                    FP.label1.Text = "Binding Grid...";
                                    FP.label2.Text = percent.ToString() + " %";
                                    FP.Refresh();

                                
                            }
                        
                        }
                        catch (Exception e)
                    {
                        // Only the message is shown. The loop continues with the next site, and
                        // the price bounds keep whatever values they reached before the failure.
                        MessageBox.Show( e.Message);
                    }




                        // In multi-site mode with iPageNum at 100, the loop leaves after the first
                        // checked site. This matches kolA being set to 1 for that mode. In every
                        // other case count just increases and has no effect.
                        if (checkedListBox2.CheckedItems.Count > 1 && iPageNum == 100 && count == 1){break;}
                        count=count+1;
                    }
                }

                // Runs after the loop even when the confirmation dialog was declined and nothing
                // was shown, so Close is called on a dialog that never appeared.
                FP.Close();
                // WriteToMySql is called once per search, after all sites, with the untrimmed
                // query text. It is not reached when the price parsing returned early.
                WriteToMySql(TxtQuery.Text);
            }
            else
                MessageBox.Show("Status : Offline !");
        }
    }
}
