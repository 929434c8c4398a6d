/*
 * Keeps URL check results in an in-memory table, sends alerts for URLs recorded there, loads URL
 * lists from XML, web pages and files into the result grid, and builds PDF report pages. On a
 * timer it gathers logged check results into an emailed report. tmrreport_Tick starts the
 * emailreport worker, and emailreport_DoWork reads Options.xml and decides whether the send minute
 * has come. It then calls sendemailreport for each grid URL to fill urlereportData from day
 * folders of log files, and writes that table out as PDF, text, XML and HTML before sending. The
 * fields counter, sendcount, uniqid, missingDayFolders and completed are shared by those two
 * methods and reset for each URL. Menu helpers switch toolbar tools on and off, and click handlers
 * pass user choices on to ProcessUserMenuChoices or to validation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net.Mail;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Services;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Data.SqlTypes;
using Microsoft.VisualBasic;

namespace UrlChecker
{
    public partial class EUrlChecker : System.Windows.Forms.Form
    {
        #region "Private Functions"


        /// <summary>
        /// Records one URL's result in urlMemoryData from a string array: element 0 is the URL, 1
        /// the status code, 2 the description and 3 the run time. The fifth element is read but not
        /// written to the table. Any exception is swallowed, so a malformed argument leaves the
        /// table as it was.
        /// </summary>
        void memoryupdate_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            string[] param;
            param = (string[])e.Argument;
            string param0 = param[0].ToString();
            string param1 = param[1].ToString();
            string param2 = param[2].ToString();
            string param3 = param[3].ToString();
            string param4 = param[4].ToString();
            bool flag = false;

            try
            {

                // An empty table skips the search and goes to the else branch, which adds the
                // first row directly.
                if (urlMemoryData.Rows.Count > 0)
                {
                    int rcount = urlMemoryData.Rows.Count;
                    for (int urldatarow = 0; urldatarow < urlMemoryData.Rows.Count; urldatarow++)
                    {
                        // A matching row has its fields overwritten in place, and AcceptChanges
                        // commits the edit so the row's state goes back to Unchanged.
                        if (urlMemoryData.Rows[urldatarow]["URL"].ToString() == param0)
                        {
                            urlMemoryData.Rows[urldatarow]["STATUSCODE"] = param1;
                            urlMemoryData.Rows[urldatarow]["DESCRIPTION"] = param2;
                            urlMemoryData.Rows[urldatarow]["LASTRUNTIME"] = param3;
                            urlMemoryData.AcceptChanges();
                        }//if 3
                        else
                        {
                            // On a non-matching row the whole table is scanned for the URL, up to
                            // rcount as it was before the loop. Once flag is true it stays true,
                            // so a call adds at most one row. Example: the table holds A and B and
                            // the call is for C. Row 0 fails, the scan finds no C, C is added and
                            // flag becomes true. Row 1 fails and adds nothing. Row 2 is the new C
                            // and is overwritten with the same values.
                            for (int mcount = 0; mcount < rcount; mcount++)
                            {
                                if (urlMemoryData.Rows[mcount]["URL"].ToString() == param0)
                                {
                                    flag = true;
                                }
                            }
                            if (!flag)
                            {


                                System.Data.DataRow urldatarow1 = urlMemoryData.NewRow();

                                urldatarow1["URL"] = param0;
                                urldatarow1["STATUSCODE"] = param1;
                                urldatarow1["DESCRIPTION"] = param2;
                                urldatarow1["LASTRUNTIME"] = param3;
                                urlMemoryData.Rows.Add(urldatarow1);
                                urlMemoryData.AcceptChanges();
                                flag = true;
                            }
                        }
                    }
                }//if 2


                else
                {
                    // First row of an empty table, filled with the same four fields as the update
                    // path.
                    System.Data.DataRow urldatarow = urlMemoryData.NewRow();

                    urldatarow["URL"] = param0;
                    urldatarow["STATUSCODE"] = param1;
                    urldatarow["DESCRIPTION"] = param2;
                    urldatarow["LASTRUNTIME"] = param3;
                    urlMemoryData.Rows.Add(urldatarow);
                    urlMemoryData.AcceptChanges();

                }//else

            }
            catch(System.Exception)
            { }
        }//DO Work  


        /// <summary>
        /// Packs the alert in the order Sendalertmail_DoWork reads it: URL, status code, status
        /// text, time, message. The work is done in place on the checking thread, one thread at a
        /// time, so no alert is dropped.
        /// </summary>
        private void SendSucessalert(string url, string statuscode, string strStatusString, string time, string msg)
        {
            try
            {
                string[] alertArgs = { url, statuscode, strStatusString, time, msg };
                // Holding the lock on urlMemoryData keeps two threads that pass through here from
                // deleting rows of the table at the same time.
                lock (urlMemoryData)
                {
                    // The sender is null because Sendalertmail_DoWork reads only e.Argument.
                    Sendalertmail_DoWork(null, new System.ComponentModel.DoWorkEventArgs(alertArgs));
                }
            }
            catch (System.Exception ex)
            {
                WriteToErrorFile(ex.ToString());
            }
        }

        /// <summary>
        /// Sends a "Success" alert for each row whose URL matches element 0 of the argument. It
        /// also collects the value of each such row's first column, converted to an integer, and
        /// afterwards deletes rows at those positions.
        /// </summary>
        private void Sendalertmail_DoWork11(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            string[] param;
            param = (string[])e.Argument;
            string param0 = param[0].ToString();
            string param1 = param[1].ToString();
            string param2 = param[2].ToString();
            string param3 = param[3].ToString();
            string param4 = param[4].ToString();

            try
            {
                List<int> rows = new List<int>();
                if (urlMemoryData.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow drow in urlMemoryData.Rows)
                    {
                        if (drow["URL"].ToString() == param0)
                        {
                            sendalerts(param0, param1, param2, param3, "Success");
                            // Convert.ToInt32 throws FormatException when the first column is not
                            // numeric text. The handler below catches it and logs it.
                            rows.Add(Convert.ToInt32(drow[0].ToString()));
                        }
                    }
                    // Rows are deleted only after the foreach has finished, because changing the
                    // Rows collection while it is being enumerated throws
                    // InvalidOperationException.
                    foreach (int intvalue in rows)
                    {
                        urlMemoryData.Rows[intvalue].Delete();
                        urlMemoryData.AcceptChanges();
                    }
                }
            }
            catch (System.Exception ex)
            {
                WriteToErrorFile(ex.ToString());
            }
        }

        /// <summary>
        /// Sends one "Success" alert for each row whose URL equals element 0 of the argument, then
        /// removes that row. The alert carries elements 0 to 3, and the message in element 4 is not
        /// passed on.
        /// </summary>
        private void Sendalertmail_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            string[] param;
            param = (string[])e.Argument;
            string param0 = param[0].ToString();
            string param1 = param[1].ToString();
            string param2 = param[2].ToString();
            string param3 = param[3].ToString();
            string param4 = param[4].ToString();

            try
            {
                List<int> rows = new List<int>();
                if (urlMemoryData.Rows.Count > 0)
                {
                    for (int urldatarow = 0; urldatarow < urlMemoryData.Rows.Count; urldatarow++)
                    {

                        if (urlMemoryData.Rows[urldatarow]["URL"].ToString() == param0)
                        {
                            sendalerts(param0, param1, param2, param3, "Success");
                            // Delete followed by AcceptChanges takes the row out of Rows, so Count
                            // drops by one. Example: with rows A, X, A and URL A, index 0 matches
                            // and is removed, X moves to index 0 and is kept, and the second A,
                            // now at index 1, is removed. The loop then ends with one row left.
                            urlMemoryData.Rows[urldatarow].Delete();
                            urlMemoryData.AcceptChanges();
                            // The next row has moved into this index.
                            urldatarow--;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                WriteToErrorFile(ex.ToString());
            }
        }// do work

        /// <summary>
        /// This method adds a new page to the document.
        /// </summary>
        public void CreatePages(Document document, DataTable table)
        {
            // headergenerated is a local set to true on every call, so the first branch runs and
            // document.NewPage is not reached here. Each call puts its title and table after
            // whatever the document already holds.
            Boolean headergenerated = true;
            if (headergenerated)
            {
                headergenerated = false;
            }
            else
            {
                document.NewPage();
            } 

            // add the title text
            Paragraph txt = new Paragraph("Welmetix.com - URL Checker 3.0", FontFactory.GetFont(FontFactory.HELVETICA, 20));
            txt.Alignment = Element.ALIGN_CENTER;
            document.Add(txt);
            // add an empty line
            document.Add(FormatPhrase(""));
            // DateTime.Now.ToString uses the current culture's format for the run time.
            document.Add(FormatHeaderPhrase("Report Run on: " + DateTime.Now.ToString()));
            // create the table section  
            PdfPTable datatable = new PdfPTable(5);
            datatable.DefaultCell.Padding = 3;
            // report occupies the full width of the document
            datatable.WidthPercentage = 100; 
            datatable.DefaultCell.BorderWidth = 1;
            datatable.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;

            //report header
            foreach (DataColumn column in table.Columns)
            {
                // USERNAME, PASSWORD, DOMAIN and AUTH are left out of both the header and the
                // body. Five columns must remain to fill the five-column table row by row.
                // STATUSDESCRIPTION and LASTRUNTIME get display names, and the other columns keep
                // their column names.
                if (column.ColumnName != "USERNAME" && column.ColumnName != "PASSWORD" && column.ColumnName != "DOMAIN" && column.ColumnName != "AUTH")
                {
                    //report header
                    if (column.ColumnName == "STATUSDESCRIPTION")
                    {
                        datatable.AddCell("STATUS");

                    }
                    else if (column.ColumnName == "LASTRUNTIME")
                    {
                        datatable.AddCell("LAST RUN TIME");
                    }
                    else
                    {
                        datatable.AddCell(column.ColumnName);
                    }
                }
            }
            // These are relative widths, one per table column, and SetWidths needs exactly as many
            // entries as the table has columns. They add up to 100, so each value works as a
            // percentage of the table width, e.g. 40 for the second column.
            float[] widths = { 7, 40, 10, 18, 25 };
            // set the relative widths for the columns in the table 
            datatable.SetWidths(widths);
            // the first row is the header so it should be repeated
            // automatically when overflow to next page occurs
            datatable.HeaderRows = 1;
            datatable.DefaultCell.BorderWidth = 1;
            // PdfPTable starts a new row after every fifth cell, so cells must be added in column
            // order with the same columns skipped as in the header. Body cells use the 8-point
            // font, while the header cells above use the table's default font.
            foreach (DataRow r in table.Rows)
            {
                foreach (DataColumn column in table.Columns)
                {
                    if (column.ColumnName != "USERNAME" && column.ColumnName != "PASSWORD" && column.ColumnName != "DOMAIN" && column.ColumnName != "AUTH") 
                    {
                        datatable.AddCell(FormatPhrase(r[column].ToString()));
                    } 
                }

            }
            //// add the complete table to the document
            document.Add(datatable);
        }

        private static new Phrase FormatPhrase(string value)
        {
            // Body text for table cells and spacer lines: 8-point Helvetica.
            return new Phrase(value, FontFactory.GetFont(FontFactory.HELVETICA, 8));
        }

        private static new Phrase FormatHeaderPhrase(string value)
        {
            // Heading text such as the run-time line: 15-point Helvetica.
            return new Phrase(value, FontFactory.GetFont(FontFactory.HELVETICA, 15));
        }


        /// <summary>
        /// Reads every /URLCHECKER/CHECK element and uses its URL attribute, after PrefixHTTP, as
        /// input to the URL regex. Each match becomes a new grid row. An XmlException is reported
        /// to the user with its message kept in strError. Other exceptions are not caught here.
        /// </summary>
        private void LoadFromXML(string FileName)
        {
            XmlDocument xmlDoc = new XmlDocument();

            System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager(typeof(EUrlChecker));
            try
            {
                string strTempURL = "";
                xmlDoc.Load(FileName);
                ArrayList orgNameItems = new ArrayList();
                ArrayList alNewItems = new ArrayList();
                int nFileName;
                // Once for each CHECK element in document order. A file with no such elements adds
                // nothing and leads to the "no URLs" message below.
                foreach (XmlNode xnItem in xmlDoc.SelectNodes("/URLCHECKER/CHECK"))
                {
                    strTempURL = PrefixHTTP(xnItem.Attributes["URL"].Value);
                    Regex patternRegex = GetURLRegex();
                    MatchCollection matches = null;
                    matches = patternRegex.Matches(strTempURL);
                    // Numbering continues from the grid's current row count and is raised before
                    // each add. With three rows already in the grid, the first match becomes row
                    // 4.
                    int curRow = ugResultTeller.Rows.Count;
                    foreach (Match match in matches)
                    {
                        curRow += 1;
                        // Add to Url and it's source arrayList
                        AddToResultTable(curRow, match.Value, strTempURL);
                        alNewItems.Add(PrefixHTTP(xnItem.Attributes["URL"].Value));
                    }
                    // Takes the part after the last backslash as the file name. With no backslash,
                    // LastIndexOf gives -1 and the whole name is kept. The name is added once per
                    // CHECK element, not once per file.
                    nFileName = FileName.LastIndexOf("\\") + 1;
                    orgNameItems.Add(FileName.Substring(nFileName, FileName.Length - nFileName));
                }
                // When intAddArrayList is 1, the names are added to the list already loaded; any
                // other value replaces that list.
                if (intAddArrayList == 1)
                {
                    //To Append to the existing files list
                    alNameItems.AddRange(orgNameItems);
                }
                else
                {
                    //New load
                    alNameItems = orgNameItems;
                }
                // alNewItems counts regex matches across all elements, so the message appears only
                // when no element produced a URL.
                if (alNewItems.Count <= 0)
                {
                    MessageBox.Show(UrlCheckerResources.NoUrlsinXml, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (System.Xml.XmlException err)
            {
                strError = err.Message;
                MessageBox.Show(UrlCheckerResources.InvalidXML, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                if (resourceManager != null)
                {
                    resourceManager = null;
                }
            }
        }

        /// <summary>
        /// Parses inputURL and derives strBaseURL and strPath from it, fetches the page's link list
        /// through GetValidUrlList with GET, and cleans the result into alitems. It returns false
        /// only when the URL cannot be parsed. Fetch errors show a message and still return true.
        /// </summary>
        private bool GetUrlListFromURL(string inputURL)
        {
            Uri objURI;
            Hashtable ht = new Hashtable();
            try
            {
                objURI = new Uri(inputURL);
            }
            catch (UriFormatException ex)
            {
                strError = ex.Message;
                System.Windows.Forms.MessageBox.Show(UrlCheckerResources.InvalidUrl, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            catch (System.Exception ex)
            {
                strError = ex.Message;
                System.Windows.Forms.MessageBox.Show(UrlCheckerResources.InvalidUrl, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            // Example: for a URL with authority host:8080 and path /docs/a/index.html, the base is
            // the scheme plus "://host:8080". The segments are "/", "docs/", "a/" and
            // "index.html". The last one contains a dot and is skipped, so strPath ends in
            // "/docs/a/" before the trailing slash is trimmed.
            strBaseURL = objURI.Scheme + "://" + objURI.Authority;
            strPath = strBaseURL;
            int i;
            // Only the final segment is tested for a dot, so a dotted directory name earlier in
            // the path is kept in strPath.
            for (i = 0; i <= objURI.Segments.Length - 1; i++)
            {
                if (i == objURI.Segments.Length - 1 && Convert.ToString(objURI.Segments.GetValue(i)).IndexOf(".") > -1)
                {
                    break;
                }
                strPath += objURI.Segments.GetValue(i).ToString();
            }
            if (strPath.EndsWith("/"))
            {
                strPath = strPath.Substring(0, strPath.Length - 1);
            }

            try
            {
                if (ht.Count > 0)
                {
                    inputURL = ht["Location"].ToString();
                }
                // A root-relative input such as "/list.html" is joined to the base URL before it
                // is fetched.
                if (inputURL.Trim().StartsWith("/"))
                {
                    inputURL = strBaseURL.Trim() + inputURL.Trim();
                }
                alitems = GetValidUrlList(inputURL.Trim(), "GET");
            }
            catch (System.NullReferenceException ex)
            {
                strError = ex.Message;
                System.Windows.Forms.MessageBox.Show(UrlCheckerResources.InvalidUrl, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (System.Exception ex)
            {
                strError = ex.Message;
                System.Windows.Forms.MessageBox.Show(UrlCheckerResources.InvalidUrl, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                if (objURI != null)
                {
                    objURI = null;
                }
            }
            // CleanURLItems resolves relative links against strBaseURL and strPath, so it must run
            // after those are set above.
            alitems = CleanURLItems(alitems);
            return true;
        }

        private bool LoadFromHTMLFile(string filePath)
        {
            GetURLData(filePath);
            return true;
        }

        private void LoadFromTextFile(string filePath)
        {
            GetURLData(filePath);
        }

        /// <summary>
        /// Turns raw link text into absolute URLs. It trims the text, strips single quotes, an
        /// escaping backslash and wrapping double quotes, and drops entries ending in ";" as well
        /// as bare quotes and mms, mailto and javascript links. Root-relative links are joined to
        /// strBaseURL, other relative links to strPath, and text starting with "http" is kept as it
        /// is. Example: "/img/a.png" becomes the base plus "/img/a.png", and "page.html" becomes
        /// strPath plus "/page.html".
        /// </summary>
        private ArrayList CleanURLItems(ArrayList alitems)
        {
            int i;
            bool boolAdd;
            string tmpURL = null;
            string cleanURL = null;
            ArrayList alCleanItems = new ArrayList();
            for (i = 0; i <= alitems.Count - 1; i++)
            {
                boolAdd = true;
                tmpURL = alitems[i].ToString();
                tmpURL = tmpURL.Trim().Replace("'", string.Empty);
                if (tmpURL.Length > 0)
                {
                    if (tmpURL.EndsWith(";"))
                        boolAdd = false;
                    if (tmpURL.Trim() == "\"" || tmpURL.Trim() == "'")
                        boolAdd = false;
                    // A leading backslash and wrapping quotes are stripped before the text is
                    // resolved below; quotes that a script escapes, as in \"/page.html\", are
                    // unescaped first.
                    if (tmpURL.StartsWith("\\"))
                    {
                        tmpURL = tmpURL.Substring(1, tmpURL.Length - 1).Replace("\\\"", "\"");
                        if (tmpURL == "\"")
                            boolAdd = false;
                    }
                    if (tmpURL.StartsWith("\"") || tmpURL.StartsWith("'"))
                    {
                        // The boolAdd test keeps a lone quote of length 1, already rejected above,
                        // from reaching Substring(1, -1). Substring(1, Length - 2) takes off the
                        // first and last characters.
                        if (boolAdd == true)
                        {
                            tmpURL = tmpURL.Substring(1, tmpURL.Length - 2);
                        }
                    }
                    // A root-relative link can still carry a closing quote when only its leading
                    // quote was removed by the backslash step, so that quote is taken off here.
                    if (tmpURL.StartsWith("/"))
                    {
                        if (tmpURL.EndsWith("\""))
                            tmpURL = tmpURL.Remove(tmpURL.Length - 1, 1);
                        cleanURL = strBaseURL + tmpURL;
                    }
                    else if (tmpURL.StartsWith("http"))
                    {
                        cleanURL = tmpURL;
                    }
                    else if (tmpURL.StartsWith("mms"))
                    {
                        boolAdd = false;
                    }
                    else if (tmpURL.StartsWith("mailto:"))
                    {
                        boolAdd = false;
                    }
                    else if (tmpURL.StartsWith("javascript"))
                    {
                        boolAdd = false;
                    }
                    else
                    {
                        // Any other text is treated as relative to the page's directory.
                        cleanURL = strPath + "/" + tmpURL;
                    }
                    // Accepted URLs go through PrefixHTTP before they are stored.
                    if (boolAdd == true)
                        alCleanItems.Add(PrefixHTTP(cleanURL));
                }
            }
            return alCleanItems;
        }

        /// <summary>
        /// Switches off both the report save tool and the plain save tool.
        /// </summary>
        private void DisableSaveMenus()
        {
            utmLinkManagerTools.Tools["SaveReportAsbar"].SharedProps.Enabled = false;
            utmLinkManagerTools.Tools["Save"].SharedProps.Enabled = false;
        }

        private void DisableOpenMenus()
        {
            SetOpenMenuChoices(false);
        }

        private void EnableOpenMenus()
        {
            SetOpenMenuChoices(true);
        }

        /// <summary>
        /// Switches on only the report save tool. Save stays as DisableSaveMenus left it.
        /// </summary>
        private void EnableSaveMenus()
        {
            utmLinkManagerTools.Tools["SaveReportAsbar"].SharedProps.Enabled = true;
        }

        /// <summary>
        /// Switches seven tools together, including SaveReportAsbar, so opening or closing the open
        /// menus also changes the report save tool.
        /// </summary>
        private void SetOpenMenuChoices(bool toEnable)
        {
            utmLinkManagerTools.Tools["OpenFromFile"].SharedProps.Enabled = toEnable;
            utmLinkManagerTools.Tools["OpenFromURL"].SharedProps.Enabled = toEnable;
            utmLinkManagerTools.Tools["Openbar"].SharedProps.Enabled = toEnable;
            utmLinkManagerTools.Tools["OpenFromFolder"].SharedProps.Enabled = toEnable;
            utmLinkManagerTools.Tools["Clear"].SharedProps.Enabled = toEnable;
            utmLinkManagerTools.Tools["SaveProfiles"].SharedProps.Enabled = toEnable;
            utmLinkManagerTools.Tools["SaveReportAsbar"].SharedProps.Enabled = toEnable;
        }

        #endregion

        private void imgadd_Click(System.Object sender, System.EventArgs e)
        {
            ProcessUserMenuChoices("ADDNEW", true);
        }

        private void imgfile_Click(System.Object sender, System.EventArgs e)
        {
            ProcessUserMenuChoices("OPENFROMFILE", true);
        }

        private void imgfolder_Click(System.Object sender, System.EventArgs e)
        {
            ProcessUserMenuChoices("OPENFROMFOLDER", true);
        }

        private void imgurl_Click(System.Object sender, System.EventArgs e)
        {
            ProcessUserMenuChoices("OPENFROMURL", true);
        }

        private void lnkaddurl_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            ProcessUserMenuChoices("ADDNEW", true);
        }

        /// <summary>
        /// Both recursive-validate handlers call ValidateClick and the single-validate handler
        /// calls SingleValidateClick. Each does nothing when the grid has no rows.
        /// </summary>
        private void lbtnrecvalidate_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            if (ugResultTeller.Rows.Count > 0)
            {
                ValidateClick(true);

            }
        }

        private void imgvalidate_Click(System.Object sender, System.EventArgs e)
        {
            if (ugResultTeller.Rows.Count > 0)
            {
                SingleValidateClick(true);
            }
        }

        private void imgrecvalidate_Click(System.Object sender, System.EventArgs e)
        {
            if (ugResultTeller.Rows.Count > 0)
            {
                ValidateClick(true);
            }
        }

        //PaintEvent- ValidatePanel
        private void pnlValidateTasks_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // The border is drawn on a Graphics from CreateGraphics rather than e.Graphics, so
            // that object is disposed here after drawing.
            System.Drawing.Graphics myGraphics = pnlValidateTasks.CreateGraphics();
            System.Windows.Forms.ControlPaint.DrawBorder(myGraphics, pnlValidateTasks.DisplayRectangle, System.Drawing.Color.Cyan, System.Windows.Forms.ButtonBorderStyle.Solid);
            myGraphics.Dispose();
        }

        private void pnlValidateTasks_resize(System.Object sender, System.EventArgs e)
        {
            // Invalidate is called on the form, not the panel, so the whole form repaints and the
            // panel border is redrawn at its new size.
            Invalidate();
        }

        //Paint Event-Result Panel
        private void pnlResult_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.Graphics resultGraphics = pnlResult.CreateGraphics();
            System.Windows.Forms.ControlPaint.DrawBorder(resultGraphics, pnlResult.DisplayRectangle, System.Drawing.Color.Cyan, System.Windows.Forms.ButtonBorderStyle.Solid);
            resultGraphics.Dispose();
        }

        private void pnlResult_Resize(System.Object sender, System.EventArgs e)
        {
            Invalidate();
        }

        private void EUrlChecker_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Saves the toolbar layout and logs the close before the profile is written. A failure
            // in the profile step is logged and the form still closes.
            utmLinkManagerTools.SaveComponentSettings();
            WriteToActivityConsole("Closed", "Application Closed");
            try
            {
                // The profile goes into a "URLChecker Reports" folder under the user's Personal
                // folder, which is created if missing.
                string path = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\URLChecker Reports";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                SaveProfileTextFile(path);
            }
            catch(Exception ex)
            {
                WriteToErrorFile(ex.ToString());
            }
        }//FormClosing

        #region EmailSender


        private void tmrreport_Tick(object sender, System.EventArgs e)
        {
            try
            {
                // The interval is set to 60000 ms on each tick, so every tick after the first
                // comes one minute apart. The send checks in emailreport_DoWork compare times to
                // the minute and depend on this.
                tmrreport.Interval = 60000;
                // Removing each handler before adding it leaves exactly one subscription, so
                // repeated ticks do not make one run call the work several times.
                emailreport.DoWork -= new System.ComponentModel.DoWorkEventHandler(emailreport_DoWork);
                emailreport.DoWork += new System.ComponentModel.DoWorkEventHandler(emailreport_DoWork);
                emailreport.RunWorkerCompleted -= new System.ComponentModel.RunWorkerCompletedEventHandler(emailreport_RunWorkerCompleted);
                emailreport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(emailreport_RunWorkerCompleted);
                // RunWorkerAsync throws when the worker is busy, so a tick that comes while a
                // report is still being built is skipped.
                if (!emailreport.IsBusy)
                {
                    emailreport.RunWorkerAsync();
                }
            }
            catch (System.Exception ex)
            {
                WriteToErrorFile(ex.ToString());
            }
        }

        /// <summary>
        /// Runs on the worker thread. Each run rebuilds urlereportData, reads the schedule from
        /// Options.xml and, in "hour" or "daily" mode, builds and sends the report only when the
        /// current minute is the send minute. Any exception, such as a missing option element or a
        /// non-numeric interval, is swallowed and nothing is sent.
        /// </summary>
        void emailreport_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                DateTime cTime = DateTime.Now;
                // Minute precision: this string is compared with the next send time formatted the
                // same way.
                String dateAndTime = cTime.ToString("dd-MM-yyyy HH:mm");
                String timenow = System.DateTime.Now.ToString("hh:mm tt");
                int days = 0;

                CreateEreportTableStructure();
                string appPath = "\\Welmetix.com\\URLChecker 3.0\\v3.0\\";
                // Options.xml is read from a fixed subfolder of the roaming application data
                // folder given by the APPDATA environment variable.
                string File = Environment.GetEnvironmentVariable("appdata") + appPath + "Options.xml";
                XmlDocument xmldocname = new XmlDocument();
                xmldocname.Load(File);
                XmlNode xmlNodeereport = xmldocname.SelectSingleNode("/Options/ereport");
                ereport = xmlNodeereport.InnerText;
                XmlNode xmlNodeEvery = xmldocname.SelectSingleNode("/Options/every");
                every = xmlNodeEvery.InnerText;
                XmlNode xmlNodeHour = xmldocname.SelectSingleNode("/Options/hour");
                time = xmlNodeHour.InnerText;
                XmlNode xmlNodeSaveLogsLocation = xmldocname.SelectSingleNode("/Options/saveLogslocation");
                logsavepath = xmlNodeSaveLogsLocation.InnerText;
                XmlNode xmlNodeTime = xmldocname.SelectSingleNode("/Options/TimeInterval");
                checkinterval = xmlNodeTime.InnerText;


                if (ereport.ToLower() == "configure" && every.ToLower() == "hour")
                {
                    // Example: hour "2" and TimeInterval "15" give 120 minutes and a sendcount of
                    // 8. The send happens when the current minute equals starttime plus 120
                    // minutes. starttime is then reset to now, so the next send falls two hours
                    // later.
                    int minutes = Convert.ToInt32(time) * 60;
                    sendcount = minutes / Convert.ToInt32(checkinterval);
                    DateTime emailsendtime = starttime.AddMinutes(Convert.ToDouble(minutes));
                    string newsendtime = emailsendtime.ToString("dd-MM-yyyy HH:mm");
                    if (dateAndTime == newsendtime)
                    {
                        starttime = System.DateTime.Now;
                        if (ugResultTeller.Rows.Count > 0)
                        {
                            foreach (UltraGridRow gridrow in ugResultTeller.Rows)
                            {

                                uniqid = 0;
                                // Column 1 of the first band holds the URL that is looked up in
                                // the log lines.
                                UltraGridColumn column = ugResultTeller.DisplayLayout.Bands[0].Columns[1];
                                url = ugResultTeller.Rows[gridrow.Index].GetCellValue(column).ToString();
                                // The first call reads today's folder (day 0) and the second reads
                                // yesterday's (day 1). counter is not reset between them, so the
                                // sendcount limit covers both days together.
                                sendemailreport(logsavepath, days, url);
                                days++;
                                sendemailreport(logsavepath, days, url);
                                // A row of non-breaking-space entities separates one URL's rows
                                // from the next, and shows up as a blank row in the HTML output.
                                if (urlereportData.Rows.Count > 0)
                                {
                                    DataRow drow = urlereportData.NewRow();
                                    drow["#"] = "&#160;";
                                    drow["URL"] = "&#160;";
                                    drow["Status"] = "&#160;";
                                    drow["Comments"] = "&#160;";
                                    drow["LastRunTime"] = "&#160;";
                                    urlereportData.Rows.Add(drow);


                                }
                                // Per-URL state is cleared so the next URL starts with its own row
                                // limit and missing-folder count.
                                days = 0;
                                counter = 0;
                                missingDayFolders = 0;
                                completed = false;
                            }

                        }
                        // The PDF, text, XML and HTML files are written before sendreportemail is
                        // called. No file is written and no mail is sent when no log line matched.
                        if (urlereportData.Rows.Count > 0)
                        {
                            EmailSaveAsPDF(urlereportData);
                            EmailSaveAsTextFile(urlereportData);
                            EmailSaveAsXML(urlereportData);
                            EmailSaveAsHTML(urlereportData);
                            sendreportemail();
                        }
                    }

                }

                else if (ereport.ToLower() == "configure" && every.ToLower() == "daily")
                {
                    // ":00" is inserted at index 2 to build the "hh:mm tt" shape of timenow.
                    // Example: an hour option of "07 PM" becomes "07:00 PM". A value shorter than
                    // two characters makes Insert throw, which the handler swallows.
                    StringBuilder sb = new StringBuilder();
                    sb.Append(time);
                    sb.Insert(2, ":00");
                    string newtime = sb.ToString();
                    if (timenow.ToLower() == newtime.ToLower())
                    {
                        // Example: with TimeInterval 30, sendcount is 1440 / 30 = 48 rows allowed
                        // per URL.
                        sendcount = (24 * 60) / Convert.ToInt32(checkinterval);
                        if (ugResultTeller.Rows.Count > 0)
                        {

                            foreach (UltraGridRow gridrow in ugResultTeller.Rows)
                            {
                                completed = false;
                                uniqid = 0;
                                UltraGridColumn column = ugResultTeller.DisplayLayout.Bands[0].Columns[1];
                                url = ugResultTeller.Rows[gridrow.Index].GetCellValue(column).ToString();
                                sendemailreport(logsavepath, days, url);
                                days++;
                                sendemailreport(logsavepath, days, url);
                                days = 0;
                                counter = 0;
                                missingDayFolders = 0;
                                completed = false;
                            }

                        }
                        if (urlereportData.Rows.Count > 0)
                        {
                            EmailSaveAsPDF(urlereportData);
                            EmailSaveAsTextFile(urlereportData);
                            EmailSaveAsXML(urlereportData);
                            EmailSaveAsHTML(urlereportData);
                            sendreportemail();
                        }
                    }
                }

            }
            catch (System.Exception)
            {

            }
        }


        void emailreport_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // emailreport_DoWork catches all of its own exceptions, so e.Error is set only by an
            // exception thrown outside its try block.
            if (e.Error != null)
            {
                MessageBox.Show("An error occured");
                return;
            }
            if (e.Cancelled)
            {
                MessageBox.Show("Processing cancelled.");
            }
        }


        private void CreateEreportTableStructure()
        {
            // Builds the five string columns that sendemailreport and the save methods use by
            // name: #, URL, Status, Comments and LastRunTime. The invariant culture keeps
            // formatting the same on any machine, and LastRunTime defaults to an empty string.
            urlereportData = new DataTable("RESULT");
            urlereportData.Locale = System.Globalization.CultureInfo.InvariantCulture;
            DataColumn index = new DataColumn();
            index.DataType = System.Type.GetType("System.String");
            index.ColumnName = "#";
            urlereportData.Columns.Add(index);

            DataColumn urlcolumn = new DataColumn();
            urlcolumn.DataType = System.Type.GetType("System.String");
            urlcolumn.ColumnName = "URL";
            urlereportData.Columns.Add(urlcolumn);

            DataColumn statuscolumn = new DataColumn();
            statuscolumn.DataType = System.Type.GetType("System.String");
            statuscolumn.ColumnName = "Status";
            urlereportData.Columns.Add(statuscolumn);

            DataColumn commentscolumn = new DataColumn();
            commentscolumn.DataType = System.Type.GetType("System.String");
            commentscolumn.ColumnName = "Comments";
            urlereportData.Columns.Add(commentscolumn);

            DataColumn lastrunTime = new DataColumn();
            lastrunTime.DataType = System.Type.GetType("System.String");
            lastrunTime.ColumnName = "LastRunTime";
            lastrunTime.DefaultValue = "";
            urlereportData.Columns.Add(lastrunTime);
        }


        /// <summary>
        /// Adds report rows for url from the log folder of the date day days before today. It reads
        /// every .txt file in that folder and adds each line that contains url and has five fields.
        /// It stops adding once counter reaches sendcount, and it counts missing folders in
        /// missingDayFolders.
        /// </summary>
        private void sendemailreport(string logsavepath, int day, string url)
        {
            string date;
            string fileName = "";
            DateTime dateVariable = DateTime.Now;
            // The short date uses the current culture's format. Slashes are replaced with dashes
            // so the date can be a folder name under logsavepath.
            date = dateVariable.AddDays(-day).ToShortDateString();
            date = date.Replace('/', '-');
            logsavepath = logsavepath + "\\" + date;

            try
            {
                if (Directory.Exists(logsavepath))
                {
                    string set = "";
                    // All .txt files in the folder and its subfolders are listed, and the order
                    // GetFiles returns is reversed before reading.
                    string[] rfiles = Directory.GetFiles(logsavepath, "*.txt", SearchOption.AllDirectories);
                    Array.Reverse(rfiles);
                    foreach (string currentFile in rfiles)
                    {
                        FileInfo fi = new FileInfo(currentFile);
                        if (fi.Extension == ".txt")
                        {
                            StreamReader mytext = new StreamReader(currentFile);
                            set += mytext.ReadToEnd();
                            mytext.Close();
                            try
                            {
                                fileName = fi.FullName;
                                // Once counter reaches sendcount, the file is not read and
                                // completed is set. A file already being read can still add every
                                // matching line it holds, so counter can go past sendcount.
                                if (counter < sendcount)
                                {
                                    StreamReader reader = new StreamReader(fileName);
                                    string line;
                                    while ((line = reader.ReadLine()) != null)
                                    {
                                        // Contains matches url anywhere in the line, not only in
                                        // the URL field.
                                        if (line.Contains(url))
                                        {
                                            string[] separators = { "***" };
                                            // Fields are separated by "***": index 1 is the URL, 2
                                            // the status, 3 the comments and 4 the last run time.
                                            // A line with fewer than five fields is passed over.
                                            string[] arr = line.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                                            if (arr.Length > 4 && arr[2].ToString() != "" && arr[3].ToString() != "" && arr[4].ToString() != "")
                                            {
                                                // uniqid numbers the rows 1, 2, 3 and so on within
                                                // one URL. The caller sets it back to 0 before each
                                                // URL.
                                                uniqid = uniqid + 1;
                                                DataRow drow = urlereportData.NewRow();
                                                drow["#"] = uniqid.ToString();
                                                drow["URL"] = arr[1];
                                                drow["Status"] = arr[2];
                                                drow["Comments"] = arr[3];
                                                drow["LastRunTime"] = arr[4];
                                                urlereportData.Rows.Add(drow);
                                                counter = counter + 1;
                                            }
                                        }

                                    }
                                    reader.Close();

                                }
                                else
                                {
                                    completed = true;
                                }


                            }
                            catch (System.Exception)
                            {


                            }
                        }

                    }
                }
                else
                {
                    // missingDayFolders counts day folders that do not exist. Once it passes sendcount,
                    // completed is set.
                    missingDayFolders = missingDayFolders + 1;
                    if (missingDayFolders > sendcount)
                    {
                        completed = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                WriteToErrorFile(ex.ToString());
            }
        }


        /// <summary>
        /// Writes urlereportData to PdfReport.pdf in an EmailReports folder under the user's
        /// Personal folder, replacing any earlier file. Errors are swallowed, and the finally block
        /// always closes the file stream.
        /// </summary>
        public void EmailSaveAsPDF(DataTable urlereportData)
        {
            FileStream pdfStream = null;
            try
            {
                String title = "PDF Report";
                string pdfpath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\URLChecker Reports\\EmailReports";
                string Path = pdfpath + @"\PdfReport.pdf";
                if (!Directory.Exists(pdfpath))
                {
                    System.IO.Directory.CreateDirectory(pdfpath);
                }
                // The old report is deleted first. FileMode.Create below would also overwrite it.
                if (System.IO.File.Exists(Path))
                {
                    System.IO.File.Delete(Path);
                }
                // step 1: creation of a document-object
                Document document = new Document(PageSize.A4, 10, 10, 10, 10);

                // step 2:
                // we create a writer that listens to the document
                // and directs a PDF-stream to a file
                pdfStream = new FileStream(Path, FileMode.Create);
                // The writer must be attached to the document before Open is called, so that the
                // pages added afterwards go to the file stream.
                PdfWriter.GetInstance(document, pdfStream);

                // step 3: we set the document properties
                document.AddTitle(title);
                document.AddSubject("Table of " + title);
                document.AddCreator("This Application");
                document.AddAuthor("Me");
                // step 4: we open the document
                document.Open();
                // Pages are added between Open and Close. Close writes the PDF out, so it must run
                // for the file to be readable; the finally below closes the file stream.
                CreatereportPages(document, urlereportData);
                // step 5: we close the document
                document.Close();
            }
            catch(Exception)
            {

            }
            finally
            {
                if (pdfStream != null) pdfStream.Close();
            }
        }
        #endregion
    }
}
