/*
 * Handles the main window's menu and toolbar commands. ProcessUserMenuChoices maps each uppercase
 * tool key to a handler that loads URLs, validates, exports, edits the grid or opens a dialog.
 * Loading from a web page runs on a BackgroundWorker: bw_DoWork calls LoadFromUrl off the UI
 * thread, and bw_RunWorkerCompleted then binds the list through LoadUrlList back on the UI thread.
 * The grid ugResultTeller is bound to the DataTable urlResultData, and the found, not-found, other
 * and checked counters and their labels are kept in step by hand. Profiles are written as
 * "***"-separated lines and read back by position, and tmrMain drives scheduled re-validation.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.VisualBasic;

namespace UrlChecker
{
		public partial class EUrlChecker : Form
		{
				#region "Events"
				//process the user selections done in the menus or buttons
				private void ProcessUserMenuChoices(string strKey, bool toValidateUrls)
				{
						// Keys are compared as exact uppercase strings; a key with no case does
						// nothing. Several keys share one action (ADDNEW and ADDURL, OPTIONS and
						// SETTINGS, HELPBAR and HELPTOPICS, BROWSETO and BROWSETOBAR), and
						// toValidateUrls is only passed on by VALIDATEBAR and VALIDATE.
						switch (strKey) {
								case "OPENFROMFILE":
										LoadOptionsFromXMLFile();
										// Flag 0 tells OpenFile to treat the choice as a single
										// file, as opposed to the folder mode set under
										// OPENFROMFOLDER.
										this.openFolderFlag = 0;
										OpenFile();
										break;
								case "OPENFROMURL":
										LoadOptionsFromXMLFile();
										utmLinkManagerTools.Tools["Validate"].SharedProps.Enabled = true;
										utmLinkManagerTools.Tools["Validate"].SharedProps.Visible = true;
										GetUrl frmurl = new GetUrl();
										if ((frmurl.ShowDialog(this) == DialogResult.OK)) {
												// A scheduled run is stopped and its indicators
												// hidden so the timer cannot start a validation
												// while the new list is still loading.
												if ((tmrMain.Enabled)) {
														tmrMain.Enabled = false;
														picline.Visible = false;
														greenrotate.Visible = false;
														lblnextrun.Visible = false;
														lbleveryrun.Visible = false;
														lbllastruntime.Visible = false;
												}
												utmLinkManagerTools.Tools["Cancel"].SharedProps.Visible = false;
												utmLinkManagerTools.Tools["Validatebar"].SharedProps.Enabled = true;
												utmLinkManagerTools.Tools["Validatebar"].SharedProps.Visible = true;

												// strURL keeps the prefixed address after the dialog
												// is disposed; bw_RunWorkerCompleted reads it again
												// for the activity log.
												strURL = PrefixHTTP(frmurl.txtURL.Text);
												frmurl.Close();
												frmurl.Dispose();
												BackgroundWorker worker = new BackgroundWorker();
												worker.DoWork += new DoWorkEventHandler(bw_DoWork);
												worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
												// The address reaches bw_DoWork as e.Argument, so
												// the download runs on a thread-pool thread and the
												// form stays responsive.
												worker.RunWorkerAsync(strURL);
												UpdateLabelMessage(lblLoading, "Loading...");
										}
										break;
								case "OPENFROMFOLDER":
										this.openFolderFlag = 1;
										Folder cfrm = new Folder();
										if (cfrm.ShowDialog() == DialogResult.OK) {
												// The trimmed extension filter and folder are stored
												// on the form for OpenFile to read.
												this.strChildFormExtension = cfrm.txtExtensions.Text.Trim();
												this.strChildFormFolder = cfrm.txtBrowse.Text.Trim();
										}
										// OpenFile runs whether or not the folder dialog was
										// confirmed; on cancel it sees whatever extension and
										// folder were stored before.
										OpenFile();
										break;
								case "XMLBAR":
										this.SaveAsXML();
										break;
								case "HTMLBAR":
										this.SaveAsHTML();
										break;
								case "TEXTFILE":
										this.SaveAsTextFile();
										break;
								case "PDF":
										this.SaveAsPdfFile();
										break;
								case "OPTIONS":
										WriteToActivityConsole("Settings", "Opened Setting window");
										ShowOptionsForm();
										break;
								case "EMAILOPTIONS":
										ShowSaveLogsForm();
										break;
								case "VALIDATEBAR":
										ValidateClick(toValidateUrls);
										break;
								case "VALIDATE":
										this.SingleValidateClick(toValidateUrls);
										break;
								case "SPECIFICVALIDATE":
										this.SpecificValidate();
										break;
								case "CANCEL":
										this.CancelPendingValidationJobs();
										break;
								case "REGISTER":
										ShowRegistrationForm();
										break;
								case "SUPPORT":
										WriteToActivityConsole("Support", "Clicked Support option");
										OpenEmail("support@vendor.example", Application.ProductName, "");
										break;
								case "HELPBAR":
										WriteToActivityConsole("Help", "Opened Help document");
										Help.ShowHelp(this, HPHelp.HelpNamespace);
										break;
								case "ADDNEW":
										ADDURL();
										break;
								case "ADDURL":
										ADDURL();
										break;
								case "DELETE":
										Delete();
										break;
								case "COPY":
										Copy();
										WriteToActivityConsole("Copy to Clipboard", "Copied URLs");
										break;

								case "CLEAR":
										Clear();
										break;
								case "EXIT":
										WriteToActivityConsole("Closed", "Application Closed");
										Application.Exit();
										break;
								case "BROWSETO":
								case "BROWSETOBAR":
										this.BrowseURL();
										break;
								case "REPORT":
										Report();
										break;
								case "ABOUT":
										ShowAboutForm();
										break;
								case "COPYBAR":
										// With a selection, only column 1 of the first selected
										// row is copied; with none, Copy puts every row on the
										// clipboard.
										if (ugResultTeller.Selected.Rows.Count > 0) {
												UltraGridColumn uGridColumn = this.ugResultTeller.DisplayLayout.Bands[0].Columns[1];
												// The second argument of SetDataObject is not given,
												// so the text is not kept on the clipboard after the
												// application exits.
												Clipboard.SetDataObject(this.ugResultTeller.Selected.Rows[0].GetCellValue(uGridColumn).ToString());
										} else {
												Copy();
										}
										WriteToActivityConsole("Copy to Clipboard", "Copied URLs");
										break;
								case "HELPTOPICS":
										WriteToActivityConsole("Help", "Opened Help document");
										Help.ShowHelp(this, HPHelp.HelpNamespace);
										break;
								case "SAVE":
										this.SaveValidLinks();
										break;
								case "SAVEPROFILES":
										this.SaveProfileMannual();
										break;
								case "OPENPROFILE":
										this.OpenProfile();
										break;
								case "SETTINGS":
										WriteToActivityConsole("Settings", "Opened Setting window");
										ShowOptionsForm();
										break;
								case "EMAILALERTS":
										ShowEmailOptionsForm();
										break;
								case "ADD/EDITCRENDENTIALS":
										Add_Editcredentials();
										break;
								case "ACTIVITY":
										ShowActivityForm();
										break;
						}
				}
				void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
				{
						// Shows the worker's percentage after the loading text, for example
						// "Loading...40".
						UpdateLabelMessage(lblLoading, "Loading..." + e.ProgressPercentage);

				}
				void bw_DoWork(object sender, DoWorkEventArgs e)
				{
						// An empty or missing address leaves e.Result null, which
						// bw_RunWorkerCompleted does not treat as failure, so it still calls
						// LoadUrlList.
						string argument = e.Argument as string;
						if ((!string.IsNullOrEmpty(argument))) {
								bool isBackgound = true;
								// Only the download happens here; grid binding is left to the
								// completed handler, which runs back on the UI thread.
								e.Result = LoadFromUrl(argument, isBackgound);
						}
				}

				void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
				{

						UpdateLabelMessage(lblLoading, System.String.Empty);

						// e.Error is tested first, and the short-circuit keeps e.Result from being
						// read when the worker threw. A false result means LoadFromUrl caught and
						// logged an exception.
						if ((e.Error != null) || false.Equals(e.Result)) {
								MessageBox.Show("An error occured");

						} else if (e.Cancelled) {
								MessageBox.Show("Processing cancelled.");
						} else {
								// Binding happens here rather than in bw_DoWork because it touches
								// grid and toolbar controls, which must be used from the UI
								// thread.
								this.LoadUrlList();
								WriteToActivityConsole("Load From Web", "Loaded URLs from web: " + strURL);
						}
				}
				/// <summary>
				/// With isBackground true the list is fetched from the page by GetUrlListFromURL;
				/// otherwise the already gathered list is bound by LoadUrlList. Any exception is
				/// written to the error file and turned into false.
				/// </summary>
				bool LoadFromUrl(string inputURL, bool isBackground)
				{
						try {
								bool isSuccss = false;

								if (isBackground) {
										isSuccss = GetUrlListFromURL(inputURL);

								} else {
										isSuccss = this.LoadUrlList();
								}
								return isSuccss;

						} catch (Exception ex) {
								WriteToErrorFile(ex.ToString());
								return false;
						}

				}
				bool LoadUrlList()
				{
						//Loads the urls into the lists
						try {
								// Counters are reset and the table emptied before refilling, so a
								// reload replaces the previous list instead of adding to it.
								ResetValuesBeforeValidation();
								urlResultData.Clear();
								// GetURLData fills the result from the alitems list gathered
								// earlier.
								GetURLData(alitems, string.Empty);
								// The grid is only rebound and the validate tools enabled when
								// rows exist; an empty list still returns true.
								if ((urlResultData != null && urlResultData.Rows.Count > 0)) {
										ugResultTeller.DataSource = urlResultData;
										ugResultTeller.DataBind();
										lblTotalURLsC.Text = ugResultTeller.Rows.Count.ToString();
										utmLinkManagerTools.Tools["Validatebar"].SharedProps.Enabled = true;
										utmLinkManagerTools.Tools["Validate"].SharedProps.Enabled = true;
								}
								return true;
						} catch (Exception ex) {
								WriteToErrorFile(ex.ToString());
								return false;
						}
				}

				void tmrMain_Tick(object sender, EventArgs e)
				{

						try {
								// The timer is stopped first so another tick cannot start while
								// this one is validating; it stays off unless code called from
								// here turns it back on.
								tmrMain.Enabled = false;
								int MaximumThreads, currentAvailableThreads, t;
								ThreadPool.GetAvailableThreads(out currentAvailableThreads, out t);
								ThreadPool.GetMaxThreads(out MaximumThreads, out t);
								// Available equal to maximum worker threads means no pool worker
								// is busy, which is taken as the previous validation run having
								// finished. For example, a maximum of 32767 with 32765 available
								// means two workers are still running.
								if ((currentAvailableThreads == MaximumThreads)) {
										// A visible Cancel tool is read as a validation job still
										// pending.
										bool toValidate = utmLinkManagerTools.Tools["Cancel"].SharedProps.Visible;
										if ((toValidate && !stopthread)) {
												System.Threading.Thread.SpinWait(900000000);

												ValidateClick(true);
										}
										// No job pending: the loaded list is discarded, the open
										// menus and save tool are re-enabled, and row deletion and
										// multi-column header sorting are allowed again.
										if ((!toValidate)) {
												alitems.Clear();
												EnableOpenMenus();
												utmLinkManagerTools.Tools["Validatebar"].SharedProps.Enabled = true;
												utmLinkManagerTools.Tools["Validatebar"].SharedProps.Visible = true;
												utmLinkManagerTools.Tools["Cancel"].SharedProps.Visible = false;
												utmLinkManagerTools.Tools["SaveReportAsbar"].SharedProps.Enabled = true;
												this.ugResultTeller.DisplayLayout.Bands[0].Override.AllowDelete = DefaultableBoolean.True;
												this.ugResultTeller.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;

												tmrMain.Enabled = false;
										}

								} else {
										// Workers are still busy, so a new run starts only once
										// the scheduled time in next has been reached.
										if ((System.DateTime.Now >= next)) {
												ValidateClick(true);
										}
								}
						} catch (Exception ex) {
								WriteToErrorFile(ex.ToString());
						}
				}
				#endregion

				#region "Functions and Procedures"
				//shows the settings dialog form
				void ShowOptionsForm()
				{
						try {
								// The same Email form serves both the settings dialog and the
								// email alerts dialog; the string passed in, "default" here and
								// "email" below, selects which one it shows.
								Email frm = new Email("default");
								frm.DialogResult = DialogResult.OK;
								frm.StartPosition = FormStartPosition.CenterParent;
								frm.ShowDialog(this);
								frm.Dispose();
								frm = null;
						} catch (Exception ex) {
								WriteToErrorFile(ex.ToString());
						}
				}
				void ShowEmailOptionsForm()
				{
						try {
								Email frm = new Email("email");
								frm.DialogResult = DialogResult.OK;
								frm.StartPosition = FormStartPosition.CenterParent;
								frm.ShowDialog(this);
								frm.Dispose();
								frm = null;
						} catch (Exception ex) {
								WriteToErrorFile(ex.ToString());
						}
				}
				void ShowSaveLogsForm()
				{

						SaveLogs frm = new SaveLogs();
						frm.ShowDialog(this);
						frm.Dispose();
						frm = null;
				}
				void ShowActivityForm()
				{
						// Any exception from the activity dialog is swallowed without being
						// logged.
						try {
								Activity frm = new Activity();
								frm.StartPosition = FormStartPosition.CenterParent;
								frm.ShowDialog(this);
								frm.Dispose();
								frm = null;
						} catch {
						}

				}
				void ShowRegistrationForm()
				{
						try {
								RegisterProduct frm = new RegisterProduct();
								frm.ShowDialog(this);
								frm.Dispose();
								frm = null;
						} catch (Exception ex) {
								WriteToErrorFile(ex.ToString());
						}
				}

				private void ADDURL()
				{
						try {
								AddURLs frmurl = new AddURLs();
								bool tovalidate = false;
								// This reads the validate button's visibility; the value that
								// decides validation after adding stays false.
								bool tovalidate1 = utmLinkManagerTools.Tools["Validatebar"].SharedProps.Visible;
								if (!tovalidate1) {
										tovalidate = false;
								}

								if (frmurl.ShowDialog(this) == DialogResult.OK) {
										strURL = frmurl.urlslist.Text;
										frmurl.Close();
										frmurl.Dispose();
										char[] lineSeparators = new char[] { '\r', '\n' };
										// Splitting on both CR and LF and dropping empty entries
										// turns "a\r\n\r\nb" into two entries, so blank lines and
										// either line ending add nothing.
										string[] urlarray = strURL.Split(lineSeparators, StringSplitOptions.RemoveEmptyEntries);
										ArrayList arrurllist = new ArrayList();

										for (int i = 0; i < urlarray.Length; i++) {
												arrurllist.Add(PrefixHTTP(urlarray[i]));

										}
										GetURLData(arrurllist, "", "");
								}
								// The total to check is taken from the grid's row count even when
								// the dialog was cancelled.
								inttotaltocheck = ugResultTeller.Rows.Count;
								if (tovalidate) {
										ValidateClick(true);
								}
								// Clearing stopthread lets tmrMain_Tick start validations again.
								stopthread = false;

						} catch (Exception ex) {
								WriteToErrorFile(ex.ToString());
						}
				}

				private void Delete()
				{
						//Deletes the selected url headers
						try {
								if ((MessageBox.Show("Are you sure want to Delete the URLs?", "Delete URLs", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)) {
										string statuscode = "";
										// Each selected row is counted out of the total for its
										// status before the rows are removed. Status "200" lowers
										// the found count, "404" the not-found count, and any
										// other non-empty status the others count.
										foreach (UltraGridRow ultrarow in ugResultTeller.Selected.Rows) {
												statuscode = "";
												if ((ultrarow.Cells[2].Value.ToString() != "")) {
														statuscode = ultrarow.Cells[2].Value.ToString();
														if ((statuscode.ToLower() == "200")) {
																intFoundCount = intFoundCount - 1;
																UpdateLabelMessage(lblFoundCount, intFoundCount.ToString());
														} else if ((statuscode.ToLower() == "404")) {
																intNFoundCount = intNFoundCount - 1;
																UpdateLabelMessage(lblNotFoundCount, intNFoundCount.ToString());
														} else {
																intOthersCount = intOthersCount - 1;
																UpdateLabelMessage(lblOthersCount, intOthersCount.ToString());
														}

														// Deletion has not happened yet inside this loop, so
														// this label still shows the count before removal;
														// the total is set again after DeleteSelectedRows.
														UpdateLabelMessage(lblTotalURLsC, ugResultTeller.Rows.Count.ToString());
														if ((lblURLSCheckedC.Text != "")) {
																this.iCheckedCount = iCheckedCount - 1;
																UpdateLabelMessage(lblURLSCheckedC, iCheckedCount.ToString());
														}
												} else {
														UpdateLabelMessage(lblTotalURLsC, ugResultTeller.Rows.Count.ToString());
														if ((lblTotalURLsC.Text != string.Empty)) 
														{
															// An unchecked row only changes the number still to
															// check, worked out as total minus checked, for
															// example 10 - 4 = 6.
															int itocheck = Convert.ToInt32(lblTotalURLsC.Text.Trim(), System.Globalization.CultureInfo.InvariantCulture) - iCheckedCount;
															UpdateLabelMessage(lblURLS2CHECKC, itocheck.ToString());
														}
												}
										}
										// Passing false keeps the grid from showing its own
										// prompt, since the user already confirmed above.
										this.ugResultTeller.DeleteSelectedRows(false);
										UpdateLabelMessage(lblTotalURLsC, ugResultTeller.Rows.Count.ToString());
										// Recomputed after removal; with 10 rows, 4 checked and
										// one unchecked row deleted, this gives 9 - 4 = 5.
										UpdateLabelMessage(lblURLS2CHECKC, (ugResultTeller.Rows.Count - iCheckedCount).ToString());
										WriteToActivityConsole("Delete URL's", "Deleted the URL's from the list");
								}
						} catch (Exception ex) {
								WriteToErrorFile(ex.ToString());
						}
				}
				private void Copy()
				{
						try {
								if ((ugResultTeller.Selected.Rows.Count > 0)) {
										string copiedvalues = "";
										// Each row becomes its non-empty cell values joined with
										// commas and ended by ";" and a newline, so ID 1, URL a,
										// empty status and description OK give "1,a,OK;".
										foreach (UltraGridRow ug in ugResultTeller.Selected.Rows) {
												int count = 0;
												foreach (UltraGridColumn col in ugResultTeller.DisplayLayout.Bands[0].Columns) {
														count++;
														if (count == ugResultTeller.DisplayLayout.Bands[0].Columns.Count) {
																if (ugResultTeller.Rows[ug.Index].GetCellValue(col).ToString() != "") {
																		copiedvalues += ugResultTeller.Rows[ug.Index].GetCellValue(col).ToString();
																}
														} else {
																if (ugResultTeller.Rows[ug.Index].GetCellValue(col).ToString() != "") {
																		copiedvalues += ugResultTeller.Rows[ug.Index].GetCellValue(col).ToString() + ",";
																}
														}

												}
												// A row whose last column is empty leaves a trailing
												// comma, which is removed here, so "1,a," becomes
												// "1,a" before ";".
												char lastcharacter = copiedvalues[copiedvalues.Length - 1];
												if (lastcharacter == ',') {
														copiedvalues = copiedvalues.Remove(copiedvalues.Length - 1, 1);
												}
												copiedvalues += ";";
												copiedvalues += Environment.NewLine;
										}
										Clipboard.SetDataObject(copiedvalues, false);
								} else {
										// With no selection every row is selected first, so the
										// user sees what was copied.
										ugResultTeller.Selected.Rows.AddRange(ugResultTeller.Rows.All);
										string copiedvalues = "";
										foreach (UltraGridRow ug in ugResultTeller.Rows) {
												int count = 0;
												foreach (UltraGridColumn col in ugResultTeller.DisplayLayout.Bands[0].Columns) {
														count++;
														if (count == ugResultTeller.DisplayLayout.Bands[0].Columns.Count) {
																if (ugResultTeller.Rows[ug.Index].GetCellValue(col).ToString() != "") {
																		copiedvalues += ugResultTeller.Rows[ug.Index].GetCellValue(col).ToString();
																}
														} else {
																if (ugResultTeller.Rows[ug.Index].GetCellValue(col).ToString() != "") {
																		copiedvalues += ugResultTeller.Rows[ug.Index].GetCellValue(col).ToString() + ",";
																}
														}

												}
												copiedvalues += ";";
												copiedvalues += Environment.NewLine;
										}
										Clipboard.SetDataObject(copiedvalues, false);
								}
						} catch (Exception ex) {
								WriteToErrorFile(ex.ToString());
						}
				}
				private void Clear()
				{
						//Clears all the URLs in the grid
						try {

								if ((this.ugResultTeller.Rows.Count > 0)) {
										if ((MessageBox.Show("Are you sure want to clear the URLs?", "Clear URLs", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)) {
												// The table is cleared rather than the grid, because
												// the grid is bound to urlResultData and follows it.
												if (urlResultData.Rows.Count > 0) {
														urlResultData.Rows.Clear();
														ResetValuesBeforeValidation();
														if ((greenrotate.Visible)) {
																picline.Visible = false;
																greenrotate.Visible = false;
																lblnextrun.Visible = false;
														}
														if ((tmrMain.Enabled)) {
																tmrMain.Enabled = false;
														}
														// The schedule text, completed count and toolbar are
														// restored to their state before any validation so a
														// new list can be validated at once.
														lbleveryrun.Text = "";
														completedCount = 0;
														utmLinkManagerTools.Tools["Validatebar"].SharedProps.Enabled = true;
														utmLinkManagerTools.Tools["Validatebar"].SharedProps.Visible = true;
														utmLinkManagerTools.Tools["Cancel"].SharedProps.Visible = false;
														utmLinkManagerTools.Tools["Validate"].SharedProps.Enabled = true;
														utmLinkManagerTools.Tools["Validate"].SharedProps.Visible = true;
														WriteToActivityConsole("Clear List", "Cleared Current URL List");

												}
										}
								}
						} catch (Exception ex) {
								WriteToErrorFile(ex.ToString());
						}
				}

				private void SaveProfiles()
				{
						try {
								if ((this.ugResultTeller.Rows.Count > 0)) {
										// Reports go under the user's Documents folder, which is
										// created if it does not exist yet.
										string strPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\URLChecker Reports";
										if (!Directory.Exists(strPath)) {
												Directory.CreateDirectory(strPath);
										}
										StringBuilder mystring = new StringBuilder();

										foreach (UltraGridRow ultraRow in this.ugResultTeller.Rows) {
												// Only grid columns 1 and 5 to 8 are written, each
												// non-empty value followed by "*** ". Empty cells
												// are skipped, so a line's field positions shift
												// when a value is missing.
												var band = this.ugResultTeller.DisplayLayout.Bands[0];
												UltraGridColumn colURL = band.Columns[1];
												UltraGridColumn colStatusCode = band.Columns[5];
												UltraGridColumn colStatuDesc = band.Columns[6];
												UltraGridColumn colLastRunTime = band.Columns[7];
												UltraGridColumn colUserName = band.Columns[8];

												if ((ugResultTeller.Rows[ultraRow.Index].GetCellValue(colURL).ToString() != "")) {
														mystring.Append(ugResultTeller.Rows[ultraRow.Index].GetCellValue(colURL).ToString() + "*** ");
												}
												if ((ugResultTeller.Rows[ultraRow.Index].GetCellValue(colStatusCode).ToString() != "")) {
														mystring.Append(ugResultTeller.Rows[ultraRow.Index].GetCellValue(colStatusCode).ToString() + "*** ");
												}
												if ((ugResultTeller.Rows[ultraRow.Index].GetCellValue(colStatuDesc).ToString() != "")) {
														mystring.Append(ugResultTeller.Rows[ultraRow.Index].GetCellValue(colStatuDesc).ToString() + "*** ");
												}
												if ((ugResultTeller.Rows[ultraRow.Index].GetCellValue(colLastRunTime).ToString() != "")) {
														mystring.Append(ugResultTeller.Rows[ultraRow.Index].GetCellValue(colLastRunTime).ToString() + "*** ");
												}
												if ((ugResultTeller.Rows[ultraRow.Index].GetCellValue(colUserName).ToString() != "")) {
														mystring.Append(ugResultTeller.Rows[ultraRow.Index].GetCellValue(colUserName).ToString() + "*** ");
												}
												mystring.Append(Environment.NewLine);
										}


										SaveFileDialog objSave = new SaveFileDialog();
										objSave.Title = "Save Profile As...";
										objSave.Filter = "URL CHECKER|*.urlc";
										objSave.FileName = "URL Profiles";
										objSave.InitialDirectory = strPath;
										if ((objSave.ShowDialog() == DialogResult.OK)) {
												using (StreamWriter objWriter = new StreamWriter(objSave.FileName)) {
														objWriter.Write(mystring.ToString());
												}
										}
										// The log entry is written whether or not the dialog was
										// confirmed.
										WriteToActivityConsole("Save profile", "Saved the profile in the path: " + objSave.FileName);
								}
						} catch (Exception ex) {
								WriteToErrorFile(ex.ToString());
						}
				}

				void SaveProfileMannual()
				{
						try {
								if ((this.ugResultTeller.Rows.Count > 0)) {
										string strPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\URLChecker Reports";

										SaveFileDialog objSave = new SaveFileDialog();
										objSave.Title = "Save Profile As...";
										objSave.Filter = "URL CHECKER(*.urlc)|*.urlc";
										objSave.FileName = "URL Profiles";
										objSave.InitialDirectory = strPath;
										// The text is built only after the user picks a file, so
										// cancelling does no work.
										if ((objSave.ShowDialog() == DialogResult.OK)) {
												StringBuilder mystring = new StringBuilder();
												// Rows come from the bound table rather than the
												// grid, so every column is written, including those
												// not shown, in the table's column order.
												// OpenProfile reads the fields back by that
												// position.
												DataTable resultTable = this.urlResultData;
												foreach (DataRow dataRow in resultTable.Rows) {

														foreach (DataColumn col in resultTable.Columns) {
																if (col.ColumnName != "PASSWORD") {
																		// Every field, the last included, ends with "***",
																		// so a split line has one extra empty element after
																		// the last column.
																		mystring.Append(dataRow[col].ToString() + "***");
																} else {
																		if (!string.IsNullOrEmpty(dataRow[col].ToString())) {

																				// A non-empty password is stored as the Base64 of
																				// its ASCII bytes, so "abc" is written as "YWJj";
																				// OpenProfile reverses this.
																				byte[] encbuff = System.Text.Encoding.ASCII.GetBytes(dataRow[col].ToString());
																				string encodedtext = Convert.ToBase64String(encbuff);
																				mystring.Append(encodedtext + "***");
																		} else {
																				mystring.Append(dataRow[col].ToString() + "***");
																		}
																}
														}
														// Two newlines end each row; the blank line between
														// rows is skipped by OpenProfile's empty-line check.
														mystring.Append(Environment.NewLine);
														mystring.Append(Environment.NewLine);

												}
												StreamWriter resultprofile;
												resultprofile = new StreamWriter(objSave.FileName);
												resultprofile.Write(mystring.ToString());
												resultprofile.Close();
												resultprofile.Dispose();
												WriteToActivityConsole("Save Profile", "Saved profile in - " + objSave.FileName);
										}

								}
						} catch (Exception ex) {
								WriteToErrorFile(ex.ToString());
						}

				}
				void OpenProfile()
				{
						string strPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\URLChecker Reports";
						OpenFileDialog objOpen = new OpenFileDialog();
						objOpen.Title = "Open Profile";
						objOpen.Filter = "URL Checker File Format(*.urlc)|*.urlc";
						objOpen.InitialDirectory = strPath;
						objOpen.FileName = "*.urlc";
						StreamReader profileReader = null;
						try {
								if (objOpen.ShowDialog() == DialogResult.OK) {
										// Files picked without the .urlc ending are ignored and
										// the current list is left as is.
										if (objOpen.FileName.EndsWith(".urlc")) {
												// Existing rows are removed before reading, so
												// opening a profile replaces the list instead of
												// adding to it.
												if (urlResultData.Rows.Count > 0) {
														urlResultData.Rows.Clear();
												}
												string rlLine = "";
												profileReader = new StreamReader(objOpen.FileName, System.Text.Encoding.UTF8);
												while ((rlLine = profileReader.ReadLine()) != null) {
														if (!string.IsNullOrEmpty(rlLine)) {
																string[] columnSeparators = new string[] { "***" };
																// Fields are read by position from 0 to 8, ID first
																// and AUTH last, matching the column order
																// SaveProfileMannual writes; separators are kept
																// with StringSplitOptions.None so empty fields keep
																// their places.
																string[] arrayLine = rlLine.Split(columnSeparators, StringSplitOptions.None);
																DataRow dResult = urlResultData.NewRow();
																dResult["ID"] = arrayLine[0];
																dResult["URL"] = arrayLine[1];
																dResult["STATUSCODE"] = arrayLine[2];
																dResult["STATUSDESCRIPTION"] = arrayLine[3];
																dResult["LASTRUNTIME"] = arrayLine[4];
																dResult["USERNAME"] = arrayLine[5];
																// An empty password is stored as is; a non-empty one
																// is decoded from Base64 back into ASCII text.
																if (string.IsNullOrEmpty(arrayLine[6])) {
																		dResult["PASSWORD"] = arrayLine[6];
																} else {
																		byte[] encodedBytes = Convert.FromBase64String(arrayLine[6]);
																		string decodedText = System.Text.Encoding.ASCII.GetString(encodedBytes);
																		dResult["PASSWORD"] = decodedText;
																}
																dResult["DOMAIN"] = arrayLine[7];
																dResult["AUTH"] = arrayLine[8];
																urlResultData.Rows.Add(dResult);
														}

												}
												// The grid is rebound only after all lines are read,
												// so it shows the finished table in one step.
												ugResultTeller.DataSource = urlResultData;
												ugResultTeller.DataBind();
												profileReader.Close();
												profileReader.Dispose();
												WriteToActivityConsole("Open Profile", "Opened profile from - " + objOpen.FileName);
										}
								}
						} catch (Exception ex) {
								WriteToErrorFile(ex.ToString());
						} finally {
								// A short line ends the read early; the file is closed all the same.
								if (profileReader != null) profileReader.Close();
						}
				}
				#endregion

		}
}
