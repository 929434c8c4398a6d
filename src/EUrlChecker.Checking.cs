/*
 * Loads URLs from files or pasted text into the result table, checks each one on a
 * BackgroundWorker, and writes the outcomes back to the grid, the colour of each row and the
 * counters. Each DoWork call receives a KeyProperties job and runs CheckUrl or
 * CheckUrlWithoutAuthentication, depending on the authenticate option. These then report through
 * URLCheckerStatus or URLCheckerSingleStatus, depending on the single flag. The grid and label
 * helpers move writes onto the UI thread through Invoke, so worker threads can call them.
 * RunWorkerCompleted counts the workers that finish; when the count reaches the row total it
 * closes the run, and in recurring mode it queues the next batch of rows. Options come from an XML
 * file under the user's application data folder.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Net.Mail;
using System.Net.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web.Services;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using System.ComponentModel;
using iTextSharp.text;
using System.Collections.ObjectModel;
using UrlChecker.Pelrivo;
using Infragistics.Win.UltraWinStatusBar;

namespace UrlChecker
{
    public partial class EUrlChecker : Form
    {
        #region bwUrlValidator_Functions
        /// <summary>
        /// Calls CheckUrl function for each threads with progress bar populated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void bwUrlValidator_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // sender is the worker that raised the event, and the job arrives as the
                // RunWorkerAsync argument; an argument that is not a KeyProperties gives null
                // here.
                BackgroundWorker worker = sender as BackgroundWorker;
                KeyProperties InputState = e.Argument as KeyProperties;
                // A worker already asked to stop marks its row's description cell (column 3) as
                // Cancelled and sets e.Cancel, so RunWorkerCompleted sees Cancelled and does not
                // add it to completedCount.
                if (worker.CancellationPending == true)
                {
                    UpdateGrid(InputState.IncCounter, 3, "Cancelled");
                    e.Cancel = true;
                    return;
                }

                // The form-wide cancel flag, set by CancelPendingValidationJobs, also stamps the
                // time in column 4 but leaves e.Cancel unset. The completion handler therefore
                // still counts this worker, which lets the count reach the total and clear the
                // flag.
                if (cancel)
                {
                    UpdateGrid(InputState.IncCounter, 3, "Cancelled");
                    UpdateGrid(InputState.IncCounter, 4, DateTime.Now.ToString());
                    return;
                }

                if (InputState != null)
                {

                    // enableauth comes from the authenticate option. CheckUrl hands the whole job,
                    // per-row values included, to the validator, while the other path hands over
                    // only the address.
                    if (enableauth == true)
                    {
                        CheckUrl(InputState);
                    }
                    else
                    {
                        CheckUrlWithoutAuthentication(InputState);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged; DoWork then ends normally, so e.Error stays null and
                // the worker is counted as finished.
                WriteToErrorFile(ex.ToString());
            }
        }

        /// <summary>
        /// Whenever bwUrlValidator bw thread run finished, this event is captured for further operations.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void bwUrlValidator_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Every finished worker is recorded here, including errored and cancelled ones,
                // before those cases return early.
                myCompletedWorkers.Add(sender);

                // Errored or cancelled workers do not add to completedCount, so they do not move
                // the run toward its end-of-run block.
                if (e.Error != null)
                {
                    return;
                }
                else if (e.Cancelled)
                {
                    return;
                }

                // completedCount counts normal finishes across the whole run and is compared with
                // inttotaltocheck both for the end of the run and for the batch refill below.
                completedCount = completedCount + 1;

                // With register set, the total is taken again from the grid's current row count,
                // so rows added while the run is in progress count toward it.
                if (register)
                {
                    inttotaltocheck = ugResultTeller.Rows.Count;
                }


                // The test is equality, so this block runs once, for the worker whose finish makes
                // the counts meet.
                if (inttotaltocheck == completedCount)
                {
                    // A cancelled run skips all reporting and only clears cancel, so later jobs
                    // are no longer stamped Cancelled by DoWork.
                    if (cancel == false)
                    {
                        savelogSettings();

                        // Saving reports and the grid's context menu are re-enabled now that the
                        // results are final.
                        utmLinkManagerTools.Tools["SaveReportAsbar"].SharedProps.Enabled = true;
                        utmLinkManagerTools.Tools["GridContextMenu"].SharedProps.Enabled = true;
                        EnableOpenMenus();
                        SetUrlResultBar();

                        // Each count label sits 5 pixels right of its bar. For example, a bar at
                        // Left 100 with Width 60 puts its count at 165. This comes after
                        // SetUrlResultBar, so it uses the bar widths as they stand at that point.
                        lblFoundCount.Left = lblFoundbar.Left + lblFoundbar.Width + 5;
                        lblNotFoundCount.Left = lblNFoundbar.Left + lblNFoundbar.Width + 5;
                        lblOthersCount.Left = lblOthersbar.Left + lblOthersbar.Width + 5;

                        // An unreadable report setting sends no mail; the rest of the run's end goes on.
                        string ereport = "";
                        // The ereport option is read from the options file at each run end rather
                        // than taken from the fields loaded by LoadOptionsFromXMLFile.
                        // SelectSingleNode returns null for a missing node, so InnerText throws
                        // into the catch.
                        try
                        {
                            string appPath = "\\Welmetix.com\\URLChecker 3.0\\v3.0\\";
                            string optionsPath = System.Environment.GetEnvironmentVariable("appdata") + appPath + "Options.xml";
                            XmlDocument xml = new XmlDocument();
                            // A null XmlResolver stops the loader from fetching external resources
                            // such as DTDs.
                            xml.XmlResolver = null;
                            xml.Load(optionsPath);
                            XmlNode xn = xml.SelectSingleNode("/Options/ereport");
                            ereport = xn.InnerText;
                        }
                        catch (Exception ex)
                        {
                            WriteToErrorFile(ex.ToString());
                        }

                        // One timestamp feeds the stored run date and time, the last-run label and
                        // the next-run time, so all three agree.
                        DateTime timeVar = System.DateTime.Now;
                        rundate = timeVar.ToShortDateString();
                        runtime = timeVar.ToShortTimeString();

                        // Lowering the case first means Every Run or EVERY RUN also sends mail;
                        // any other value, including the empty default, sends none.
                        if (ereport.ToLower() == "every run")
                        {
                            sendemail();
                        }


                        lbleveryrun.Visible = true;
                        // The label shows timeintrval as text, while the next-run time below is
                        // computed from the separate intervalMinutes field.
                        lbleveryrun.Text = "Currently Running For Every " + timeintrval + " Minutes";
                        lbllastruntime.Visible = true;
                        lbllastruntime.Text = "Last Run Time: " + timeVar;
                        // Example: a run ending at 10:00 with intervalMinutes 15 gives a next run of 10:15.
                        next = timeVar.AddMinutes(intervalMinutes);

                        WriteUrlActivityLog();
                        // threading is compared to the lower-case string true. In recurring mode
                        // the timer is switched back on for the next run; otherwise the Validate
                        // tools come back, Cancel is hidden and the timer is stopped.
                        if (threading == "true")
                        {
                            tmrMain.Enabled = true;
                            picline.Visible = true;
                            greenrotate.Visible = true;

                            lblnextrun.Visible = true;
                            // The spinner is green only when the not-found and other-error labels
                            // both read 0; any failure in the run shows the red spinner. Both
                            // branches set the same next-run text.
                            if (lblNotFoundCount.Text == "0" && lblOthersCount.Text == "0")
                            {
                                greenrotate.Image = UrlCheckerResources.greenloading;
                                lblnextrun.Text = "Next Run Time: " + next;
                            }
                            else
                            {
                                greenrotate.Image = UrlCheckerResources.redloading;
                                lblnextrun.Text = "Next Run Time: " + next;
                            }
                            WriteToActivityConsole("Validate", "Recurring Validation Completed");
                        }
                        else
                        {
                            utmLinkManagerTools.Tools["Validatebar"].SharedProps.Visible = true;
                            utmLinkManagerTools.Tools["Validatebar"].SharedProps.Enabled = true;
                            utmLinkManagerTools.Tools["Validate"].SharedProps.Enabled = true;
                            utmLinkManagerTools.Tools["Cancel"].SharedProps.Visible = false;
                            tmrMain.Enabled = false;
                            lbleveryrun.Text = "";
                            lbllastruntime.Visible = false;
                            WriteToActivityConsole("Validate", "Validation Completed");
                        }
                        // This runs at the end of both recurring and one-off runs, but not after a
                        // cancelled one.
                        SavetoMemory();
                    }
                    else
                    {
                        // Without this reset every later DoWork would keep stamping its row
                        // Cancelled.
                        cancel = false;
                    }
                }

                // This is the batch refill in recurring mode. Once the completed count reaches the
                // current batch end, the next totalthread rows are queued. Example with
                // totalthread 5 and 12 rows: at completedCount 5, rows 5–9 are queued and endthreadno
                // becomes 10. At completedCount 10 only rows 10 and 11 exist, so just those two are
                // queued.
                if (threading == "true" && endthreadno == completedCount && inttotaltocheck > completedCount)
                {
                    // sumendthread is the exclusive end of the next batch. The outer test
                    // guarantees that row completedCount exists, so the first pass through the
                    // loop always moves endthreadno forward.
                    int sumendthread = endthreadno + totalthread;
                    // By the outer condition, completedCount equals the old endthreadno, so the
                    // new batch starts right after the last one.
                    startthreadno = completedCount;

                    while (startthreadno <= sumendthread - 1)
                    {
                        if (inttotaltocheck > startthreadno)
                        {
                            currenthreadno = startthreadno;
                            endthreadno = sumendthread;
                            // In the result table's column order, cells 1 and 5 to 8 are URL,
                            // USERNAME, PASSWORD, DOMAIN and AUTH. The row index itself becomes
                            // the job's counter, which the status writers later use as the grid
                            // row.
                            AddToValidationJobs(ugResultTeller.Rows[startthreadno].Cells[1].Text, startthreadno, ugResultTeller.Rows[startthreadno].Cells[5].Text, ugResultTeller.Rows[startthreadno].Cells[6].Text, ugResultTeller.Rows[startthreadno].Cells[7].Text, ugResultTeller.Rows[startthreadno].Cells[8].Text);
                        }
                        startthreadno = startthreadno + 1;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the handler, including a missing toolbar key, is logged and the
                // rest of the handler is skipped.
                WriteToErrorFile(ex.ToString());
            }
        }

        private void lnkCancel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link only forwards to the shared cancel routine.
            CancelPendingValidationJobs();
        }

        private void CancelPendingValidationJobs()
        {
            // Workers already running are not stopped here. Setting cancel makes jobs that reach
            // DoWork afterwards mark their rows Cancelled, and the completion handler clears the
            // flag once the count reaches the total.
            try
            {
                utmLinkManagerTools.Tools["Validatebar"].SharedProps.Visible = true;
                utmLinkManagerTools.Tools["Validatebar"].SharedProps.Enabled = true;
                utmLinkManagerTools.Tools["Validate"].SharedProps.Visible = true;
                utmLinkManagerTools.Tools["Validate"].SharedProps.Enabled = true;
                utmLinkManagerTools.Tools["Cancel"].SharedProps.Visible = false;
                utmLinkManagerTools.Tools["GridContextMenu"].SharedProps.Enabled = true;
                // cancel is read by both DoWork and RunWorkerCompleted, and it stays true until a
                // run's count reaches its total.
                cancel = true;
                recvalidate = false;

                EnableOpenMenus();
                EnableSaveMenus();
                // Disabling tmrMain means it raises no more ticks, and the recurring-run
                // indicators are hidden along with it.
                tmrMain.Enabled = false;
                picline.Visible = false;
                greenrotate.Visible = false;
                lblnextrun.Visible = false;
                lbleveryrun.Visible = false;
                lbllastruntime.Visible = false;
                WriteToActivityConsole("Stop Validation", "Cancelled Pending Validation Jobs");
            }
            catch (Exception ex)
            {
                WriteToErrorFile(ex.ToString());
            }
        }
        #endregion

        #region url Data Collection

        /// <summary>
        /// Chooses a parser by file extension, in any case. A missing file adds nothing, and every
        /// path returns an empty string.
        /// </summary>
        private string GetURLData(string inputFileName)
        {
            string errorMessage = string.Empty;

            if (System.IO.File.Exists(inputFileName))
            {
                // The file is read whole as UTF-8 for the HTML and regex branches; the .txt branch
                // opens the file again on its own and reads it line by line.
                System.IO.StreamReader readerObj = new System.IO.StreamReader(inputFileName, System.Text.Encoding.UTF8);
                string fileContent = readerObj.ReadToEnd();
                readerObj.Close();
                readerObj.Dispose();

                if (inputFileName.ToLower().EndsWith(".html") || inputFileName.ToLower().EndsWith(".htm"))
                {
                    ArrayList getURLs = new ArrayList();
                    // LinkFinder parses the HTML for links, and only entries with a non-null Href
                    // are kept.
                    foreach (LinkItem i in LinkFinder.Find(fileContent))
                    {
                        if (i.Href != null) getURLs.Add(i.Href);
                    }

                    // A page with no usable links falls back to scanning the raw HTML with the URL
                    // regex, the same as an unknown extension.
                    if (getURLs.Count > 0)
                    {
                        errorMessage = GetURLData(getURLs, inputFileName);
                    }
                    else
                    {
                        errorMessage = GetURLData(fileContent, inputFileName);
                    }
                }
                else if (inputFileName.ToLower().EndsWith(".txt"))
                {
                    errorMessage = GetURLData_text(fileContent, inputFileName);
                }
                else
                {
                    // Any other extension, or none at all, has its whole content scanned with the
                    // URL regex.
                    errorMessage = GetURLData(fileContent, inputFileName);
                }
            }

            return errorMessage;
        }

        private string GetURLData(ArrayList inputList, string inputFileName)
        {
            // IDs continue from the grid's row count. For example, 3 existing rows give the new
            // entries IDs 4, 5 and so on. Links are added as they are, with no regex check, apart
            // from the http prefix added by AddToResultTable.
            int intCounting = ugResultTeller.Rows.Count;

            foreach (string singleUrl in inputList)
            {
                intCounting++;
                AddToResultTable(intCounting, singleUrl, inputFileName);
            }
            return string.Empty;
        }

        private string GetURLData(string inputContent, string inputFileName)
        {
            try
            {
                // Every regex match in the text becomes a row. Exceptions are swallowed, so a
                // failure keeps the rows already added and returns empty.
                Regex urlRegexObj = GetURLRegex();
                MatchCollection urlMatchCollection = null;

                urlMatchCollection = urlRegexObj.Matches(inputContent);
                // The row count is read once, so the IDs given within this call run in sequence
                // from it.
                int intCounting = ugResultTeller.Rows.Count;

                foreach (Match singleMatch in urlMatchCollection)
                {
                    intCounting++;
                    AddToResultTable(intCounting, singleMatch.Value, inputFileName);
                }
            }
            catch (Exception)
            {
            }

            return string.Empty;
        }

        private string GetURLData_text(string inputContent, string inputFileName)
        {
            String strLine = "";
            try
            {
                if (System.IO.File.Exists(inputFileName))
                {

                    // Match returns only the first match on a line, so a line holding two URLs
                    // yields one row.
                    Regex urlRegexObj = GetURLRegex();
                    StreamReader sr = new StreamReader(inputFileName);
                    while ((strLine = sr.ReadLine()) != null)
                    {
                        Match urlMatch = null;

                        urlMatch = urlRegexObj.Match(strLine);
                        // The ID is worked out again for each line as the grid's current row count
                        // plus one.
                        int intCounting = ugResultTeller.Rows.Count;

                        // A failed Match has an empty Value, so lines without a URL add nothing.
                        if (string.IsNullOrEmpty(urlMatch.Value) == false)
                        {
                            intCounting++;
                            AddToResultTable(intCounting, urlMatch.Value, inputFileName);
                        }
                    }
                    sr.Close();
                }
            }
            catch (Exception)
            {
            }

            return string.Empty;
        }


        private string GetURLData(string[] inputContent, string inputFileName, string temp)
        {
            // Each string is scanned on its own, and matches go through AddToResultTable_new,
            // which also fills the status columns with empty strings.
            Regex urlRegexObj = GetURLRegex();
            MatchCollection urlMatchCollection = null;

            foreach (string strContent in inputContent)
            {
                urlMatchCollection = urlRegexObj.Matches(strContent);
                // For each string, IDs start again from the grid's row count at that moment.
                int intCounting = ugResultTeller.Rows.Count;
                foreach (Match singleMatch in urlMatchCollection)
                {
                    intCounting++;
                    AddToResultTable_new(intCounting, singleMatch.Value, inputFileName);
                }
            }
            return string.Empty;
        }

        private string GetURLData(ArrayList inputContent, string inputFileName, string temp)
        {
            // Works like the string-array scan, but also refreshes the total and remaining labels
            // after each added row.
            Regex urlRegexObj = GetURLRegex();
            MatchCollection urlMatchCollection = null;

            foreach (string strContent in inputContent)
            {
                urlMatchCollection = urlRegexObj.Matches(strContent);
                int intCounting = ugResultTeller.Rows.Count;
                foreach (Match singleMatch in urlMatchCollection)
                {
                    intCounting++;
                    AddToResultTable_new(intCounting, singleMatch.Value, inputFileName);
                    // UpdateLabelMessage waits through Invoke when it is called off the UI thread,
                    // so the total label already holds the new count when it is parsed just below.
                    UpdateLabelMessage(lblTotalURLsC, ugResultTeller.Rows.Count.ToString());

                    if (lblTotalURLsC.Text != string.Empty)
                    {
                        // Remaining is the total shown minus iCheckedCount. For example, 50 rows
                        // with 12 checked shows 38. The parse uses the invariant culture on the
                        // trimmed label text.
                        int remainingCount = Convert.ToInt32(lblTotalURLsC.Text.Trim(), CultureInfo.InvariantCulture) - iCheckedCount;
                        UpdateLabelMessage(lblURLS2CHECKC, remainingCount.ToString());
                    }
                }
            }
            return string.Empty;
        }

        private string GetURLData(string[] inputList, string inputFileName)
        {
            int invalidCount = 0;
            string uriString = "";
            int intCounting = ugResultTeller.Rows.Count;
            foreach (string singleUrl in inputList)
            {
                try
                {
                    // Each entry gets an http prefix from PrefixHTTP and must then pass the Uri
                    // constructor. Entries that throw are counted and skipped.
                    uriString = PrefixHTTP(singleUrl);
                    Uri uriResult = new Uri(uriString);

                    // IDs advance only for entries that parse, so skipped entries leave no gap in
                    // the numbering.
                    intCounting++;
                    AddToResultTable_new(intCounting, uriString, inputFileName);
                }
                catch (Exception)
                {
                    invalidCount = invalidCount + 1;
                }
            }

            if (invalidCount > 0)
            {
                // One message is shown for each call, however many entries failed.
                MessageBox.Show("Found some invalid Urls");
            }


            return string.Empty;
        }

        /// <summary>
        /// ill write the data to internal ultrawingrid.
        /// </summary>
        /// <param name="inputContent"></param>
        /// <returns></returns>
        public string AddURLDatas(string inputContent)
        {
            // This is the public entry for free text: the same regex scan as the single-string
            // overload, with a single space passed as the file name.
            Regex urlRegexObj = GetURLRegex();
            MatchCollection urlMatchCollection = null;

            urlMatchCollection = urlRegexObj.Matches(inputContent);
            int intCounting = ugResultTeller.Rows.Count;
            foreach (Match singleMatch in urlMatchCollection)
            {
                intCounting++;
                AddToResultTable(intCounting, singleMatch.Value, " ");
            }
            return string.Empty;
        }

        private void AddToResultTable(int sequenceID, string inputURL, string inputFileName)
        {
            DataRow dataRowObj = urlResultData.NewRow();
            dataRowObj["ID"] = sequenceID;

            if (inputURL.StartsWith("http", StringComparison.OrdinalIgnoreCase) == false)
            {
                dataRowObj["URL"] = string.Format("http://{0}", inputURL);
            }
            else
            {
                dataRowObj["URL"] = inputURL;
            }

            urlResultData.Rows.Add(dataRowObj);
        }

        private void AddToResultTable_new(int sequenceID, string inputURL, string inputFileName)
        {
            // Uses the same prefix rule as AddToResultTable, but also writes empty strings into
            // the status code, description and last-run columns instead of leaving them null.
            DataRow dataRowObj = urlResultData.NewRow();
            dataRowObj["ID"] = sequenceID;

            if (inputURL.StartsWith("http", StringComparison.OrdinalIgnoreCase) == false)
            {
                dataRowObj["URL"] = string.Format("http://{0}", inputURL);
            }
            else
            {
                dataRowObj["URL"] = inputURL;
            }
            dataRowObj["STATUSCODE"] = "";
            dataRowObj["STATUSDESCRIPTION"] = "";
            dataRowObj["LASTRUNTIME"] = "";


            urlResultData.Rows.Add(dataRowObj);
        }

        private static string GetURLPattern()
        {
            // The pattern text comes from the application resources.
            return UrlCheckerResources.UrlPattern;
        }

        private static Regex GetURLRegex()
        {
            string urlPattern = GetURLPattern();

            // A new Regex is built on each call. RegexOptions.Compiled compiles every such
            // instance, Multiline lets ^ and $ match at each line, and IgnorePatternWhitespace
            // makes the pattern's unescaped whitespace and # comments ignored.
            Regex _urlRegex = new Regex(urlPattern, RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace | RegexOptions.IgnoreCase);

            return _urlRegex;
        }

        #endregion

        #region UI Update Functions

        /// <summary>
        /// Updates the grid row and the counters with the URL check status
        /// </summary>
        /// <param name="Counter"></param>
        /// <param name="statuscode"></param>
        /// <param name="strStatusString"></param>
        /// <remarks></remarks>

        private void URLCheckerStatus(int Counter, string statuscode, string strStatusString, KeyProperties currentState)
        {
            try
            {
                // A null code from the validator is replaced with the unknown-error text for both
                // cells, so the Trim calls below do not throw on null.
                if (statuscode == null)
                {
                    statuscode = UrlCheckerResources.UnknownErrorMessage;
                    strStatusString = UrlCheckerResources.UnknownErrorMessage;
                }
                string rundatetime = DateTime.Now.ToString();
                // Cells 2, 3 and 4 get the code, the description and the check time; writing cell
                // 3 also makes the row active.
                UpdateGrid(Counter, 2, statuscode);
                UpdateGrid(Counter, 3, strStatusString);
                UpdateGrid(Counter, 4, rundatetime);

                // Codes are classed by exact trimmed text: 200 is green and counted as found, 404
                // is black and not-found, and anything else is red. That includes text such as
                // Error and redirect codes.
                if (statuscode.Trim() == "200")
                {
                    UpdateRowStatusColor(System.Drawing.Color.Green, Counter);
                    // statusLock serializes the counter increments because several workers report
                    // at the same time. The label update sits inside the lock so the number shown
                    // follows the counter in order.
                    lock (statusLock)
                    {
                        intFoundCount++;
                        UpdateLabelMessage(lblFoundCount, intFoundCount.ToString());
                    }

                    // Successes go through a separate alert call, while failures both alert and go
                    // to sendtomemory with their category text.
                    SendSucessalert(currentState.Address.ToString(), statuscode, strStatusString, rundatetime, "");
                }
                else if (statuscode.Trim() == "404")
                {
                    UpdateRowStatusColor(System.Drawing.Color.Black, Counter);
                    lock (statusLock)
                    {
                        intNFoundCount++;
                        UpdateLabelMessage(lblNotFoundCount, intNFoundCount.ToString());
                    }

                    sendalerts(currentState.Address.ToString(), statuscode, strStatusString, rundatetime, "Page Not Found");
                    sendtomemory(currentState.Address.ToString(), statuscode, strStatusString, rundatetime, "Page Not Found");
                }
                else
                {
                    UpdateRowStatusColor(System.Drawing.Color.Red, Counter);
                    lock (statusLock)
                    {
                        intOthersCount++;
                        UpdateLabelMessage(lblOthersCount, intOthersCount.ToString());
                    }

                    sendalerts(currentState.Address.ToString(), statuscode, strStatusString, rundatetime, "Error");
                    sendtomemory(currentState.Address.ToString(), statuscode, strStatusString, rundatetime, "Error");
                }

                // iCheckedCount counts every reported URL whatever its status, and it drives the
                // remaining label. For example, 20 rows after 5 checks shows 15.
                lock (statusLock)
                {
                    iCheckedCount++;
                    UpdateLabelMessage(lblURLSCheckedC, iCheckedCount.ToString());
                    UpdateLabelMessage(lblTotalURLsC, ugResultTeller.Rows.Count.ToString());

                    if (lblTotalURLsC.Text != string.Empty)
                    {
                        int remainingCount = Convert.ToInt32(lblTotalURLsC.Text.Trim(), CultureInfo.InvariantCulture) - iCheckedCount;
                        UpdateLabelMessage(lblURLS2CHECKC, remainingCount.ToString());
                    }
                }
            }
            catch (DataException ex)
            {
                WriteToErrorFile(ex.ToString());
            }
            catch (Exception ex)
            {
                WriteToErrorFile(ex.ToString());
            }
        }

        private void URLCheckerSingleStatus(int Counter, string statuscode, string strStatusString, KeyProperties currentState)
        {
            // Writes the same grid cells, colours and alerts as URLCheckerStatus, but leaves the
            // found, not-found and checked counters alone and logs each outcome with the worker's
            // thread id to the activity console.
            try
            {
                int threadId = System.Threading.Thread.CurrentThread.ManagedThreadId;

                if (statuscode == null)
                {
                    statuscode = UrlCheckerResources.UnknownErrorMessage;
                    strStatusString = UrlCheckerResources.UnknownErrorMessage;
                }
                string rundatetime = DateTime.Now.ToString();
                UpdateGrid(Counter, 2, statuscode);
                UpdateGrid(Counter, 3, strStatusString);
                UpdateGrid(Counter, 4, rundatetime);
                // single is reset before the outcome is classified, so only this one report takes
                // the single path and the next CheckUrl reports through URLCheckerStatus.
                single = "false";
                if (statuscode.Trim() == "200")
                {
                    UpdateRowStatusColor(System.Drawing.Color.Green, Counter);

                    WriteToActivityConsole("URL Checking", "Thread Id is " + threadId + "; " + currentState.Address.ToString() + "; Ok");
                    SendSucessalert(currentState.Address.ToString(), statuscode, strStatusString, rundatetime, "");
                }
                else if (statuscode.Trim() == "404")
                {
                    UpdateRowStatusColor(System.Drawing.Color.Black, Counter);
                    WriteToActivityConsole("URL Checking", "Thread Id is " + threadId + "; " + currentState.Address.ToString() + "; Not Found");

                    sendalerts(currentState.Address.ToString(), statuscode, strStatusString, rundatetime, "Page Not Found");
                    sendtomemory(currentState.Address.ToString(), statuscode, strStatusString, rundatetime, "Page Not Found");

                }
                else
                {
                    UpdateRowStatusColor(System.Drawing.Color.Red, Counter);
                    WriteToActivityConsole("URL Checking", "Thread Id is " + threadId + "; " + currentState.Address.ToString() + "; Error");

                    sendalerts(currentState.Address.ToString(), statuscode, strStatusString, rundatetime, "Error");
                    sendtomemory(currentState.Address.ToString(), statuscode, strStatusString, rundatetime, "Error");
                }
            }
            catch (DataException ex)
            {
                WriteToErrorFile(ex.ToString());
            }
            catch (Exception ex)
            {
                WriteToErrorFile(ex.ToString());
            }
        }

        public void UpdateRowStatusColor(System.Drawing.Color statusColor, int rowID)
        {
            // Off the UI thread, the method calls itself again through Invoke, which blocks until
            // the UI thread has set the colour. rowID indexes the grid rows, and callers pass the
            // job's IncCounter.
            if (this.ugResultTeller.InvokeRequired)
            {
                UpdateGridRowStatusColor d = new UpdateGridRowStatusColor(UpdateRowStatusColor);
                this.ugResultTeller.Invoke(d, new object[] { statusColor, rowID });
            }
            else
            {
                this.ugResultTeller.Rows[rowID].Appearance.ForeColor = statusColor;
            }
        }

        public void UpdateGrid(int rowCounter, int cellCounter, string cellValue)
        {
            // Uses the same Invoke pattern as the colour setter. Writing cell 3, the description,
            // also makes that row active, so the grid follows the most recently finished check.
            if (this.ugResultTeller.InvokeRequired)
            {
                UpdateGridInfo d = new UpdateGridInfo(UpdateGrid);
                this.ugResultTeller.Invoke(d, new object[] { rowCounter, cellCounter, cellValue });
            }
            else
            {
                this.ugResultTeller.Rows[rowCounter].Cells[cellCounter].Value = cellValue;
                if (cellCounter == 3)
                {
                    this.ugResultTeller.ActiveRow = this.ugResultTeller.Rows[rowCounter];
                }
            }

        }

        public void UpdateLabelMessage(Label inputControl, string messageText)
        {
            // Each label is checked against its own InvokeRequired, so any label can be updated
            // from any thread.
            if (inputControl.InvokeRequired)
            {
                UpdateLabelInfo d = new UpdateLabelInfo(UpdateLabelMessage);
                inputControl.Invoke(d, new object[] { inputControl, messageText });
            }
            else
            {
                inputControl.Text = messageText;
            }

        }

        #endregion

        /// <summary>
        /// This function will check the URL Status
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        /// 


        public void CheckUrl(object state)
        {
            // Both values start as Error, so an exception or a null address still reports an Error
            // row.
            string statuscode = "Error";
            string strStatusString = "Error";

            // state must be a KeyProperties; the cast sits outside the try.
            KeyProperties InputState = (KeyProperties)state;

            try
            {
                if (InputState.Address != null)
                {
                    // A new validator is made for each call and carries the timeout, redirect and
                    // user-agent fields. This GetURLStatus overload receives the whole job,
                    // per-row values included.
                    UrlValidator objUrlValidator = new UrlValidator();

                    // Datafetch in the option form to executed in Url_Validator
                    objUrlValidator.TimeOut = requestTimeOut;
                    objUrlValidator.AllowRedirection = allowRedirection;
                    objUrlValidator.UserAgent = defaultUserAgent;
                    UrlStatus objLink = objUrlValidator.GetURLStatus(InputState);
                    statuscode = objLink.HTTPStatus;
                    strStatusString = objLink.StatusDescription;
                }
                else
                {
                    statuscode = "Error";
                    strStatusString = "Error";
                }
            }
            catch (NullReferenceException ex)
            {
                // A failure is logged, and the row is still reported below with whatever values
                // were set before the throw.
                WriteToErrorFile(ex.ToString());
            }
            catch (Exception ex)
            {
                WriteToErrorFile(ex.ToString());
            }

            // single is a string flag compared to lower-case true. It selects the one-URL report,
            // which skips the counters.
            if (single == "true")
            {
                URLCheckerSingleStatus(InputState.IncCounter, statuscode, strStatusString, InputState);
            }
            else
            {
                URLCheckerStatus(InputState.IncCounter, statuscode, strStatusString, InputState);
            }
        }

        public void CheckUrlWithoutAuthentication(object state)
        {
            // Follows the same flow as CheckUrl, except that only Address goes to GetURLStatus, so
            // the job's other per-row values are not passed on.
            string statuscode = "Error";
            string strStatusString = "Error";

            KeyProperties InputState = (KeyProperties)state;

            try
            {
                if (InputState.Address != null)
                {
                    UrlValidator objUrlValidator = new UrlValidator();

                    // Datafetch in the option form to executed in Url_Validator
                    objUrlValidator.TimeOut = requestTimeOut;
                    objUrlValidator.AllowRedirection = allowRedirection;
                    objUrlValidator.UserAgent = defaultUserAgent;
                    UrlStatus objLink = objUrlValidator.GetURLStatus(InputState.Address);
                    statuscode = objLink.HTTPStatus;
                    strStatusString = objLink.StatusDescription;
                }
                else
                {
                    statuscode = "Error";
                    strStatusString = "Error";
                }
            }
            catch (NullReferenceException ex)
            {
                WriteToErrorFile(ex.ToString());
            }
            catch (Exception ex)
            {
                WriteToErrorFile(ex.ToString());
            }

            if (single == "true")
            {
                URLCheckerSingleStatus(InputState.IncCounter, statuscode, strStatusString, InputState);
            }
            else
            {
                URLCheckerStatus(InputState.IncCounter, statuscode, strStatusString, InputState);
            }
        }

        #region data tables


        /// <summary>
        /// Result table is where all the checked URLs are stored
        /// </summary>
        /// <remarks></remarks>
        private void CreateResultTableStructure()
        {
            // The indexes used in this file for grid cells (1 for URL, 2 to 4 for status, 5 to 8
            // for the per-row values) match this column order.
            urlResultData = new DataTable("RESULT");
            // An invariant locale keeps the table's string comparison and sorting independent of
            // the user's culture.
            urlResultData.Locale = CultureInfo.InvariantCulture;

            DataColumn urlIDObj = new DataColumn();
            // Only ID is an Int32; every other column is a string, and only URL has a default, the
            // empty string.
            urlIDObj.DataType = System.Type.GetType("System.Int32");
            urlIDObj.ColumnName = "ID";
            urlResultData.Columns.Add(urlIDObj);

            DataColumn urlResultColumnObj = new DataColumn();
            urlResultColumnObj.DataType = System.Type.GetType("System.String");
            urlResultColumnObj.ColumnName = "URL";
            urlResultColumnObj.DefaultValue = "";
            urlResultData.Columns.Add(urlResultColumnObj);

            DataColumn urlResultColumnObj1 = new DataColumn();
            urlResultColumnObj1.DataType = System.Type.GetType("System.String");
            urlResultColumnObj1.ColumnName = "STATUSCODE";
            urlResultData.Columns.Add(urlResultColumnObj1);

            DataColumn urlResultColumnObj2 = new DataColumn();
            urlResultColumnObj2.DataType = System.Type.GetType("System.String");
            urlResultColumnObj2.ColumnName = "STATUSDESCRIPTION";
            urlResultData.Columns.Add(urlResultColumnObj2);

            DataColumn urlResultColumnObj3 = new DataColumn();
            urlResultColumnObj3.DataType = System.Type.GetType("System.String");
            urlResultColumnObj3.ColumnName = "LASTRUNTIME";
            urlResultData.Columns.Add(urlResultColumnObj3);

            DataColumn urlResultColumnObj4 = new DataColumn();
            urlResultColumnObj4.DataType = System.Type.GetType("System.String");
            urlResultColumnObj4.ColumnName = "USERNAME";
            urlResultData.Columns.Add(urlResultColumnObj4);

            DataColumn urlResultColumnObj5 = new DataColumn();
            urlResultColumnObj5.DataType = System.Type.GetType("System.String");
            urlResultColumnObj5.ColumnName = "PASSWORD";
            urlResultData.Columns.Add(urlResultColumnObj5);

            DataColumn urlResultColumnObj6 = new DataColumn();
            urlResultColumnObj6.DataType = System.Type.GetType("System.String");
            urlResultColumnObj6.ColumnName = "DOMAIN";
            urlResultData.Columns.Add(urlResultColumnObj6);

            DataColumn urlResultColumnObj7 = new DataColumn();
            urlResultColumnObj7.DataType = System.Type.GetType("System.String");
            urlResultColumnObj7.ColumnName = "AUTH";
            urlResultData.Columns.Add(urlResultColumnObj7);
        }

        /// <summary>
        /// Memory table is where the failed URLs are stored
        /// </summary>
        /// <remarks></remarks>
        private void CreateMemoryTableStructure()
        {
            // Failed checks are kept in their own table, with no ID or per-row value columns; its
            // description column is named DESCRIPTION, not STATUSDESCRIPTION.
            urlMemoryData = new DataTable("DOWN");
            urlMemoryData.Locale = CultureInfo.InvariantCulture;

            DataColumn urlResultColumnObj = new DataColumn();
            urlResultColumnObj.DataType = System.Type.GetType("System.String");
            urlResultColumnObj.ColumnName = "URL";
            urlResultColumnObj.DefaultValue = "";
            urlMemoryData.Columns.Add(urlResultColumnObj);

            DataColumn urlResultColumnObj1 = new DataColumn();
            urlResultColumnObj1.DataType = System.Type.GetType("System.String");
            urlResultColumnObj1.ColumnName = "STATUSCODE";
            urlMemoryData.Columns.Add(urlResultColumnObj1);

            DataColumn urlResultColumnObj2 = new DataColumn();
            urlResultColumnObj2.DataType = System.Type.GetType("System.String");
            urlResultColumnObj2.ColumnName = "DESCRIPTION";
            urlMemoryData.Columns.Add(urlResultColumnObj2);

            DataColumn urlResultColumnObj3 = new DataColumn();
            urlResultColumnObj3.DataType = System.Type.GetType("System.String");
            urlResultColumnObj3.ColumnName = "LASTRUNTIME";
            urlMemoryData.Columns.Add(urlResultColumnObj3);
        }
        #endregion

        /// <summary>
        /// Updating the thread count in the options file.
        /// </summary>
        private void updatethreadvalue()
        {
            try
            {
                // This runs only while userthread reads false in any case. The second block then
                // writes True to that option in the file, so a later load of the options skips it.
                if (userthread != "" && userthread.ToLower() == "false")
                {
                    // The first CPU's clock is read, read-only, from the registry value ~MHz.
                    using (Microsoft.Win32.RegistryKey processorKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("HARDWARE\\DESCRIPTION\\System\\CentralProcessor\\0", false))
                    {
                        if (processorKey != null)
                        {
                            this.processorspeed = Convert.ToInt32(processorKey.GetValue("~MHz", "").ToString());
                            // Integer division by 1024 gives a whole number. For example, 1800 MHz
                            // gives 1 and 1 thread, 2400 gives 2 and 3 threads, and 3100 gives 3
                            // and 5 threads.
                            processorspeed = processorspeed / 1024;
                            if (processorspeed <= 1)
                            {
                                defaultthread = 1;
                            }
                            else if (processorspeed > 1 && processorspeed < 2)
                            {
                                defaultthread = 2;
                            }
                            else if (processorspeed >= 2 && processorspeed < 3)
                            {
                                defaultthread = 3;
                            }
                            else if (processorspeed >= 3)
                            {
                                defaultthread = 5;
                            }
                            else
                            {
                                defaultthread = 4;
                            }

                            processorKey.Close();
                        }
                        else
                        {
                            // A missing registry key falls back to 4 threads, as does any
                            // exception, such as an empty or non-numeric value that makes
                            // Convert.ToInt32 throw.
                            defaultthread = 4;
                        }
                    }
                }
            }
            catch (Exception)
            {
                defaultthread = 4;
            }
            try
            {
                // The chosen count is written to the Thread option and userthread is set to True.
                // A missing file or node throws before Save, and the empty catch leaves the file
                // as it was.
                if (userthread != "" && userthread.ToLower() == "false")
                {
                    string appPath = "\\Welmetix.com\\URLChecker 3.0\\v3.0\\";
                    string optionsPath = System.Environment.GetEnvironmentVariable("appdata") + appPath + "Options.xml";
                    XmlDocument xml = new XmlDocument();
                    xml.XmlResolver = null;
                    xml.Load(optionsPath);
                    XmlNode xn = xml.SelectSingleNode("/Options/userthread");
                    xn.InnerText = "True";
                    XmlNode xm = xml.SelectSingleNode("/Options/Thread");
                    xm.InnerText = defaultthread.ToString();
                    xml.Save(optionsPath);
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Post and load data in XML to load the configured value in winform.
        /// </summary>

        /// <remarks></remarks>

        private void LoadOptionsFromXMLFile()
        {
            XmlTextReader objXMLTextReader = new XmlTextReader(System.Environment.GetEnvironmentVariable("appdata") + "\\Welmetix.com\\URLChecker 3.0\\v3.0\\Options.xml");
            objXMLTextReader.XmlResolver = null;

            try
            {
                // Options are read in one forward pass, and each element name that matches sets
                // one field.
                while (objXMLTextReader.Read())
                {
                    // MoveToContent skips whitespace, comments and declarations, so Name holds an
                    // element's name.
                    objXMLTextReader.MoveToContent();

                    #region Web Request Options

                    if (objXMLTextReader.Name == "TimeOut")
                    {
                        // TimeOut must be an integer. A non-numeric value throws, is logged, and
                        // ends the loop, so options after it in the file stay unread.
                        requestTimeOut = Convert.ToInt32(objXMLTextReader.ReadString(), CultureInfo.InvariantCulture);
                    }

                    if (objXMLTextReader.Name == "AllowRedirection")
                    {
                        // TryParse does not throw: a value that is not a boolean sets the field to
                        // false.
                        bool.TryParse(objXMLTextReader.ReadString(), out allowRedirection);
                    }

                    if (objXMLTextReader.Name == "User-Agent")
                    {
                        defaultUserAgent = objXMLTextReader.ReadString();
                    }

                    if (objXMLTextReader.Name == "savelogs")
                    {
                        bool.TryParse(objXMLTextReader.ReadString(), out savelogs);
                    }

                    if (objXMLTextReader.Name == "saveLogslocation")
                    {
                        savelogslocation = objXMLTextReader.ReadString();
                    }

                    if (objXMLTextReader.Name == "TimeInterval")
                    {
                        // TimeInterval, fontsize and userthread are kept as raw strings, with no
                        // parsing.
                        interval = objXMLTextReader.ReadString();
                    }
                    if (objXMLTextReader.Name == "fontsize")
                    {
                        fontsize = objXMLTextReader.ReadString();
                    }
                    if (objXMLTextReader.Name == "userthread")
                    {
                        userthread = objXMLTextReader.ReadString();
                    }
                    if (objXMLTextReader.Name == "authenticate")
                    {
                        bool.TryParse(objXMLTextReader.ReadString(), out enableauth);
                    }

                    #endregion
                }
                objXMLTextReader.Close();
            }
            catch (XmlException xe)
            {
                WriteToErrorFile(xe.ToString());
            }
            catch (Exception ex)
            {
                WriteToErrorFile(ex.ToString());
            }
            finally
            {
                // The reader is also closed in finally, so the file is released when an exception
                // ends the loop part-way.
                if (objXMLTextReader != null)
                {
                    objXMLTextReader.Close();
                    objXMLTextReader = null;
                }
            }
        }

        #region EasyUrlChecker_Events
        /// <summary>
        /// This helps to invock internet browser when user right clicks on URL.
        /// </summary>
        /// <remarks></remarks>
        private void BrowseURL()
        {
            try
            {
                // Only the first selected row is used, and its URL is read from column 1.
                if (ugResultTeller.Selected.Rows.Count > 0)
                {
                    UltraGridColumn urlColumn = ugResultTeller.DisplayLayout.Bands[0].Columns[1];

                    try
                    {
                        // The URL is logged before the browser is started, so it is recorded even
                        // when the start fails.
                        WriteToActivityConsole("Browse URL", "Browsed URL: " + ugResultTeller.Selected.Rows[0].GetCellValue(urlColumn).ToString());
                        // The desktop's opener opens the URL in the default browser; any failure
                        // shows the message instead.
                        Utilities.OpenWithDesktop(ugResultTeller.Selected.Rows[0].GetCellValue(urlColumn).ToString());
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Sorry, unable to initiate browser", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                WriteToErrorFile(ex.ToString());
            }
        }
        #endregion
    }
}
