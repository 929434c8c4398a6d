/*
 * Builds the emailed report and sizes parts of the form. The EmailSaveAs methods each write one
 * results table into a fixed EmailReports folder under the user's Documents folder.
 * CreatereportPages lays the same kind of table into an iTextSharp PDF document. sendreportemail
 * reads the options XML, attaches whichever enabled report files exist, sends them over SMTP and
 * then empties the folder, so the save calls must come before it. The other handlers size the grid
 * and group boxes from window state, apply the font setting and open the credentials dialog;
 * credentials hands its settings to a one-shot timer through static fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;
using System.Xml;
using System.Net;
using Infragistics.Win.UltraWinGrid;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Net.Mail;
using System.Drawing.Imaging;
using System.Collections;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.ComponentModel.Design;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace UrlChecker
{
    public partial class EUrlChecker : Form
    {
        #region Email ID Saving

        /// <summary>
        /// Writes the rows as plain text to TextReport.txt, which sendreportemail attaches when
        /// text reports are enabled. Each non-empty cell is followed by one space and each row by
        /// two line breaks, so a row with cells "1", "a.com" and "OK" becomes "1 a.com OK " and
        /// then two line breaks. Any exception, such as a folder that cannot be written, is logged
        /// through WriteToErrorFile and not rethrown.
        /// </summary>
        private void EmailSaveAsTextFile(DataTable urlereportData)
        {
            try
            {
                string textPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\URLChecker Reports\\EmailReports";

                // Create the final report file name
                string textFile = textPath + "\\TextReport.txt";

                // Check that the directory exists
                if (!Directory.Exists(textPath))
                {
                    // CreateDirectory also creates any missing parent folders, so the URLChecker
                    // Reports level does not need to exist beforehand.
                    Directory.CreateDirectory(textPath);
                }
                if (File.Exists(textFile))
                {
                    // The old report is removed before the new text is built, so if building
                    // throws, no file exists and sendreportemail's existence check leaves this
                    // attachment out.
                    File.Delete(textFile);
                }

                // Create a string writer
                StringBuilder myStringWriter = new StringBuilder();

                // variable header
                myStringWriter.Append("Welmetix.com URL Checker 3.0");
                myStringWriter.Append(Environment.NewLine);
                myStringWriter.Append(Environment.NewLine);
                // The header line puts '*' between the column titles, and the title list is fixed
                // rather than read from the table's columns.
                myStringWriter.Append("#*");
                myStringWriter.Append("URL*");
                myStringWriter.Append("Status*");
                myStringWriter.Append("Comments*");
                myStringWriter.Append("LastRunTime");
                myStringWriter.Append(Environment.NewLine);
                myStringWriter.Append(Environment.NewLine);

                // A null cell is stored as DBNull, which gives an empty string from ToString and
                // is skipped entirely, so that row produces fewer words and its later values move
                // left.
                foreach (DataRow row in urlereportData.Rows)
                {
                    foreach (DataColumn col in urlereportData.Columns)
                    {
                        if (row[col].ToString() != "")
                        {

                            // The "&#160;" placeholder becomes a single space instead of the
                            // entity text.
                            if (row[col].ToString() == "&#160;")
                            {
                                myStringWriter.Append(" ");
                            }
                            else
                            {
                                // Values other than spacers are written with a trailing space,
                                // which is the only separator between columns on a row line.
                                myStringWriter.Append(row[col].ToString() + " ");
                            }
                        }

                    }
                    // Every row, including the last, ends with two newlines, so the file ends with
                    // a blank line.
                    myStringWriter.Append(Environment.NewLine);
                    myStringWriter.Append(Environment.NewLine);
                }

                // Create a persistent file
                using (StreamWriter myTextFile = new StreamWriter(textFile))
                {
                    // StreamWriter with a path writes UTF-8 without a byte-order mark, and the
                    // using block flushes and closes the file before sendreportemail opens it.
                    myTextFile.Write(myStringWriter.ToString());
                }
            }
            catch (Exception exc)
            {
                WriteToErrorFile(exc.ToString());
            }
        }

        /// <summary>
        /// Writes the rows to XmlReport.xml by building each element as text, so each column name
        /// is used directly as an element name. The one exception is "#", which becomes SNo. Each
        /// row becomes one Results element inside a Reports root, and an empty table still yields a
        /// Reports element with no children.
        /// </summary>
        private void EmailSaveAsXML(DataTable urlereportData)
        {
            try
            {
                string xmlPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\URLChecker Reports\\EmailReports";

                // Create the final report file name
                string xmlFile = xmlPath + "\\XmlReport.xml";

                // Check that the directory exists
                if (!Directory.Exists(xmlPath))
                {
                    Directory.CreateDirectory(xmlPath);
                }

                if (File.Exists(xmlFile))
                {
                    File.Delete(xmlFile);
                }
                // The table name is set here because it becomes the element name around each row,
                // and the change is made on the caller's own table object.
                urlereportData.TableName = "Results";
                // The file was deleted just above, so OpenOrCreate starts from an empty file.
                using (System.IO.FileStream writer = new System.IO.FileStream(xmlFile, System.IO.FileMode.OpenOrCreate))
                {
                    // StreamWriter over a stream writes UTF-8 by default, which matches the
                    // encoding named in the declaration line.
                    System.IO.StreamWriter myTextFile = new System.IO.StreamWriter(writer);
                    myTextFile.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                    myTextFile.WriteLine("<Reports>");
                    foreach (DataRow row in urlereportData.Rows)
                    {
                        myTextFile.WriteLine("<" + urlereportData.TableName + ">");
                        foreach (DataColumn col in urlereportData.Columns)
                        {
                            // The default when the cell is empty is a self-closing element, for
                            // example <Status/>.
                            string columnvalue = "<" + col.ColumnName + "/>";
                            if (row[col].ToString() != "")
                            {

                                // The "&#160;" placeholder marks a blank spacer cell and is
                                // written as an empty element, not as the entity text.
                                if (row[col].ToString() == "&#160;")
                                {
                                    // An XML element name cannot contain '#', so the row-number
                                    // column is written as SNo in both branches.
                                    if (col.ColumnName == "#")
                                    {
                                        columnvalue = "<" + "SNo" + ">" + string.Empty + "</" + "SNo" + ">";
                                    }
                                    else
                                    {
                                        columnvalue = "<" + col.ColumnName + ">" + string.Empty + "</" + col.ColumnName + ">";
                                    }
                                }
                                else
                                {
                                    if (col.ColumnName == "#")
                                    {
                                        columnvalue = "<" + "SNo" + ">" + row[col].ToString() + "</" + "SNo" + ">";
                                    }
                                    else
                                    {
                                        if (col.ColumnName == "URL")
                                        {
                                            // URLs go inside CDATA so that characters such as & in
                                            // query strings need no escaping; for example
                                            // a.com/?x=1&y=2 is stored exactly as written.
                                            columnvalue = "<" + col.ColumnName + ">" + "<![CDATA[" + row[col].ToString() + "]]>" + "</" + col.ColumnName + ">";
                                        }

                                        else
                                        {
                                            // SecurityElement.Escape replaces <, >, &, double
                                            // quotes and single quotes with entities, so a comment
                                            // "A & B" is written as "A &amp; B".
                                            columnvalue = "<" + col.ColumnName + ">" + System.Security.SecurityElement.Escape(row[col].ToString()) + "</" + col.ColumnName + ">";
                                        }
                                    }
                                }


                            }

                            myTextFile.WriteLine(columnvalue);

                        }
                        myTextFile.WriteLine("</" + urlereportData.TableName + ">");
                    }
                    myTextFile.WriteLine("</Reports>");
                    // Close flushes the writer's buffer and closes the underlying FileStream
                    // before the using block disposes it.
                    myTextFile.Close();
                }
            }
            catch (Exception exc)
            {
                WriteToErrorFile(exc.ToString());
            }
        }

        /// <summary>
        /// Writes HtmlReport.html as a bordered table with a fixed title and a fixed header row,
        /// and puts each non-empty cell value into its own td element as written. A "&amp;#160;"
        /// spacer cell shows here as an ordinary bordered blank cell. EmailSaveAsHTML writes to the
        /// same file, so whichever of the two runs last decides the attachment.
        /// </summary>
        private void EmailSaveAsHTML_old(DataTable urlereportData)
        {

            try
            {
                string htmlPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\URLChecker Reports\\EmailReports";

                // Create the final report file name
                string htmlFile = htmlPath + "\\HtmlReport.html";

                // Check that the directory exists
                if (!Directory.Exists(htmlPath))
                {
                    Directory.CreateDirectory(htmlPath);
                }
                if (File.Exists(htmlFile))
                {
                    File.Delete(htmlFile);
                }

                // Create a string writer
                StringBuilder myStringWriter = new StringBuilder();

                // variable header

                myStringWriter.Append("<html><head></head><body><center><table width='95%' border='1'><tr><td colspan='5'><center><b>Welmetix.com URL Checker 3.0 - Report</b></center></td></tr>");
                myStringWriter.Append("<tr><td>#</td><td>URL</td><td>Status</td><td>Comments</td><td>LastRunTime</td></tr>");
                
                foreach (DataRow row in urlereportData.Rows)
                {
                    myStringWriter.Append("<tr>");
                    foreach (DataColumn col in urlereportData.Columns)
                    {
                        // Empty values produce no td at all, so a row that has a null value ends
                        // up with fewer cells than the header row.
                        if (row[col].ToString() != "")
                        {
                            myStringWriter.Append("<td>" + row[col].ToString() + "</td>");

                        }

                    }
                    myStringWriter.Append("</tr>");
                }
                myStringWriter.Append("</table></center></body></html>");

                // Create a persistent file
                using (StreamWriter myTextFile = new StreamWriter(htmlFile))
                {
                    myTextFile.Write(myStringWriter.ToString());
                }
            }
            catch (Exception exc)
            {
                WriteToErrorFile(exc.ToString());
            }

        }

        /// <summary>
        /// Uses the same layout as EmailSaveAsHTML_old and differs only in how a "&amp;#160;"
        /// spacer is drawn. Here the spacer becomes a borderless td holding a non-breaking space,
        /// so spacer rows show as gaps instead of bordered boxes. The result goes to
        /// HtmlReport.html, which sendreportemail attaches when HTML reports are enabled.
        /// </summary>
        private void EmailSaveAsHTML(DataTable urlereportData)
        {

            try
            {
                string htmlPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\URLChecker Reports\\EmailReports";

                // Create the final report file name
                string htmlFile = htmlPath + "\\HtmlReport.html";

                // Check that the directory exists
                if (!Directory.Exists(htmlPath))
                {
                    Directory.CreateDirectory(htmlPath);
                }
                if (File.Exists(htmlFile))
                {
                    File.Delete(htmlFile);
                }

                // Create a string writer
                StringBuilder myStringWriter = new StringBuilder();

                // variable header

                myStringWriter.Append("<html><head></head><body><center><table width='95%' border='1'><tr><td colspan='5'><center><b>Welmetix.com URL Checker 3.0 - Report</b></center></td></tr>");
                myStringWriter.Append("<tr><td>#</td><td>URL</td><td>Status</td><td>Comments</td><td>LastRunTime</td></tr>");

                foreach (DataRow row in urlereportData.Rows)
                {

                    myStringWriter.Append("<tr>");
                    foreach (DataColumn col in urlereportData.Columns)
                    {
                        // An empty value still writes no cell, while the spacer case below keeps a
                        // cell in its place.
                        if (row[col].ToString() != "")
                        {
                            if (row[col].ToString() == "&#160;")
                            {
                                myStringWriter.Append("<td style='border:0'>&nbsp;</td>");
                            }
                            else
                            {
                                myStringWriter.Append("<td>" + row[col].ToString() + "</td>");
                            }
                        }
                        

                    }
                    myStringWriter.Append("</tr>");
                }
                myStringWriter.Append("</table></center></body></html>");
               
                // Create a persistent file
                using (StreamWriter myTextFile = new StreamWriter(htmlFile))
                {
                    myTextFile.Write(myStringWriter.ToString());
                }
            }
            catch (Exception exc)
            {
                WriteToErrorFile(exc.ToString());
            }

        }

        /// <summary>
        /// Adds a title, a blank phrase, a timestamp and then a table to a document the caller has
        /// already opened; iTextSharp refuses Add on a document that is not open. The table has one
        /// column per DataTable column, a header row of column names and one cell per value. The
        /// caller is responsible for opening and closing the document.
        /// </summary>
        public void CreatereportPages(iTextSharp.text.Document document, DataTable table)
        {
            bool firstpage = true;
            if (firstpage == true)
            {
                firstpage = false;
            }
            else
            {
                document.NewPage();

            }
           
           
            // We Create A New Paragraph
            Paragraph paragraph1 = new Paragraph("Welmetix.com - URL Checker 3.0", FontFactory.GetFont("Helvetica", 20));
            paragraph1.Alignment = Element.ALIGN_CENTER;

            document.Add(paragraph1);
            document.Add(FormatPhrase(""));
            // DateTime.Now.ToString() uses the current culture, so the timestamp format follows
            // the user's regional settings.
            document.Add(FormatHeaderPhrase("Report generated on:" + DateTime.Now.ToString()));
            // Each row's ItemArray holds exactly one value per column, so every data row fills
            // exactly one PDF row. Unlike the text and HTML writers, this method keeps blank
            // values as cells.
            PdfPTable reportTable = new PdfPTable(table.Columns.Count);

            reportTable.DefaultCell.Padding = 3;
            reportTable.WidthPercentage = 100;
            reportTable.DefaultCell.BorderWidth = 1;
            reportTable.DefaultCell.HorizontalAlignment = Element.ALIGN_CENTER;
            // The header cells take the default cell's settings at this point, which are padding
            // 3, border 1 and centred text.
            foreach (DataColumn column in table.Columns)
            {
                reportTable.AddCell(column.ColumnName);
            }

            // SetWidths takes relative widths and needs one entry per column, so the table must
            // have exactly five columns or iTextSharp throws. These values sum to 100, so the URL
            // column gets half the width and the first column gets 5 percent.
            float[] widths = new float[] { 5f, 50f, 10f, 15f, 20f };
            {
                reportTable.SetWidths(widths);

                // HeaderRows = 1 marks the first row, the column names, as a header that
                // iTextSharp repeats at the top of each page when the table runs onto another
                // page.
                reportTable.HeaderRows = 1;
                reportTable.DefaultCell.BorderWidth = 1;

                foreach (DataRow row in table.Rows)
                {
                    foreach (object cell in row.ItemArray)
                    {
                        // DBNull and empty values both give "" from ToString, so nulls and
                        // "&#160;" spacers both become borderless blank cells.
                        if (cell.ToString() == "&#160;" || cell.ToString() == "")
				        {
				            // BorderWidth has to be set on DefaultCell before AddCell, because
				            // AddCell copies the default cell's properties at the time of the
				            // call. Setting it back to 1 in the other branch stops the borderless
				            // setting from carrying into the next cell.
				            reportTable.DefaultCell.BorderWidth = 0;
				            reportTable.AddCell(FormatPhrase(string.Empty));
				        }
				        else
				        {
				            reportTable.DefaultCell.BorderWidth = 1;
                            reportTable.AddCell(FormatPhrase(cell.ToString()));
				        }

                    }
                }




                // The whole table is added in one call, and iTextSharp splits it across pages when
                // it is taller than one page.
                document.Add(reportTable);
            }
        }

        /// <summary>
        /// Reads the email settings from Options.xml in the roaming AppData folder. If enableemail
        /// is "true" in any letter case, it sends an HTML message over SMTP on port 587 with SSL,
        /// with the enabled report files attached. Whether or not a message is sent, and even when
        /// reading or sending throws, the EmailReports folder is deleted and recreated. The report
        /// files therefore last only for this one send, and the save methods must run again before
        /// the next one. Errors are logged through WriteToErrorFile.
        /// </summary>
        private void sendreportemail()
        {
            string emailpath = "";
            // The message is created outside the try block so that the finally block can dispose
            // it on every path.
            System.Net.Mail.MailMessage msg = new System.Net.Mail.MailMessage();
            try
            {
                emailpath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\URLChecker Reports\\EmailReports";
                
                string appPath = "\\Welmetix.com\\URLChecker 3.0\\v3.0\\";
                string fileName = System.Environment.GetEnvironmentVariable("appdata") + appPath + "Options.xml";
                System.Xml.XmlDocument docOne = new System.Xml.XmlDocument();
                // With XmlResolver set to null, Load does not fetch external entities or DTDs that
                // the file refers to.
                docOne.XmlResolver = null;
                docOne.Load(fileName);
                // SelectSingleNode returns null when its element is missing, and the InnerText
                // call after it then throws. The catch logs the error and the finally block still
                // clears the report folder, so one missing option stops the whole send.
                System.Xml.XmlNode nodeOne = docOne.SelectSingleNode("/Options/enableemail");
                string toid;
                string frommailid;
                string password;
                string server;
                string enableemail;
                string savetextreport;
                string savexmlreport;
                string savehtmlreport;
                string savepdfreport;
                enableemail=nodeOne.InnerText;
                System.Xml.XmlNode savetext = docOne.SelectSingleNode("/Options/emailsavetext");
                savetextreport = savetext.InnerText;
                System.Xml.XmlNode savexml = docOne.SelectSingleNode("/Options/emailsavexml");
                savexmlreport = savexml.InnerText;
                System.Xml.XmlNode savehtml = docOne.SelectSingleNode("/Options/emailsavehtml");
                savehtmlreport = savehtml.InnerText;
                System.Xml.XmlNode savepdf = docOne.SelectSingleNode("/Options/emailsavepdf");
                savepdfreport = savepdf.InnerText;
                System.Xml.XmlNode toemailid = docOne.SelectSingleNode("/Options/toemailid");
                toid = toemailid.InnerText;
                System.Xml.XmlNode frommail = docOne.SelectSingleNode("/Options/fromemailid");
                frommailid = frommail.InnerText;
                System.Xml.XmlNode pass = docOne.SelectSingleNode("/Options/password");
                password = pass.InnerText;
                System.Xml.XmlNode servers = docOne.SelectSingleNode("/Options/server");
                server = servers.InnerText;

                

                // Only the text "true", in any letter case, enables sending; "1" or "yes" do not.
                if(enableemail.ToLower()=="true")
                {
                   

               

                    // The password, the recipient list and the sender name are stored
                    // Base64-encoded and decoded as ASCII. A value that is not valid Base64 throws
                    // FormatException and ends the send through the catch.
                    byte[] encodedDataAsBytes = System.Convert.FromBase64String(password);

                    string decodedPassword =
                      System.Text.Encoding.ASCII.GetString(encodedDataAsBytes);

                    byte[] encodedDataAsByte = System.Convert.FromBase64String(toid);

                    string toemailids =
                      System.Text.Encoding.ASCII.GetString(encodedDataAsByte);

                    byte[] encodedData = System.Convert.FromBase64String(frommailid);

                    string fromid = System.Text.Encoding.ASCII.GetString(encodedData);
                    fromid = fromid + "@" + server;
                    string fileNames = System.Environment.GetEnvironmentVariable("appdata") + appPath + "EmailSettings.xml";
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(fileNames);
                    // The text after the last '@' is the server option again ("example.com"
                    // above), and it is the key looked up in EmailSettings.xml.
                    int loc = fromid.LastIndexOf("@");
                    string smtps = fromid.Substring(loc + 1);
                    // This fallback SMTP host is used when no smtpsetting entry matches.
                    string smtpserver = "mail.gmail.com";
                    XmlNodeList servernodes = doc.SelectNodes("/options/smtpsetting");

                    string smtpname;

                    // Every smtpsetting is checked and the loop does not stop early, so when two
                    // entries share an smtpname the later one's smtpserver is used. The name
                    // comparison is case-sensitive.
                    foreach (XmlNode module in servernodes)
                    {
                        smtpname = module["smtpname"].InnerText;
                        if (smtpname == smtps)
                        {
                            smtpserver = module["smtpserver"].InnerText;
                        }
                    }
                    string expression = @"^(([^<>()[\]\\.,;:\s@\""]+(\.[^<>()[\]\\.,;:\s@\""]+)*)|(\"".+\""))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$";
                    Regex check = new Regex(expression);
                    ArrayList toemaillist = new ArrayList() { };
                    // Addresses may be separated by ';' or ','. A space after a separator stays at
                    // the front of the next piece, and the empty piece left by a trailing ";"
                    // fails the pattern and is dropped.
                    string[] toemailarr = toemailids.Split(';', ',');

                    // cc counts only addresses that matched, so at most five recipients are added.
                    // With seven valid entries and one invalid entry, the first five valid ones
                    // are kept and the rest are ignored.
                    int cc = 0;
                    foreach (string toemialdid in toemailarr)
                    {
                        if (cc < 5)
                        {
                            if (check.IsMatch(toemialdid))
                            {
                                toemaillist.Add(toemialdid);
                                cc++;
                            }
                        }

                    }
                    // MailAddress throws FormatException when the sender is not a valid address,
                    // and that ends the send through the catch.
                    msg.From = new System.Net.Mail.MailAddress(fromid);
                    for (int i = 0; i < toemaillist.Count; i++)
                    {
                        // If no address passed the check, To stays empty and SmtpClient.Send
                        // throws, which the catch logs.
                        msg.To.Add(toemaillist[i].ToString());
                    }

                    DateTime currenttime = DateTime.Now;
                    // rundate and runtime are fields of the form, set here from the send time and
                    // shown in the message body; their formats follow the current culture.
                    rundate = currenttime.ToShortDateString();
                    runtime = currenttime.ToShortTimeString();
                    //Create the subject text
                    msg.Subject = "Welmetix.com URL Checker Reports";
                    msg.IsBodyHtml = true;
                    // The body only states when the report ran; the results themselves travel in
                    // the attachments.
                    msg.Body = "<html><head></head><body><table width='100%'>";
                    msg.Body = msg.Body + "<tr><td>Welmetix.com URL Checker 3.0 Reports</td></tr>";
                    msg.Body = msg.Body + "<tr><td><table>";
                    msg.Body = msg.Body + "<tr><td style='width:20%' ><b>Report Run on :</b></td><td align='left'>" + rundate + "</td></tr>";
                    msg.Body = msg.Body + "<tr><td style='width:20%' ><b>Report run time :</b></td><td align='left'>" + runtime + "</td></tr>";                   
                    msg.Body = msg.Body + "</table></td></tr>";
                    msg.Body = msg.Body + "</table></body></html>";
                    string htmlfilepath = emailpath + "\\HtmlReport.html";
                    string xmlfilepath = emailpath + "\\XmlReport.xml";
                    string textfilepath = emailpath + "\\TextReport.txt";
                    string pdffilepath = emailpath + "\\PdfReport.pdf"; 

                    // Each report type is attached only when its option text is "true" and its
                    // file exists, so a save method that failed or was not called just leaves that
                    // attachment out.
                    if (savetextreport.ToLower() == "true")
                    {
                        if (System.IO.File.Exists(textfilepath) == true)
                        {
                            System.Net.Mail.Attachment textattachment;
                            textattachment = new System.Net.Mail.Attachment(textfilepath);
                            msg.Attachments.Add(textattachment);
                        }
                    }
                    if (savexmlreport.ToLower() == "true")
                    {
                        if (System.IO.File.Exists(xmlfilepath) == true)
                        {
                            System.Net.Mail.Attachment filexmlattachment;
                            filexmlattachment = new System.Net.Mail.Attachment(xmlfilepath);
                            msg.Attachments.Add(filexmlattachment);
                        }
                    }
                    if (savehtmlreport.ToLower() == "true")
                    {
                        if (System.IO.File.Exists(htmlfilepath) == true)
                        {
                            System.Net.Mail.Attachment filehtmlattachment;
                            filehtmlattachment = new System.Net.Mail.Attachment(htmlfilepath);
                            msg.Attachments.Add(filehtmlattachment);
                        }
                    }
                    if (savepdfreport.ToLower() == "true")
                    {
                        if (System.IO.File.Exists(pdffilepath) == true)
                        {
                            System.Net.Mail.Attachment filepdfattachment;
                            filepdfattachment = new System.Net.Mail.Attachment(pdffilepath);
                            msg.Attachments.Add(filepdfattachment);
                        }
                    }
                     // The login uses the full sender address and the decoded password. Port 587
                     // with EnableSsl makes SmtpClient upgrade the connection with STARTTLS.
                     SmtpClient smtpClient = new SmtpClient()
                            {
                                Host = smtpserver,
                                Port = 587,
                                EnableSsl = true,
                                UseDefaultCredentials = false,
                                Credentials = new NetworkCredential(fromid, decodedPassword)
                            };
                     smtpClient.Send(msg);
                     // Disposing the attachments closes the report files they opened, and this has
                     // to happen before the folder below is deleted.
                     msg.Attachments.Dispose();

                }
                
                // This is reached after a successful send and also when email is disabled. The
                // finally block repeats the step on every path, including failures, so the saved
                // reports do not outlive this call.
                if (System.IO.Directory.Exists(emailpath) == true)
                {
                    Directory.Delete(emailpath, true);
                    Directory.CreateDirectory(emailpath);

                }
              

            }

            catch (System.Exception ex)
            {
                WriteToErrorFile(ex.ToString());

            }
            finally
            {
                // On a failure path, this is the step that releases the report files before the
                // folder delete below.
                msg.Attachments.Dispose();
                msg.Dispose();
                if (System.IO.Directory.Exists(emailpath) == true)
                {
                    Directory.Delete(emailpath, true);
                    Directory.CreateDirectory(emailpath);

                }
            }
        }

        #endregion Email ID Saving End

        #region System Functions
        
        /// <summary>
        /// Each time the timer fires, the clock label is set to the current local date and time in
        /// the culture's default format.
        /// </summary>
        private void systimer_Tick(object sender, EventArgs e)
        {
            DateTime thisDay = DateTime.Now;
            lblsystime.Text = thisDay.ToString();

        }
      
        /// <summary>
        /// Sizes the results group box and the grid to the window. The normal state uses fixed
        /// heights, and the maximized state derives heights from the primary screen's full height.
        /// On a 1080-pixel screen with the first group box expanded, the group box gets 1080 - 450
        /// = 630 and the grid gets 1080 - 490 = 590; with it collapsed they get 820 and 770. A
        /// minimized window changes nothing.
        /// </summary>
        private void EUrlChecker_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
            {
                if (ultraExpandableGroupBox1.Expanded)
                {
                    ultraExpandableGroupBox3.Height = 317;
                    this.ugResultTeller.Height = 275;
                }
                else
                {
                    ultraExpandableGroupBox3.Height = 530;
                    ugResultTeller.Height = 475;
                }
            }
            else if (WindowState == FormWindowState.Maximized)
            {
                // Heights follow the primary screen's full bounds, not the screen the form is on.
                Screen sc = Screen.PrimaryScreen;
                int height = sc.Bounds.Height;
                if (ultraExpandableGroupBox1.Expanded)
                {
                    ultraExpandableGroupBox3.Height = height - 450;
                    ugResultTeller.Height = height - 490;
                }
                else
                {
                    ultraExpandableGroupBox3.Height = height - 260;
                    ugResultTeller.Height = height - 310;
                }
            }
        }

        /// <summary>
        /// Double-clicking any row calls Report, and the clicked row is not passed on.
        /// </summary>
        private void ugResultTeller_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
                Report();
        }
        #endregion System Functions End       

        /// <summary>
        /// Runs before the first group box changes state, so Expanded still holds the old value and
        /// the mapping is the reverse of the Changed handler. A box that is expanded now is about
        /// to collapse, so it gets the taller collapsed sizes, 530 and 475 in a normal window.
        /// </summary>
        private void ultraExpandableGroupBox1_ExpandedStateChanging(object sender, CancelEventArgs e)
        {
            
            if (WindowState == FormWindowState.Normal)
            {
                if (ultraExpandableGroupBox1.Expanded)
                {
                    ultraExpandableGroupBox3.Height = 530;
                    ugResultTeller.Height = 475;
                }
                else
                {
                    ultraExpandableGroupBox3.Height = 317;
                    this.ugResultTeller.Height = 275;
                }
            }
            else if (WindowState == FormWindowState.Maximized)
            {
                Screen sc = Screen.PrimaryScreen;
                int height = sc.Bounds.Height;
                if (ultraExpandableGroupBox1.Expanded)
                {
                    ultraExpandableGroupBox3.Height = height - 260;
                    ugResultTeller.Height = height - 310;
                    
                }
                else
                {
                    ultraExpandableGroupBox3.Height = height - 450;
                    ugResultTeller.Height = height - 490;
                }
            }
        }
        /// <summary>
        /// Runs after the state has flipped, so Expanded holds the new value. It sets the same
        /// sizes that Resize picks and overwrites those the Changing handler set just before.
        /// </summary>
        private void ultraExpandableGroupBox1_ExpandedStateChanged(object sender, EventArgs e)
        {

            if (WindowState == FormWindowState.Normal)
            {
                if (ultraExpandableGroupBox1.Expanded)
                {
                    ultraExpandableGroupBox3.Height = 317;
                    this.ugResultTeller.Height = 275;
                }
                else
                {
                    ultraExpandableGroupBox3.Height = 530;
                    ugResultTeller.Height = 475;
                }
            }
            else if (WindowState == FormWindowState.Maximized)
            {
                Screen sc = Screen.PrimaryScreen;
                int height = sc.Bounds.Height;
                if (ultraExpandableGroupBox1.Expanded)
                {
                    ultraExpandableGroupBox3.Height = height - 450;
                    ugResultTeller.Height = height - 490;
                }
                else
                {
                    ultraExpandableGroupBox3.Height = height - 260;
                    ugResultTeller.Height = height - 310;
                }
            }
        }
 
        /// <summary>
        /// Reacts to the third group box being toggled but sizes it from the first box's state
        /// only, so its own expanded state does not change the heights Resize would pick.
        /// </summary>
        private void ultraExpandableGroupBox3_ExpandedStateChanging(object sender, CancelEventArgs e)
        {

            if (WindowState == FormWindowState.Normal)
            {
                if (ultraExpandableGroupBox1.Expanded)
                {
                    ultraExpandableGroupBox3.Height = 317;
                    this.ugResultTeller.Height = 275;
                }
                else
                {
                    ultraExpandableGroupBox3.Height = 530;
                    ugResultTeller.Height = 475;
                }
            }
            else if (WindowState == FormWindowState.Maximized)
            {
                Screen sc = Screen.PrimaryScreen;
                int height = sc.Bounds.Height;
                if (ultraExpandableGroupBox1.Expanded)
                {
                    ultraExpandableGroupBox3.Height = height - 450;
                    ugResultTeller.Height = height - 490;

                }
                else
                {
                    ultraExpandableGroupBox3.Height = height - 260;
                    ugResultTeller.Height = height - 310;
                }
            }
        }

        /// <summary>
        /// Repeats the same sizing once the toggle completes, so the heights match what Resize
        /// would choose.
        /// </summary>
        private void ultraExpandableGroupBox3_ExpandedStateChanged(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
            {
                if (ultraExpandableGroupBox1.Expanded)
                {
                    ultraExpandableGroupBox3.Height = 317;
                    this.ugResultTeller.Height = 275;
                }
                else
                {
                    ultraExpandableGroupBox3.Height = 530;
                    ugResultTeller.Height = 475;
                }
            }
            else if (WindowState == FormWindowState.Maximized)
            {
                Screen sc = Screen.PrimaryScreen;
                int height = sc.Bounds.Height;
                if (ultraExpandableGroupBox1.Expanded)
                {
                    ultraExpandableGroupBox3.Height = height - 450;
                    ugResultTeller.Height = height - 490;
                }
                else
                {
                    ultraExpandableGroupBox3.Height = height - 260;
                    ugResultTeller.Height = height - 310;
                }
            }

        }

        /// <summary>
        /// Reads Options.xml with a forward-only reader and sets the grid's row font size from each
        /// fontsize element that has text, so if the element appears more than once the last one
        /// wins. XML errors and parse errors are logged rather than shown.
        /// </summary>
        private void changefont()
        {
            string path = System.Environment.GetEnvironmentVariable("appdata") + @"\Welmetix.com\URLChecker 3.0\v3.0\Options.xml";
            // Create an XML reader for this file.
            XmlTextReader reader = new XmlTextReader(path);
            reader.XmlResolver = null;
            try
            {
                try
                {
                    // Loop through the XML file.
                    while (reader.Read())
                    {
                        // MoveToContent skips whitespace, comments and the declaration, so Name
                        // holds an element name when it is compared.
                        reader.MoveToContent();

                        if (reader.Name == "fontsize")
                        {
                            // ReadString returns the element's text and moves past it, and the
                            // value is stored in the fontsize field as well as applied.
                            fontsize = reader.ReadString().ToString();
                            if (fontsize != "")
                            {
                                // float.Parse uses the current culture, so "10.5" parses as 10.5
                                // only where '.' is the decimal separator. A value that does not
                                // parse throws, and the catch below logs it.
                                ugResultTeller.DisplayLayout.Bands[0].Override.RowAppearance.FontData.SizeInPoints = float.Parse(fontsize);
                            }
                        }

                    }
                    reader.Close();
                }
                catch (XmlException exx)
                {
                    WriteToErrorFile(exx.ToString());
                }
                catch (Exception ex)
                {
                    WriteToErrorFile(ex.ToString());
                }
            }
            finally
            {
                // The finally block closes the reader even after a catch has run, so the file
                // handle is released on every path.
                if (reader != null)
                {
                     reader.Close();
                     reader = null;
                }
            }
            
        }

        /// <summary>
        /// Only stores the settings in static fields. The grid is changed later by tmrsettings_Tick, which
        /// reads these fields.
        /// </summary>
        public static void credentials(bool auth,string font,bool recvalidate)
        {
            checkauth =auth;
            fontvalue = font;
            startrecurring = recvalidate;
            
            // The timer is started so that tmrsettings_Tick applies the stored settings about 100
            // ms later.
            tmrsettings.Interval = 100;
            tmrsettings.Enabled = true;
            tmrsettings.Start();
        }

        /// <summary>
        /// Runs once for each credentials call, because it stops the timer first. It applies the
        /// stored font size, sets the header image and the visibility of column 5 from the
        /// authentication flag, and restarts validation when recurring validation is on.
        /// </summary>
        private void tmrsettings_Tick(object sender, EventArgs e)
        {
            tmrsettings.Stop();
            // fontvalue must parse as a float in the current culture; "12" gives 12-point rows,
            // and a value that does not parse throws from this handler.
            ugResultTeller.DisplayLayout.Bands[0].Override.RowAppearance.FontData.SizeInPoints = float.Parse(fontvalue);
            if (checkauth==true)
            {
                ultraExpandableGroupBox3.HeaderAppearance.ImageBackground = UrlCheckerResources.mainbarafter1;
                // The grid must have at least nine columns. Column 5 is the user name column read
                // by Add_Editcredentials, and it is shown only while authentication is on.
                ugResultTeller.DisplayLayout.Bands[0].Columns[5].Hidden = false;
                // These widths are set only in the authenticated layout; the else branch hides
                // column 5 and leaves the widths as they were.
                ugResultTeller.DisplayLayout.Bands[0].Columns[0].Width = 45;
                ugResultTeller.DisplayLayout.Bands[0].Columns[1].Width = 220;
                ugResultTeller.DisplayLayout.Bands[0].Columns[2].Width = 65;
                ugResultTeller.DisplayLayout.Bands[0].Columns[3].Width = 95;
                ugResultTeller.DisplayLayout.Bands[0].Columns[4].Width = 100;
                ugResultTeller.DisplayLayout.Bands[0].Columns[5].Width = 100;
                ugResultTeller.DisplayLayout.Bands[0].Columns[6].Width = 100;
                ugResultTeller.DisplayLayout.Bands[0].Columns[7].Width = 100;
                ugResultTeller.DisplayLayout.Bands[0].Columns[8].Width = 100;
                
                
                

            }
            else
            {

                ultraExpandableGroupBox3.HeaderAppearance.ImageBackground = UrlCheckerResources.mainbarbefore;              
                ugResultTeller.DisplayLayout.Bands[0].Columns[5].Hidden = true;
               

            }

            if (startrecurring == true)
            {
                // When lblURLS2CHECKC shows anything other than "0", CancelPendingValidationJobs
                // runs before ValidateClick(true) starts the next run.
                if (lblURLS2CHECKC.Text != "0")
                {
                    CancelPendingValidationJobs();
                }
                ValidateClick(true);

            }
        } 

        /// <summary>
        /// Opens the AddCredentials dialog for the single selected grid row and passes its row
        /// number, its URL and the stored credential columns 5 to 8. Checkauthsetting runs first
        /// and enableauth is then tested; when enableauth is false, an information box asks the
        /// user to enable security settings. With no row selected nothing happens, and with more
        /// than one an error box is shown.
        /// </summary>
        public void Add_Editcredentials()
        {
            Checkauthsetting();
           if (enableauth == true)
           {
               if (ugResultTeller.Selected.Rows.Count > 0)
               {
                   if (ugResultTeller.Selected.Rows.Count == 1)
                   {
                       UltraGridColumn slno = ugResultTeller.DisplayLayout.Bands[0].Columns[0];
                       UltraGridColumn url = ugResultTeller.DisplayLayout.Bands[0].Columns[1];
                       UltraGridColumn username = ugResultTeller.DisplayLayout.Bands[0].Columns[5];
                       UltraGridColumn password = ugResultTeller.DisplayLayout.Bands[0].Columns[6];
                       UltraGridColumn domainname = ugResultTeller.DisplayLayout.Bands[0].Columns[7];
                       UltraGridColumn authscheme = ugResultTeller.DisplayLayout.Bands[0].Columns[8];
                       try
                       {
                           // The row number in column 0 must parse as an integer. Any failure in
                           // this block is logged, and no dialog opens.
                           int rowi = Convert.ToInt32(ugResultTeller.Selected.Rows[0].GetCellValue(slno).ToString());
                           // A DBNull cell gives an empty string here, and the check below treats
                           // that as a missing credential.
                           string url1 = (ugResultTeller.Selected.Rows[0].GetCellValue(url)).ToString();
                           string username1 = (ugResultTeller.Selected.Rows[0].GetCellValue(username)).ToString();
                           string password1 = (ugResultTeller.Selected.Rows[0].GetCellValue(password)).ToString();
                           string domainname1 = (ugResultTeller.Selected.Rows[0].GetCellValue(domainname)).ToString();
                           string authscheme1 = (ugResultTeller.Selected.Rows[0].GetCellValue(authscheme)).ToString();

                           // If any of user name, password or domain is empty, the dialog opens
                           // with every credential field blank, so a stored column-8 value is not
                           // passed on.
                           if (string.IsNullOrEmpty(username1) || string.IsNullOrEmpty(password1) || string.IsNullOrEmpty(domainname1))
                           {
                               AddCredentials addform = new AddCredentials(rowi, url1, "", "", "", "");
                               addform.ShowDialog(this);
                               // The dialog is modal, so Dispose runs only after the user closes
                               // it.
                               addform.Dispose();
                               addform = null;

                           }
                           else
                           {
                               AddCredentials addform = new AddCredentials(rowi, url1,username1,password1,domainname1,authscheme1);
                               addform.ShowDialog(this);
                               addform.Dispose();
                               addform = null;
                           }
                       }
                       catch (Exception ex)
                       {
                           WriteToErrorFile(ex.ToString());
                       }
                   }
                   else
                   {
                       MessageBox.Show("Error! Please do not select multiple rows, select one row to Add/Edit credentials", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);

                   }
               }

           }
           else
           {
               MessageBox.Show("Please Enable Security Settings", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);

           }
        }
     
    }
}
