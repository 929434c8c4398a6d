/*
 * Loads a saved list of URLs into the result grid at startup and drives validation runs over that
 * grid. The two full-run entry points reset counters, switch toolbar tools and panels, limit the
 * rows to check by registration state and reload options. They then queue rows through
 * ValidateSelectedRow or ValidateGridRow into AddToValidationJobs, which starts a background
 * worker per URL that passes its check. Shared form fields such as threading, single,
 * currenthreadno and endthreadno decide whether a worker starts, so they must be set before rows
 * are queued. Helpers size the result bars, set the timer interval from the options file and build
 * mailto links.
 */
using System;
using System.Collections;
using Infragistics.Win.UltraWinGrid;
using System.Resources;
using Microsoft.VisualBasic;
using System.Xml;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using System.Drawing;
using Infragistics.Win.Misc;
using System.Net;
using System.Threading;
using System.Globalization;
using UrlChecker.Pelrivo;
using System.Windows.Forms;
using System.Data;
using Microsoft.Win32;
using System.IO;
using System.Diagnostics;
using System.Text;


namespace UrlChecker
{
    public partial class EUrlChecker : System.Windows.Forms.Form
    {


        #region Startup Code

        /// <summary>
        /// retrieve last added urls
        /// </summary>
        private void Retrievelastaddedurls()
        {
            try
            {
                string FilePath;
                // The list lives under the user's Documents folder; when the file is absent
                // nothing is loaded and no error is logged.
                FilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\URLChecker Reports\\" + "LoadedURLs.txt";

                if (File.Exists(FilePath))
                {
                    LoadSavedProfile(FilePath);
                }

            }
            catch (Exception ex)
            {
                WriteToErrorFile(ex.ToString());
            }
        }

        /// <summary>
        /// To load saved profile
        /// </summary>
        private void LoadSavedProfile(string filepath)
        {
            // Declared outside the try so the finally block can close it when a read or parse step
            // throws midway.
            StreamReader file = null;
            try
            {
                string line;

                //read saved profile
                file = new StreamReader(filepath);

                // Each non-empty line holds one saved URL as at least nine fields joined by "***".
                // Fields 2 to 4 are ignored and the status columns start blank, so results from an
                // earlier session are not restored.
                while ((line = file.ReadLine()) != null)
                {
                    if (!string.IsNullOrEmpty(line))
                    {
                        string[] split = { "***" };
                        // StringSplitOptions.None keeps empty fields, so positions stay fixed; a
                        // line with an empty username still has field 5 as "" rather than shifting
                        // later fields left, while a line with fewer than nine fields throws
                        // IndexOutOfRangeException.
                        string[] urlresult = line.Split(split, StringSplitOptions.None);
                        DataRow dr = urlResultData.NewRow();
                        dr["ID"] = urlresult[0];
                        dr["URL"] = urlresult[1];
                        dr["STATUSCODE"] = "";
                        dr["STATUSDESCRIPTION"] = "";
                        dr["LASTRUNTIME"] = "";
                        dr["USERNAME"] = urlresult[5];
                        // An empty password field is stored as the empty string. A non-empty one
                        // is Base64 text whose bytes are read as ASCII; invalid Base64 throws
                        // FormatException, which stops loading at that line.
                        if (string.IsNullOrEmpty(urlresult[6]))
                        {
                            dr["PASSWORD"] = urlresult[6];
                        }
                        else
                        {
                            byte[] passwordBytes = Convert.FromBase64String(urlresult[6]);
                            string password = System.Text.ASCIIEncoding.ASCII.GetString(passwordBytes);
                            dr["PASSWORD"] = password;
                        }
                        dr["DOMAIN"] = urlresult[7];
                        dr["AUTH"] = urlresult[8];
                        urlResultData.Rows.Add(dr);
                    }
                }
                file.Close();
                // The grid is bound only after every line is read; if any line throws, the rows
                // added so far stay in urlResultData but this binding is skipped.
                this.ugResultTeller.DataSource = urlResultData;
                this.ugResultTeller.DataBind();
            }
            catch (System.Exception excep)
            {
                WriteToErrorFile(excep.ToString());
            }
            finally
            {
                // A short line ends the read early; the file is closed all the same.
                if (file != null) file.Close();
            }
        }
        #endregion


        #region Button Clicks, Link Label Clicks

        /// <summary>
        /// Shows the about dialog
        /// </summary>
        private void ShowAboutForm()
        {
            // Shown modally with this form as owner, so the call blocks until the dialog closes.
            RegisterProduct aboutForm = new RegisterProduct();
            aboutForm.ShowDialog(this);
        }

        /// <summary>
        /// Absolute URL finder : Mainworker method
        /// </summary>
        private ArrayList GetValidUrlList(string URL,string myMethod)
        {
            // Starts empty and is returned unchanged when the URL is malformed, the download
            // throws, or the method is not GET.
            ArrayList UrlList = new ArrayList();
            var objParser = new ParseContent();
            try
            {
                // The Uri constructor throws UriFormatException on a malformed address, which the
                // outer catch logs before the empty list is returned.
                Uri myUri = new Uri(URL);
                try
                {
                    string strContent = string.Empty;
                    using (WebClient myWeb = new WebClient())
                    {
                        try
                        {
                            myWeb.Headers.Add(HttpRequestHeader.UserAgent, defaultUserAgent);
                            // A failed download is logged here and leaves strContent empty, so the
                            // parser is still given an empty string.
                            strContent = myWeb.DownloadString(URL);
                        }
                        catch (Exception e)
                        {
                            WriteToErrorFile(e.ToString());
                        }

                    }
                    objParser.ContentToParse = strContent;
                    // Case-insensitive invariant comparison, so "get" or "Get" also parse links;
                    // any other method skips parsing.
                    if (string.Compare(myMethod, "GET", true, CultureInfo.InvariantCulture) == 0)
                    {
                        UrlList = objParser.GetResult();
                    }
                }
                catch (NullReferenceException nre)
                {
                    WriteToErrorFile(nre.ToString());
                }
                catch (Exception e)
                {
                    WriteToErrorFile(e.ToString());
                }
            }
            catch (NullReferenceException nre)
            {
                WriteToErrorFile(nre.ToString());
            }
            catch (Exception e)
            {
                WriteToErrorFile(e.ToString());
            }
            return UrlList;
        }

        /// <summary>
        /// Recurring validation of all or the selected url
        /// </summary>
        private void ValidateClick(bool booValidateAll)
        {
            try
            {
                WriteToActivityConsole("Recurring Validate", "Recurring Validation Started");
                // Flags for this run are set before any row is queued; threading "true" makes
                // AddToValidationJobs limit which rows start a worker.
                recvalidate = true;
                cancel = false;
                register = false;
                greenrotate.Visible = false;
                picline.Visible = false;
                lblnextrun.Visible = false;
                lbleveryrun.Visible = false;
                lbllastruntime.Visible = false;
                Checkauthsetting();
                completedCount = 0;
                threading = "true";

                // With rows present, the result panel replaces the task panel and Cancel replaces
                // the validate bar for the run; with none, those tools stay available.
                if (ugResultTeller.Rows.Count > 0)
                {
                    pnlValidateTasks.Visible = false;
                    pnlResult.Visible = true;
                    ultraExpandableGroupBox1.HeaderAppearance.ImageBackground = UrlCheckerResources.resultbar1;
                    utmLinkManagerTools.Tools["Validatebar"].SharedProps.Visible = false;
                    utmLinkManagerTools.Tools["Cancel"].SharedProps.Visible = true;
                    utmLinkManagerTools.Tools["Validate"].SharedProps.Enabled = false;
                    utmLinkManagerTools.Tools["GridContextMenu"].SharedProps.Enabled = false;
                }
                else
                {
                    utmLinkManagerTools.Tools["Validatebar"].SharedProps.Visible = true;
                    utmLinkManagerTools.Tools["Cancel"].SharedProps.Visible = false;
                    utmLinkManagerTools.Tools["GridContextMenu"].SharedProps.Enabled = true;
                }

                // Deleting rows is blocked during the run, since each queued job carries its row
                // index.
                ugResultTeller.DisplayLayout.Bands[0].Override.AllowDelete = DefaultableBoolean.False;
                ugResultTeller.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.Select;
                DisableOpenMenus();
                SaveHtmlReportImage("");
                utmLinkManagerTools.Tools["Validatebar"].SharedProps.Enabled = false;

                // Checked again after the panel setup so that, on an empty grid, the validate bar
                // is re-enabled and the menus restored before returning.
                if (ugResultTeller.Rows.Count <= 0)
                {
                    utmLinkManagerTools.Tools["Validatebar"].SharedProps.Enabled = true;
                    MessageBox.Show(UrlCheckerResources.NoURLsToValidate, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    EnableOpenMenus();
                    return;
                }

                inttotaltocheck = 0;
                // Registered copies check every row; otherwise at most five are checked. The
                // evaluation notice appears only on the first recurring run with more than five
                // rows, because firstrun is cleared. For example, eight rows when unregistered
                // give inttotaltocheck = 5.
                if (IsRegisteredUser())
                {
                    register = true;
                    inttotaltocheck = ugResultTeller.Rows.Count;
                }
                else
                {
                    if (firstrun && ugResultTeller.Rows.Count > 5)
                    {
                        firstrun = false;
                        MessageBox.Show(UrlCheckerResources.EvalText1 + "\r\n" + UrlCheckerResources.EvalText2, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    inttotaltocheck = Math.Min(ugResultTeller.Rows.Count, 5);
                }

                // Counters are reset and options reloaded after the row limit is known, so the run
                // starts from zero with current settings.
                ResetValuesBeforeValidation();
                LoadOptionsFromXMLFile();

                // Validating a selection queues only the first selected row and returns before the
                // full-grid reset below.
                if (!booValidateAll && ugResultTeller.Selected.Rows.Count > 0)
                {
                    lblTotalURLsC.Text = UrlCheckerResources.One;
                    ValidateSelectedRow();
                    return;
                }

                // Resets text colour and clears columns 2 to 4 for every row, including rows
                // beyond the evaluation limit; urlResultData rows are indexed by the grid's row
                // index.
                for (int rowIndex = 0; rowIndex < ugResultTeller.Rows.Count; rowIndex++)
                {
                    ugResultTeller.Rows[rowIndex].Appearance.ForeColor = Color.Black;
                    urlResultData.Rows[rowIndex][2] = "";
                    urlResultData.Rows[rowIndex][3] = "";
                    urlResultData.Rows[rowIndex][4] = "";
                }

                if (inttotaltocheck > 0)
                {
                    // Sets the recurring timer interval from the options file before any row is
                    // queued.
                    ConvertMinutesToMilliseconds();
                    lblTotalURLsC.Text = ugResultTeller.Rows.Count.ToString(CultureInfo.InvariantCulture);
                    iCheckedCount = 0;
                    // endthreadno caps the workers: with threading "true", AddToValidationJobs
                    // starts one only while currenthreadno is below it. For example, with
                    // totalthread 3 and five rows, rows 0 to 2 start workers in this loop and rows
                    // 3 and 4 do not, unless single is "true".
                    endthreadno = totalthread;

                    // Rows are queued in order from index 0, so an unregistered run checks the
                    // first five rows.
                    int rowsToCheck = register ? ugResultTeller.Rows.Count : inttotaltocheck;
                    for (int rowIndex = 0; rowIndex < rowsToCheck; rowIndex++)
                    {
                        currenthreadno = rowIndex;
                        ValidateGridRow(rowIndex);
                    }
                }
                else
                {
                    MessageBox.Show(UrlCheckerResources.NoUrl, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    EnableOpenMenus();
                }
            }
            catch (Exception ex)
            {
                WriteToErrorFile(ex.ToString());
            }
        }

        /// <summary>
        /// One time validation of all or the selected url
        /// </summary>
        private void SingleValidateClick(bool booValidateAll)
        {
            try
            {
                WriteToActivityConsole("Validate", "Validation Started");
                // Unlike the recurring run, counters are reset first, and threading "false" lets
                // every queued row start its own worker regardless of endthreadno.
                ResetValuesBeforeValidation();
                recvalidate = false;
                cancel = false;
                register = false;
                lbleveryrun.Visible = false;
                lbllastruntime.Visible = false;
                completedCount = 0;
                threading = "false";
                Checkauthsetting();

                if (ugResultTeller.Rows.Count > 0)
                {
                    pnlValidateTasks.Visible = false;
                    pnlResult.Visible = true;
                    ultraExpandableGroupBox1.HeaderAppearance.ImageBackground = UrlCheckerResources.resultbar1;
                    utmLinkManagerTools.Tools["Validate"].SharedProps.Enabled = false;
                    utmLinkManagerTools.Tools["Validatebar"].SharedProps.Enabled = false;
                    utmLinkManagerTools.Tools["Cancel"].SharedProps.Visible = true;
                    utmLinkManagerTools.Tools["GridContextMenu"].SharedProps.Enabled = false;
                }
                else
                {
                    utmLinkManagerTools.Tools["Cancel"].SharedProps.Visible = false;
                    utmLinkManagerTools.Tools["GridContextMenu"].SharedProps.Enabled = true;
                }

                ugResultTeller.DisplayLayout.Bands[0].Override.AllowDelete = DefaultableBoolean.False;
                ugResultTeller.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.Select;
                DisableOpenMenus();
                SaveHtmlReportImage("");

                // On an empty grid the menus are restored and nothing is queued.
                if (ugResultTeller.Rows.Count <= 0)
                {
                    MessageBox.Show(UrlCheckerResources.NoURLsToValidate, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    EnableOpenMenus();
                    return;
                }

                inttotaltocheck = 0;
                if (IsRegisteredUser())
                {
                    register = true;
                    inttotaltocheck = ugResultTeller.Rows.Count;
                }
                else
                {
                    // The evaluation notice appears on every one-time run with more than five
                    // rows, since this path neither checks nor clears firstrun.
                    if (ugResultTeller.Rows.Count > 5)
                    {
                        MessageBox.Show(UrlCheckerResources.EvalText1 + "\r\n" + UrlCheckerResources.EvalText2, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    inttotaltocheck = Math.Min(ugResultTeller.Rows.Count, 5);
                }

                LoadOptionsFromXMLFile();

                if (!booValidateAll && ugResultTeller.Selected.Rows.Count > 0)
                {
                    lblTotalURLsC.Text = UrlCheckerResources.One;
                    ValidateSelectedRow();
                    return;
                }

                // Only columns 2 and 3 are cleared here; column 4 keeps its previous value.
                for (int rowIndex = 0; rowIndex < ugResultTeller.Rows.Count; rowIndex++)
                {
                    ugResultTeller.Rows[rowIndex].Appearance.ForeColor = Color.Black;
                    urlResultData.Rows[rowIndex][2] = "";
                    urlResultData.Rows[rowIndex][3] = "";
                }

                if (inttotaltocheck > 0)
                {
                    ConvertMinutesToMilliseconds();
                    lblTotalURLsC.Text = ugResultTeller.Rows.Count.ToString(CultureInfo.InvariantCulture);
                    iCheckedCount = 0;

                    // With no registration, rows 0 to 4 are queued and later rows stay untouched
                    // apart from the clearing above.
                    int rowsToCheck = register ? ugResultTeller.Rows.Count : inttotaltocheck;
                    for (int rowIndex = 0; rowIndex < rowsToCheck; rowIndex++)
                    {
                        ValidateGridRow(rowIndex);
                    }
                }
                else
                {
                    MessageBox.Show(UrlCheckerResources.NoUrl, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    EnableOpenMenus();
                }
            }
            catch (Exception ex)
            {
                WriteToErrorFile(ex.ToString());
            }
        }

        /// <summary>
        /// Validates only the selected url
        /// </summary>
        private void SpecificValidate()
        {
            try
            {
                // Does nothing without a selection; otherwise it queues the first selected row
                // without resetting counters or clearing other rows.
                if (ugResultTeller.Selected.Rows.Count > 0)
                {
                    Checkauthsetting();
                    // single "true" makes AddToValidationJobs start a worker even when a recurring
                    // run's thread limit is reached; this method does not set it back.
                    single = "true";
                    UltraGridColumn urlColumn = ugResultTeller.DisplayLayout.Bands[0].Columns[1];
                    ValidateSelectedRow();
                    // The log entry is written after queuing and names the URL from column 1 of
                    // the first selected row.
                    WriteToActivityConsole("Validate", "Validating the URL: " + ugResultTeller.Selected.Rows[0].GetCellValue(urlColumn).ToString());
                }
            }
            catch (Exception ex)
            {
                WriteToErrorFile(ex.ToString());
            }
        }
        #endregion

        #region "CheckURL code"

        /// <summary>
        /// Queues the first selected grid row for validation
        /// </summary>
        private void ValidateSelectedRow()
        {
            // VisibleIndex is passed as the row position that the job and UpdateGrid use; columns
            // 1 and 5 to 8 supply the URL and credential values, read through GetCellValue.
            ColumnsCollection columns = ugResultTeller.DisplayLayout.Bands[0].Columns;
            UltraGridRow selectedRow = ugResultTeller.Selected.Rows[0];
            AddToValidationJobs(selectedRow.GetCellValue(columns[1]).ToString(),
                                selectedRow.VisibleIndex,
                                selectedRow.GetCellValue(columns[5]).ToString(),
                                selectedRow.GetCellValue(columns[6]).ToString(),
                                selectedRow.GetCellValue(columns[7]).ToString(),
                                selectedRow.GetCellValue(columns[8]).ToString());
        }

        /// <summary>
        /// Queues the grid row at the given index for validation
        /// </summary>
        private void ValidateGridRow(int rowIndex)
        {
            UltraGridRow row = ugResultTeller.Rows[rowIndex];
            // Uses each cell's display Text, so values arrive as the grid shows them rather than
            // as raw cell values.
            AddToValidationJobs(row.Cells[1].Text, rowIndex, row.Cells[5].Text, row.Cells[6].Text, row.Cells[7].Text, row.Cells[8].Text);
        }

        /// <summary>
        /// Starts a background worker that checks the given url
        /// </summary>
        private bool AddToValidationJobs(string inputURL, int intcounter, string strusname, string strupass, string strudom, string struauth)
        {
            // A worker starts for one-time runs (threading not "true"), for a single-row check
            // (single "true"), or while the recurring row index is below endthreadno; otherwise
            // the row is skipped, yet true is returned either way.
            bool startWorker = threading != "true" || currenthreadno < endthreadno || single == "true";
            if (startWorker)
            {
                callUrl = new WaitCallback(CheckUrl);
                KeyProperties urlProperties = new KeyProperties();
                // On an unparsable URL, TryCreate leaves Address null and the worker still starts
                // with it.
                Uri.TryCreate(inputURL.Trim(), UriKind.Absolute, out urlProperties.Address);
                urlProperties.IncCounter = intcounter;
                urlProperties.urlauth = struauth;
                urlProperties.urldomain = strudom;
                urlProperties.urlpass = strupass;
                urlProperties.urluname = strusname;

                // A new worker is created per URL; the field keeps only the latest one, while
                // myWorkers keeps every one started.
                bwUrlValidator = new System.ComponentModel.BackgroundWorker();
                bwUrlValidator.WorkerSupportsCancellation = true;
                bwUrlValidator.DoWork += new System.ComponentModel.DoWorkEventHandler(bwUrlValidator_DoWork);
                bwUrlValidator.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bwUrlValidator_RunWorkerCompleted);
                bwUrlValidator.RunWorkerAsync(urlProperties);
                myWorkers.Add(bwUrlValidator);
                // Marks column 3 of that row as "Checking..." right after the worker is launched.
                UpdateGrid(intcounter, 3, "Checking...");
            }
            return true;
        }

        private void bwUrlValidator_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
        }
        #endregion

        #region "Miscellaneous Functions"

        /// <summary>
        /// Sets the width of the result bars
        /// </summary>
        private void SetUrlResultBar()
        {
            try
            {
                // Each bar width is its share of all grid rows on a 0 to 100 scale using integer
                // division: 3 found out of 12 rows gives 25, and 1 out of 3 gives 33. An empty
                // grid divides by zero; the DivideByZeroException is an ArithmeticException, so it
                // is logged and the bars keep their widths.
                int totalRows = ugResultTeller.Rows.Count;
                lblFoundbar.Width = intFoundCount * 100 / totalRows;
                lblNFoundbar.Width = intNFoundCount * 100 / totalRows;
                lblOthersbar.Width = intOthersCount * 100 / totalRows;
            }
            catch (ArithmeticException ae)
            {
                WriteToErrorFile(ae.ToString());
            }
            catch (Exception ex)
            {
                WriteToErrorFile(ex.ToString());
            }
        }

        /// <summary>
        /// Resets counters and result labels
        /// </summary>
        private void ResetValuesBeforeValidation()
        {
            // Counters, bar widths and count labels return to zero together so a new run's totals
            // and bars start in step; the count labels also go back to a fixed left position.
            string zero = UrlCheckerResources.Zero;
            iCheckedCount = 0;
            intFoundCount = 0;
            intNFoundCount = 0;
            intOthersCount = 0;
            lblFoundbar.Width = 0;
            lblNFoundbar.Width = 0;
            lblOthersbar.Width = 0;
            lblFoundCount.Text = zero;
            lblNotFoundCount.Text = zero;
            lblOthersCount.Text = zero;
            lblTotalURLsC.Text = zero;
            lblURLSCheckedC.Text = zero;
            lblURLS2CHECKC.Text = zero;
            lblFoundCount.Left = 398;
            lblNotFoundCount.Left = 398;
            lblOthersCount.Left = 398;
        }

        /// <summary>
        /// Checks whether the product is registered
        /// </summary>
        private bool IsRegisteredUser()
        {
            // Defaults to unregistered: any exception from the registry check, including a null
            // urlCheckerRegistryDetails, yields false and limits runs to five rows.
            bool isRegistered = false;
            try
            {
                isRegistered = urlCheckerRegistryDetails.IsRegistered();
            }
            catch (NullReferenceException nre)
            {
                WriteToErrorFile(nre.ToString());
            }
            catch (Exception ex)
            {
                WriteToErrorFile(ex.ToString());
            }
            return isRegistered;
        }

        /// <summary>
        /// Opens the default mail client
        /// </summary>
        private static void OpenEmail(string emailAddress, string subject, string body)
        {
            // Adds the scheme unless the first seven characters already read "mailto:" in any
            // case, then appends subject and body as query parts. For example, recipient, "Hi" and
            // "Text" give "mailto:recipient?subject=Hi&body=Text"; with an empty subject the body
            // follows "?" instead.
            string mailLink = emailAddress;
            if (Microsoft.VisualBasic.Strings.Left(mailLink, 7).ToLower() != "mailto:")
            {
                mailLink = "mailto:" + mailLink;
            }
            if (subject != "")
            {
                mailLink = mailLink + "?subject=" + subject;
            }
            if (body != "")
            {
                mailLink += subject == string.Empty ? "?" : "&";
                mailLink = mailLink + "body=" + body;
            }
            try
            {
                // The desktop's opener hands the mailto link to the default mail handler.
                Utilities.OpenWithDesktop(mailLink);
            }
            catch (Exception ex)
            {
                WriteToErrorFile(ex.ToString());
            }
        }

        /// <summary>
        /// Reads the recurring interval in minutes from the options file and applies it to tmrMain
        /// in milliseconds, keeping 5 minutes when the file cannot be read or holds no TimeInterval
        /// element.
        /// </summary>
        private void ConvertMinutesToMilliseconds()
        {
            intervalMinutes = 5;
            XmlTextReader reader = new XmlTextReader(Environment.GetEnvironmentVariable("appdata") + "\\Welmetix.com\\URLChecker 3.0\\v3.0\\Options.xml");
            // A null XmlResolver stops the reader from fetching external resources such as a DTD
            // referenced by the file.
            reader.XmlResolver = null;
            try
            {
                // Each TimeInterval element overwrites intervalMinutes, so the last one wins; a
                // non-numeric value throws inside the try, which ends the read with the value
                // found before it.
                while (reader.Read())
                {
                    reader.MoveToContent();
                    if (reader.Name == "TimeInterval")
                    {
                        intervalMinutes = Convert.ToInt32(reader.ReadString());
                    }
                }
                reader.Close();
            }
            catch (XmlException xmle)
            {
                WriteToErrorFile(xmle.ToString());
            }
            catch (Exception ex)
            {
                WriteToErrorFile(ex.ToString());
            }
            finally
            {
                if ((reader != null))
                {
                    reader.Close();
                    reader = null;
                }
            }
            // For example, 5 minutes gives 300000. Values above 35791 minutes exceed the Int32
            // range, and the resulting OverflowException is thrown outside the try, so it reaches
            // the caller's handler.
            intervalMilliseconds = Convert.ToInt32(TimeSpan.FromMinutes(intervalMinutes).TotalMilliseconds);
            tmrMain.Interval = intervalMilliseconds;
        }

        #endregion


    }
}
