/*
 * Turns URL check results into report files and e-mail, and keeps results in memory. The text, XML
 * and PDF writers read urlResultData or the grid's data source and write into a given folder.
 * sendemail clears a report folder, runs the writers that Options.xml enables, attaches whichever
 * files exist and sends them; sendalerts mails a single up or down notice instead. Both mail
 * methods read Base64-encoded credentials from Options.xml in the application data folder and
 * choose the SMTP host from EmailSettings.xml by the sender's domain. Most methods catch their own
 * exceptions and hand them to WriteToErrorFile, which appends to a dated log, while the memory
 * methods copy or merge result rows into resultset, memory and urlMemoryData.
 */
using System.Collections;
using System.ComponentModel;

namespace UrlChecker
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using System.Net;
    using System.Xml;
    using System.Data;
    using System.Diagnostics;
    using System.Text;
    using System.Xml.Xsl;
    using System.Xml.XPath;
    using System.Net.Mail;
    using System.Text.RegularExpressions;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinToolbars;
    using Microsoft.Win32;
    using Infragistics.Win.Misc;
    using iTextSharp.text;
    using iTextSharp.text.pdf;
    using Infragistics.Win.UltraWinStatusBar;

    public partial class EUrlChecker : System.Windows.Forms.Form
    {
        /// <summary>
        /// Older text-report path: turns the XML of dsResult into TextReport.txt by running
        /// gettext.xsl from the application's startup folder, with the transform output going
        /// straight into the file stream.
        /// </summary>
        void EmailSaveAsTextFile_old(string filepath)
        {
            XslTransform xsltransform = new XslTransform();
            XmlDocument XMLdoc = null;
            try
            {
                    // The stylesheet must sit beside the executable; only XsltException is caught
                    // below, so other load or write failures reach the caller.
                    xsltransform.Load(Application.StartupPath + "\\gettext.xsl");
                    XMLdoc = new XmlDocument();
                    // The whole data set is serialized to XML and parsed again so the transform
                    // can walk it through an XPath navigator.
                    XMLdoc.LoadXml(dsResult.GetXml());                   
                    

                    XPathNavigator nav = XMLdoc.CreateNavigator();
                    string filname = "TextReport.txt";


                   string reportPath = filepath + "\\" + filname;            

                   using (FileStream fs = new FileStream(reportPath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None))
                    {
                        xsltransform.Transform(nav, null, fs);
                        fs.Flush();
                        fs.Close();
                        fs.Dispose();
                    }
            }
            catch (XsltException ex)
            {
                // The message is kept in the shared strError field rather than logged or shown
                // here.
                strError = ex.Message;
            }
            finally
            {
                if (xsltransform != null)
                {
                    xsltransform = null;
                }
                if (XMLdoc != null)
                {
                    XMLdoc = null;
                }
            }
        }

        /// <summary>
        /// Builds a plain-text report of urlResultData in memory and writes it as TextReport.txt
        /// inside filepath.
        /// </summary>
        void EmailSaveAsTextFile(string filepath)
        {
            try
            {                
                string filname = "TextReport.txt";
                string reportPath = filepath + "\\" + filname;
               StringBuilder sb = new StringBuilder();               
                sb.Append("Welmetix.com URL Checker 3.0");
                sb.Append(System.Environment.NewLine);
                sb.Append(System.Environment.NewLine);

                // Headings are run together with '*' between them, while the data rows below use a
                // single space between values.
                sb.Append("Sno*");
                sb.Append("URL*");
                sb.Append("Status Code*");
                sb.Append("Status*");
                sb.Append("Last Run Time");
                sb.Append(System.Environment.NewLine);
                sb.Append(System.Environment.NewLine);

                DataTable mainTable = urlResultData;
                foreach (DataRow row in mainTable.Rows)
                {
                    foreach (DataColumn column in mainTable.Columns)
                    {
                        // A cell is written only when its text is non-empty and its column is not
                        // one of the four credential columns, so blank cells shift later values
                        // left; a row with values 1, blank and x prints as '1 x '.
                        if (row[column].ToString() != "" && column.ColumnName != "USERNAME" && column.ColumnName != "PASSWORD" && column.ColumnName != "DOMAIN" && column.ColumnName != "AUTH")
                        {
                            sb.Append(row[column].ToString() + " ");
                        }                        
                    }
                    sb.Append(System.Environment.NewLine);
                    sb.Append(System.Environment.NewLine);
                }
                // Constructing a StreamWriter from a path creates the file or truncates it, so an
                // earlier report of the same name is replaced.
                using (StreamWriter outfile = new StreamWriter(reportPath))
                {                    
                    outfile.Write(sb.ToString());
                }
              }
              catch (Exception ex)
              {
                  // Failures appear in the activity console and the full exception goes to the
                  // dated error log; the caller gets no exception and sees the failure only as a
                  // missing file.
                  WriteToActivityConsole("Save email report", "Could not save TEXT email report");
                  EUrlChecker.WriteToErrorFile(ex.ToString());
              }
              finally
              { }
        }
        /// <summary>
        /// Writes urlResultData as XmlReport.xml by hand: a Reports root, a URL element holding the
        /// url field, then one element per row named after the table, each holding one child per
        /// non-credential column.
        /// </summary>
        void EmailSaveAsXML(string filepath)
        {
            try
            {
                string filname = "XmlReport.xml";
                string reportPath = filepath + "\\" + filname;
                DataTable mainTable = urlResultData;
                using (FileStream fs = new FileStream(reportPath, FileMode.OpenOrCreate))
                {
                    StreamWriter hw = new StreamWriter(fs);
                    hw.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                    hw.WriteLine("<Reports>");
                    
                    hw.WriteLine("<URL>" + url + "</URL>");
                    string columnElement;
                    foreach (DataRow row in mainTable.Rows)
                    {
                        // Element names come straight from the table and column names, so those
                        // names must be valid XML names for the file to parse.
                        hw.WriteLine("<" + mainTable.TableName + ">");
                        foreach (DataColumn column in mainTable.Columns)
                        {
                            if (column.ColumnName != "USERNAME" && column.ColumnName != "PASSWORD" && column.ColumnName != "DOMAIN" && column.ColumnName != "AUTH")
                            {
                                // An empty cell yields a self-closing element, so every row keeps
                                // the same set of child elements.
                                columnElement = "<" + column.ColumnName + "/>";
                                if (row[column].ToString() != "")
                                {
                                    // The URL column is wrapped in CDATA so characters such as &
                                    // and < in query strings need no escaping; the text must not
                                    // contain ']]>'.
                                    if (column.ColumnName == "URL")
                                    {
                                        columnElement = "<" + column.ColumnName + "><![CDATA[" + row[column].ToString() + "]]></" + column.ColumnName + ">";
                                    }
                                    else
                                    {
                                        // SecurityElement.Escape replaces <, >, &, double quote
                                        // and apostrophe with entities, so 'a&b' is written as
                                        // 'a&amp;b'.
                                        columnElement = "<" + column.ColumnName + ">" + System.Security.SecurityElement.Escape(row[column].ToString()) + "</" + column.ColumnName + ">";
                                    }
                                }
                                hw.WriteLine(columnElement);
                            }
                        }
                        hw.WriteLine("</" + mainTable.TableName + ">");
                    }
                    hw.WriteLine("</Reports>");
                    // Closing the writer flushes its buffer and closes the underlying FileStream
                    // as well, before the using block disposes it.
                    hw.Close();
                }
            }
            catch (Exception ex)
            {
                WriteToActivityConsole("Save email report", "Could not save XML email report");
                EUrlChecker.WriteToErrorFile(ex.ToString());
            }
            finally
            {
            }
        }
        /// <summary>
        /// Writes PdfReport.pdf into filepath from the grid's current data, but only when the
        /// local-machine registry holds the reader subkey checked below; otherwise it just posts a
        /// note to the activity console.
        /// </summary>
        public void EmailSaveAsPDF(string filepath)
        {
            FileStream pdfStream = null;
            try
            {
                RegistryKey hklm = Microsoft.Win32.Registry.LocalMachine;
                // OpenSubKey opens read-only and returns null for a missing key, which is what the
                // two checks below rely on.
                RegistryKey software = hklm.OpenSubKey("Software");
                    RegistryKey adobekey = software.OpenSubKey("Adobe");
                    if (adobekey != null)
                    {
                        RegistryKey acrobatkey = adobekey.OpenSubKey("Acrobat Reader");
                        if (acrobatkey != null)
                        {
                            string title = "PDF Report";

                            string pdfname = "\\PdfReport.pdf";


                            // pdfname already starts with a backslash, so filepath is expected
                            // without a trailing one.
                            string reportPath = filepath + pdfname;                            
                          
                            

                            // A4 page with 10-point margins on every side.
                            Document document = new Document(iTextSharp.text.PageSize.A4, 10, 10, 10, 10);
                            pdfStream = new FileStream(reportPath, FileMode.Create);
                            // Binding the writer before Open routes everything added to the
                            // document into pdfStream; iTextSharp accepts metadata such as the
                            // title and author only before Open.
                            PdfWriter.GetInstance(document, pdfStream);
                            document.AddTitle(title);
                            document.AddSubject("Table of " + title);
                            document.AddCreator("This Application");
                            document.AddAuthor("Me");
                            document.Open();
                            DataTable mainTable;

                            // The grid may be bound to a single table or to a data set, and for a
                            // data set only its first table is rendered; any other source type
                            // makes the cast throw, which the catch below logs.
                            if (ugResultTeller.DataSource is System.Data.DataTable)
                            {
                                mainTable = (DataTable)ugResultTeller.DataSource;
                            }
                            else
                            {
                                mainTable = ((DataSet)ugResultTeller.DataSource).Tables[0];
                            }
                            // CreatePages receives the open document and the table; Close then
                            // finishes the PDF output.
                            CreatePages(document, mainTable);
                            document.Close();

                        }
                        else
                        {
                            WriteToActivityConsole("Could not save PDF email report", "Please install Adobe Reader to save report as PDF");
                        }
                    }
                    else
                    {
                        WriteToActivityConsole("Could not save PDF email report", "Please install Adobe Reader to save report as PDF");
                    }
            }
            catch (Exception ex)
            {
                WriteToActivityConsole("Save email report", "Could not save HTML email report");

                EUrlChecker.WriteToErrorFile(ex.ToString());
            }
            finally
            {
                // The document's Close leaves the file open, and building the pages may throw.
                if (pdfStream != null) pdfStream.Close();
            }
        }

        /// <summary>
        /// Saves every row of urlResultData, with all columns including the credential ones, to
        /// LoadedURLs.txt in filepath, with '***' after each value and a blank line after each row.
        /// </summary>
        void SaveProfileTextFile(string filepath)
        {
            try
            {
                string profilename = "LoadedURLs.txt";
                string profilepath = filepath + "\\" + profilename;
                // Creates an empty file when none exists yet.
                if (!File.Exists(profilepath))
                {
                    using (FileStream fs = new FileStream(profilepath, FileMode.Create))
                    {

                    }
                }

                StringBuilder sb = new StringBuilder();
                // The content begins with three line breaks before the first row.
                sb.Append(System.Environment.NewLine);
                sb.Append(System.Environment.NewLine);
                sb.Append(System.Environment.NewLine);

                DataTable mainTable = urlResultData;
                foreach (DataRow row in mainTable.Rows)
                {
                    foreach (DataColumn column in mainTable.Columns)
                    {
                        if (column.ColumnName != "PASSWORD")
                        {                             
                            // Every value, empty or not, is followed by '***', so each row keeps
                            // one field per column in table order; a row of 'a', empty and 'b'
                            // becomes 'a******b***'.
                            sb.Append(row[column].ToString() + "***");
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(row[column].ToString()))
                            {
                                // A non-empty PASSWORD is stored as Base64 of its ASCII bytes, so
                                // 'ab' becomes 'YWI='; ASCII encoding turns any non-ASCII
                                // character into '?' first, so it comes back as '?' when decoded.
                                byte[] byt = System.Text.Encoding.ASCII.GetBytes(row[column].ToString());
                                string encrpt = System.Convert.ToBase64String(byt);
                                sb.Append(encrpt + "***");
                            }
                            else
                            {
                                sb.Append(row[column].ToString() + "***");
                            }
                        }   
                   
                    }
                    sb.Append(System.Environment.NewLine);
                    sb.Append(System.Environment.NewLine);
                }
                // This first writer empties the file and the second then writes the full text,
                // each constructor replacing the content.
                using (StreamWriter outfile = new StreamWriter(profilepath))
                {                    
                    outfile.Write("");
                }
                using (StreamWriter outfile = new StreamWriter(profilepath))
                {
                    outfile.Write(sb.ToString());
                }
              }
              catch (Exception ex)
              {
                  // Failures go only to the error log, with no activity console entry.
                  EUrlChecker.WriteToErrorFile(ex.ToString());
              }
              finally
              { }
        }

        /// <summary>
        /// Sends the summary e-mail: clears the report folder, reads the options, settles the SMTP
        /// host, picks recipients, writes each enabled report format into the folder, attaches the
        /// files that exist and sends on port 587 with SSL.
        /// </summary>
        void sendemail()
        {
            MailMessage mymsg = new MailMessage();
            try
            {
                // Reports for e-mail go to URLChecker Reports\EmailReports under the user's
                // Personal folder.
                string loadurlcheckerreportpath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\URLChecker Reports\\EmailReports";
                //// Delete the directory contents and recreae it.

                if (Directory.Exists(loadurlcheckerreportpath))
                {
                    // A recursive delete followed by a fresh create leaves the folder empty, so
                    // only files written in this run can be attached; a file held open elsewhere
                    // makes Delete throw and no mail is sent.
                    Directory.Delete(loadurlcheckerreportpath, true);
                    Directory.CreateDirectory(loadurlcheckerreportpath);
                }
                else
                {
                    Directory.CreateDirectory(loadurlcheckerreportpath);
                }


                string toemailid;
                string fromemailid;
                string password;
                string smtp;
                string htmlreportpath;
                string xmlreportpath;
                string textreportpath;
                string pdfreportpath;
                string textreport;
                string XMLreport;
                string HTMLreport;
                string pdfreport;
                string sendemailreport;

                string appPath = "\\Welmetix.com\\URLChecker 3.0\\v3.0\\";

                // Options.xml is read from the folder named by the APPDATA environment variable
                // plus appPath.
                string filename = System.Environment.GetEnvironmentVariable("appdata") + appPath + "Options.xml";
                XmlDocument doc = new XmlDocument();
                doc.Load(filename);
                //// sendemailreport
                XmlNode nsendemailreport = doc.SelectSingleNode("/Options/enableemail");
                // SelectSingleNode returns null when an element is missing, so reading InnerText
                // throws; the catch then logs it and no mail is sent, which holds for each of the
                // nine settings read here.
                sendemailreport = nsendemailreport.InnerText;


                XmlNode emailsavetextnode = doc.SelectSingleNode("/Options/emailsavetext");
                textreport = emailsavetextnode.InnerText;


                XmlNode emailsavexmlnode = doc.SelectSingleNode("/Options/emailsavexml");
                XMLreport = emailsavexmlnode.InnerText;


                XmlNode emailsavehtmlnode = doc.SelectSingleNode("/Options/emailsavehtml");
                HTMLreport = emailsavehtmlnode.InnerText;

                XmlNode emailsavepdfnode = doc.SelectSingleNode("/Options/emailsavepdf");
                pdfreport = emailsavepdfnode.InnerText;


                XmlNode toemailIdnode = doc.SelectSingleNode("/Options/toemailid");

                toemailid = toemailIdnode.InnerText;
                
                XmlNode fromemailIdnode = doc.SelectSingleNode("/Options/fromemailid");

                fromemailid = fromemailIdnode.InnerText;


                XmlNode passwordnode = doc.SelectSingleNode("/Options/password");

                password = passwordnode.InnerText;

                XmlNode smtpnode = doc.SelectSingleNode("/Options/server");

                smtp = smtpnode.InnerText;
                

                // The switch is compared case-insensitively, so 'True' or 'TRUE' also enable
                // sending; any other text skips everything below without a message.
                if (sendemailreport.ToLower() == "true")
                {
                    //// Base64 Decoder    
                    byte[] decrPwd = System.Convert.FromBase64String(password);
                    // The password and both address values are stored Base64-encoded and decoded
                    // as ASCII; text that is not valid Base64 makes FromBase64String throw, ending
                    // the send in the catch.
                    string decryptpassword = System.Text.Encoding.ASCII.GetString(decrPwd);

                    //// Base64 Decoder 
                    byte[] decrmailid = System.Convert.FromBase64String(toemailid);
                    string decrypttomailid = System.Text.Encoding.ASCII.GetString(decrmailid);


                    //// Base64 Decoder 
                    byte[] decrfrommailid = System.Convert.FromBase64String(fromemailid);
                    string decryptfrommailid = System.Text.Encoding.ASCII.GetString(decrfrommailid);


                    decryptfrommailid = decryptfrommailid + "@" + smtp;
                    string emailsettingfilepath = System.Environment.GetEnvironmentVariable("appdata") + appPath + "EmailSettings.xml";

                    XmlDocument emailsettingfiledoc = new XmlDocument();
                    emailsettingfiledoc.Load(emailsettingfilepath);

                    int indexvalue = decryptfrommailid.LastIndexOf('@');
                    // Taking the text after the last '@' recovers the domain just appended, here
                    // 'example.com', which is then looked up in EmailSettings.xml.
                    string emailsmtpdomainname = decryptfrommailid.Substring(indexvalue + 1);

                    // This fixed host stays in use when no smtpsetting entry matches the domain.
                    smtp = "mail.gmail.com";

                    XmlNodeList nodes;
                    string smtpname;

                    nodes = emailsettingfiledoc.SelectNodes("/options/smtpsetting");
                    // Each smtpsetting needs smtpname and smtpserver children, since a missing
                    // child makes the indexer return null and the access throw; the loop does not
                    // stop at a match, so the last entry whose name equals the domain exactly,
                    // case included, wins.
                    foreach (XmlNode smtpsettingnode in nodes)
                    {
                        smtpname = smtpsettingnode["smtpname"].InnerText;
                        if (smtpname == emailsmtpdomainname)
                        {
                            smtp = smtpsettingnode["smtpserver"].InnerText;
                        }
                    }

                    // The pattern accepts a local part of dot-separated atoms without special
                    // characters or a quoted string, then '@' and either a bracketed IPv4 literal
                    // or dotted labels ending in at least two letters.
                    string strRegex = @"^(([^<>()[\]\\.,;:\s@\""]+(\.[^<>()[\]\\.,;:\s@\""]+)*)|(\"".+\""))@((\[" +
                @"[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$";

                    Regex re = new Regex(strRegex);

                    ArrayList toemails = new ArrayList();

                    // Recipients may be separated by ';' or ','; pieces are used as split, and
                    // because the pattern is anchored and excludes whitespace in the local part, a
                    // piece with surrounding spaces does not match and is dropped.
                    string[] personemails = decrypttomailid.Split(';', ',');



                    int emailcount = 0;
                    foreach (string email in personemails)
                    {
                        if (emailcount < 5)
                        {
                            if (re.IsMatch(email))
                            {
                                toemails.Add(email);
                                emailcount++;
                            }
                        }
                    }


                    // MailAddress throws on a malformed from address, which ends the send in the
                    // catch.
                    mymsg.From = new MailAddress(decryptfrommailid);

                    // With no valid recipient the To list stays empty and Send throws, which the
                    // catch logs.
                    for (int i = 0; i < toemails.Count; i++)
                    {
                        mymsg.To.Add(toemails[i].ToString());
                    }




                    mymsg.Subject = "Welmetix.com URLChecker 3.0 Reports";
                    mymsg.IsBodyHtml = true;
                    mymsg.Body = "<html><head></head><body><table width='100%'>";
                    mymsg.Body += "<tr><td colspan='2'>Welmetix.com URLChecker 3.0 Reports</td></tr>";
                    mymsg.Body += "<tr><td><table>";
                    // rundate and runtime are shared fields inserted into the body as text.
                    mymsg.Body = mymsg.Body + "<tr><td style='width:20%' ><b>Report Run on :</b></td><td align='left'>" + rundate + "</td></tr>";
                    mymsg.Body = mymsg.Body + "<tr><td style='width:20%' ><b>Report run time :</b></td><td align='left'>" + runtime + "</td></tr>";
                    mymsg.Body += "</table></td></tr>";
                    mymsg.Body += "</table></body></html>";

                    // These file names must match the names the writer methods use, since each
                    // attachment depends on finding that exact file.
                    htmlreportpath = loadurlcheckerreportpath + "\\HtmlReport.html";
                    xmlreportpath = loadurlcheckerreportpath + "\\XmlReport.xml";
                    textreportpath = loadurlcheckerreportpath + "\\TextReport.txt";
                    pdfreportpath = loadurlcheckerreportpath + "\\PdfReport.pdf";



                    Attachment attachfile;

                    // Each enabled format is written first and attached only if its file then
                    // exists; the writers shown here swallow their own errors, so a failed format
                    // is left out instead of stopping the mail.
                    if (textreport.ToLower() == "true")
                    {
                        EmailSaveAsTextFile(loadurlcheckerreportpath);
                        if (System.IO.File.Exists(textreportpath))
                        {
                            attachfile = new Attachment(textreportpath);
                            mymsg.Attachments.Add(attachfile);
                        }

                    }
                    if (XMLreport.ToLower() == "true")
                    {
                        EmailSaveAsXML(loadurlcheckerreportpath);
                        if (System.IO.File.Exists(xmlreportpath))
                        {
                            attachfile = new Attachment(xmlreportpath);
                            mymsg.Attachments.Add(attachfile);
                        }

                    }
                    if (HTMLreport.ToLower() == "true")
                    {
                        EmailSaveAsHTML(loadurlcheckerreportpath);
                        if (System.IO.File.Exists(htmlreportpath))
                        {
                            attachfile = new Attachment(htmlreportpath);
                            mymsg.Attachments.Add(attachfile);
                        }

                    }
                    if (pdfreport.ToLower() == "true")
                    {
                        // The PDF is written only when the reader registry key exists, so without
                        // it the mail goes out with no PDF attached.
                        EmailSaveAsPDF(loadurlcheckerreportpath);
                        if (System.IO.File.Exists(pdfreportpath))
                        {
                            attachfile = new Attachment(pdfreportpath);
                            mymsg.Attachments.Add(attachfile);
                        }

                    }
                    // The client logs in with the full from address and the decoded password.
                    SmtpClient mysmtp = new SmtpClient
                    {
                        Host = smtp,
                        Port = 587,
                        EnableSsl = true,

                        UseDefaultCredentials = false,
                        Credentials = new NetworkCredential(decryptfrommailid, decryptpassword)
                    };
                     mysmtp.Send(mymsg);

                    // Disposing the attachments releases their file handles before the next run
                    // deletes the folder.
                    mymsg.Attachments.Dispose();

                    WriteToActivityConsole("Sent Email Report", "Email Report has been sent to: " + mymsg.To.ToString());
                }
            }
            catch (Exception ex)
            {  
                
                    // Any failure, from a missing option to an SMTP error, is shown in the
                    // activity console and logged in full.
                    WriteToActivityConsole("Error in sending mail", "Could not send mail");
                    EUrlChecker.WriteToErrorFile(ex.ToString());
            }

            finally
            {
                mymsg.Attachments.Dispose();
                mymsg.Dispose();

            }
        }

        /// <summary>
        /// Sends one up or down alert for a single URL, reusing the option reading, address
        /// decoding, host lookup and recipient rules of sendemail, but gated by the enablealert
        /// option.
        /// </summary>
        void sendalerts(string Url, string status, string error, string time, string msg)
        {
            MailMessage mymsg = new MailMessage();
            try
            {                
               

                string toemailid;
                string fromemailid;
                string password;
                string smtp;
                string sentemailalerts;
                
                string appPath = "\\Welmetix.com\\URLChecker 3.0\\v3.0\\";

                string filename = System.Environment.GetEnvironmentVariable("appdata") + appPath + "Options.xml";
                XmlDocument doc = new XmlDocument();
                doc.Load(filename);
                XmlNode nsentemailalerts = doc.SelectSingleNode("/Options/enablealert");
                sentemailalerts = nsentemailalerts.InnerText;

                XmlNode emailsavetextnode = doc.SelectSingleNode("/Options/emailsavetext");
                emailsavetextnode.InnerText.ToString();


                XmlNode emailsavexmlnode = doc.SelectSingleNode("/Options/emailsavexml");
                emailsavexmlnode.InnerText.ToString();

                XmlNode emailsavehtmlnode = doc.SelectSingleNode("/Options/emailsavehtml");
                emailsavehtmlnode.InnerText.ToString();



                XmlNode toemailIdnode = doc.SelectSingleNode("/Options/toemailid");

                toemailid = toemailIdnode.InnerText;

                XmlNode fromemailIdnode = doc.SelectSingleNode("/Options/fromemailid");

                fromemailid = fromemailIdnode.InnerText;


                XmlNode passwordnode = doc.SelectSingleNode("/Options/password");

                password = passwordnode.InnerText;

                XmlNode smtpnode = doc.SelectSingleNode("/Options/server");

                smtp = smtpnode.InnerText;

                // Only an enablealert value of 'true', in any letter case, sends anything.
                if (sentemailalerts.ToLower() == "true")
                {
                    //// Base64 Decoder    
                    byte[] decrPwd = System.Convert.FromBase64String(password);
                    string decryptpassword = System.Text.Encoding.ASCII.GetString(decrPwd);

                    //// Base64 Decoder 
                    byte[] decrmailid = System.Convert.FromBase64String(toemailid);
                    string decrypttomailid = System.Text.Encoding.ASCII.GetString(decrmailid);


                    //// Base64 Decoder 
                    byte[] decrfrommailid = System.Convert.FromBase64String(fromemailid);
                    string decryptfrommailid = System.Text.Encoding.ASCII.GetString(decrfrommailid);

                    decryptfrommailid = decryptfrommailid + "@" + smtp;


                    string emailsettingfilepath = System.Environment.GetEnvironmentVariable("appdata") + appPath + "EmailSettings.xml";

                    XmlDocument emailsettingfiledoc = new XmlDocument();
                    emailsettingfiledoc.Load(emailsettingfilepath);

                    int indexvalue = decryptfrommailid.LastIndexOf('@');
                    string emailsmtpdomainname = decryptfrommailid.Substring(indexvalue+1);
                    
                    // Default host when EmailSettings.xml has no entry for the domain; a later
                    // matching entry overrides an earlier one.
                    smtp = "mail.gmail.com";

                    XmlNodeList nodes;
                    string smtpname;

                    nodes = emailsettingfiledoc.SelectNodes("/options/smtpsetting");
                    foreach (XmlNode smtpsettingnode in nodes)
                    {
                        smtpname = smtpsettingnode["smtpname"].InnerText;
                        if (smtpname == emailsmtpdomainname)
                        {
                           smtp = smtpsettingnode["smtpserver"].InnerText;
                        }
                    }



                    string strRegex = @"^(([^<>()[\]\\.,;:\s@\""]+(\.[^<>()[\]\\.,;:\s@\""]+)*)|(\"".+\""))@((\[" +
                        @"[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$";

                    Regex re = new Regex(strRegex);

                    ArrayList toemails = new ArrayList();

                    string[] personemails = decrypttomailid.Split(';', ',');

                    int emailcount = 0;
                    // Up to five valid addresses are kept; invalid ones are skipped without
                    // counting.
                    foreach (string email in personemails)
                    {
                        if (emailcount < 5)
                        {
                            if (re.IsMatch(email))
                            {
                                toemails.Add(email);
                                emailcount++;
                            }
                        }
                    }


                    mymsg.From = new MailAddress(decryptfrommailid);

                    for (int i = 0; i < toemails.Count; i++)
                    {
                        mymsg.To.Add(toemails[i].ToString());
                    }
                    // Status is compared as text: exactly '500' replaces the caller's message with
                    // 'Server Error'.
                    if (status == "500")
                    {
                        msg = "Server Error";
                    }

                    // Every status other than exactly '200' gets a 'Site Down' subject, so '301'
                    // or '404' are reported as down.
                    mymsg.Subject = "Site Down - " + Url;
                    if (status == "200")
                    {
                        mymsg.Subject = "Site Up - " + Url;
                    }
                    mymsg.IsBodyHtml = true;
                    mymsg.Body = "<html><head></head><body><table width='100%'>";
                    mymsg.Body += "<tr bgcolor='#D8D8D8'><td colspan='2'>This is an auto generated e-mail triggered because of the following entities being monitored : </td></tr>";
                    mymsg.Body += "<tr><td colspan='2'>&nbsp;<br/></td></tr>";

                    mymsg.Body += "<tr><td colspan='2'><table>";
                    // Url, status, msg, time and error are placed into the HTML body as they
                    // stand.
                    mymsg.Body = mymsg.Body + "<tr><td style='width:20%' bgcolor='#D8D8D8' >URL:</td><td style='width:80%'>" + Url + "</td></tr>";
                    mymsg.Body = mymsg.Body + "<tr><td style='width:20%' bgcolor='#D8D8D8'>Satus:</td><td style='width:80%'>" + status + "( " + msg + ")</td></tr>";
                    mymsg.Body = mymsg.Body + "<tr><td style='width:20%' bgcolor='#D8D8D8'>Run Time:</td><td style='width:80%'>" + time + "</td></tr>";
                    mymsg.Body += "</table></td></tr>";
                    mymsg.Body += "<tr><td colspan='2'>&nbsp;<br/></td></tr>";


                    mymsg.Body += "<tr bgcolor='#D8D8D8'><td colspan='2'>Root Cause</td></tr>";
                    mymsg.Body = mymsg.Body + "<tr><td colspan='2'>" + error + "</td></tr>";
                    mymsg.Body += "<tr><td colspan='2'>&nbsp;<br/></td></tr>";


                    mymsg.Body += "<tr bgcolor='#D8D8D8'><td colspan='2'>Additional information</td></tr>";
                    mymsg.Body += "<tr><td colspan='2'>This is an auto generated email.</td></tr>";
                    mymsg.Body += "<tr><td colspan='2'>&nbsp;<br/></td></tr>";


                    mymsg.Body += "<tr><td width='50%'></td><td align='right'><span>Reported By:</span><a href='http://www.welmetix.com'>Welmetix.com - Url Checker</a></td></tr>";


                    mymsg.Body += "</table></body></html>";

                    SmtpClient mysmtp = new SmtpClient
                    {
                        Host = smtp, 
                         Port = 587, 
                        EnableSsl = true, 
                         UseDefaultCredentials = false,
                        Credentials = new NetworkCredential(decryptfrommailid, decryptpassword)
                    };

                    mysmtp.Send(mymsg);
                }
            }

            catch (Exception ex)
            {
                   // Alert failures go only to the error log, with no activity console entry.
                   EUrlChecker.WriteToErrorFile(ex.ToString());
            }

            finally
            {
                mymsg.Dispose();
                
            }
        }


        /// <summary>
        /// Appends an error to a per-day log file under URLChecker Reports\Error_Log in the
        /// Personal folder, creating the folder and file when needed; being static, it can be
        /// called without a form instance.
        /// </summary>
        public static void WriteToErrorFile(string errMessage)
        {
            // Every exception is swallowed, so logging can never throw back into a caller's catch
            // block.
            try
            {
                string errorlogfolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                errorlogfolder = errorlogfolder + "\\URLChecker Reports\\Error_Log";

                
                DateTime datevalue = DateTime.Today;
                 // ToShortDateString follows the current culture, so the log file name format
                 // changes with regional settings.
                 string datestring =  datevalue.ToShortDateString();

                 // Slashes would be read as folder separators, so they become dashes; a culture
                 // that uses '.' keeps its dots.
                 String filedate = datestring.Replace('/', '-');

                string logfilepath = errorlogfolder + "\\" + filedate + ".txt";

                if (!Directory.Exists(errorlogfolder))
                {

                    Directory.CreateDirectory(errorlogfolder);
                }

                if (!File.Exists(logfilepath))
                {

                    // File.Create returns an open stream, which is closed at once so AppendText
                    // can open the file.
                    File.Create(logfilepath).Close();
                }

                if (File.Exists(logfilepath))
                {
                    // AppendText writes after earlier entries of the same day, and each entry is
                    // framed by two separator lines.
                    StreamWriter sw = File.AppendText(logfilepath);
                    sw.WriteLine("===============================================");
                    sw.WriteLine("Date and Time : " + System.DateTime.Now.ToString());
                    sw.WriteLine("Description : " + errMessage);
                    sw.WriteLine("===============================================");
                    sw.Close();
                    sw = null;
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Opens an A4 document bound to both a file writer and an in-memory writer, reads an HTML
        /// report from a fixed path, then closes the documents.
        /// </summary>
        void generatehtml()
        {
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
            Document document = new Document(iTextSharp.text.PageSize.A4, 80, 50, 30, 65);

            try
            {
                var htmlpath = "C:\\Reports\\test\\Log History\\4-20-2011\\16_22_04 PM\\HtmlReport.html";

                Document document1 = new Document(iTextSharp.text.PageSize.A4, 50, 25, 15, 10);

                // Two writers are attached to document1, one to a fixed file path and one to
                // memoryStream, so its Open and Close drive both.
                PdfWriter writer1 = PdfWriter.GetInstance(document1,new FileStream(@"c://test1.pdf",FileMode.Create));

                PdfWriter writer = PdfWriter.GetInstance(document1, memoryStream);

                document1.Open();

                // A missing file makes ReadAllText throw, and the catch logs it.
                string inputHtml = System.IO.File.ReadAllText(htmlpath);

                document.Close();
                document1.Close();
            }
            catch (Exception ex)
            {
                EUrlChecker.WriteToErrorFile(ex.ToString());
            }
        }


        /// <summary>
        /// Interactive counterpart of EmailSaveAsPDF: the user picks the file name, the PDF is
        /// built from the grid in the same way, then the save is logged and the file opened.
        /// </summary>
        public void SaveAsPdfFile()
        {
            FileStream pdfStream = null;
            try
            {
                RegistryKey hklm = Microsoft.Win32.Registry.LocalMachine;
                RegistryKey software = hklm.OpenSubKey("Software");
                    RegistryKey adobekey = software.OpenSubKey("Adobe");
                    if (adobekey != null)
                    {
                        RegistryKey acrobatkey = adobekey.OpenSubKey("Acrobat Reader");
                        if (acrobatkey != null)
                        {
                            string title = "PDF Report";

                            Document document = new Document(iTextSharp.text.PageSize.A4, 10, 10, 10, 10);

                            // The dialog starts in URLChecker Reports under the Personal folder;
                            // FilterIndex is 1-based, so the PDF filter is preselected.
                            SaveFileDialog savefile = new SaveFileDialog();
                            savefile.Title = "Save PDF File As...";
                            savefile.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\URLChecker Reports";

                            savefile.Filter = "Pdf files (*.pdf)|*.pdf|All files (*.*)|*.*";

                            savefile.FilterIndex = 1;
                            // Cancelling the dialog writes nothing and reports nothing.
                            if (savefile.ShowDialog() == DialogResult.OK)
                            {

                                pdfStream = new FileStream(savefile.FileName, FileMode.Create);
                                PdfWriter.GetInstance(document, pdfStream);
                                document.AddTitle(title);
                                document.AddSubject("Table of " + title);
                                document.AddCreator("This Application");
                                document.AddAuthor("Me");

                                document.Open();
                                DataTable mainTable;

                                if (ugResultTeller.DataSource is System.Data.DataTable)
                                {
                                    mainTable = (DataTable)ugResultTeller.DataSource;
                                }
                                else
                                {
                                    mainTable = ((DataSet)ugResultTeller.DataSource).Tables[0];
                                }

                                CreatePages(document, mainTable);
                                document.Close();
                                WriteToActivityConsole("Save Report" , "Saved PDF report in - " + savefile.FileName);
                                // The file is handed to Utilities.OpenWithDesktop only after Close
                                // has finished it.
                                Utilities.OpenWithDesktop(savefile.FileName);
                            }
                        }
                        else
                        {
                            // Because a user started this save, the missing registry key is
                            // reported in a warning box rather than the activity console.
                            MessageBox.Show("Please install Adobe Reader to save PDF report", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please install Adobe Reader to save PDF report", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
            }
            catch (Exception ex)
            {
                
                WriteToActivityConsole("Save Report", "Could not save PDF report");   
                EUrlChecker.WriteToErrorFile(ex.ToString());
            }
            finally
            {
                if (pdfStream != null) pdfStream.Close();
            }
        }
        /// <summary>
        /// Keeps a history of results by adding a copy of urlResultData to the resultset data set
        /// under a numbered name, holding at most 100 tables.
        /// </summary>
        void SavetoMemory()
        {
            try
            {
                
                // A DataSet rejects two tables with the same name, so the live table is renamed
                // before Copy and the copy carries 'Result' plus the counter, such as 'Result7'.
                urlResultData.TableName = "Result" + resultTableNumber.ToString();
                
                    // newUrlResultData refers to the same object as urlResultData, so
                    // AcceptChanges commits the live table's pending changes too.
                    DataTable newUrlResultData = urlResultData;
                    newUrlResultData.AcceptChanges();


                    // Below 100 tables a copy is simply added; at 100 the oldest, at index 0, is
                    // removed first, so the count stays at 100 and the tables stay in age order.
                    if (resultset.Tables.Count < 100)
                    {
                        resultset.Tables.Add(newUrlResultData.Copy());
                    }
                    else
                    {
                        DataTable removetableitem = resultset.Tables[0];
                        if (resultset.Tables.CanRemove(removetableitem))
                        {
                            resultset.Tables.Remove(removetableitem);
                        }
                        resultset.Tables.Add(newUrlResultData.Copy());
                    }

                    // The counter only grows, so names do not repeat within a run even after old
                    // tables are dropped.
                    resultTableNumber++;
                    // The live table gets its fixed name back, in the catch as well, so other code
                    // finds it as 'RESULT' whatever happens.
                    urlResultData.TableName = "RESULT";
            }
            catch (Exception ex)
            {
                urlResultData.TableName = "RESULT";
                EUrlChecker.WriteToErrorFile(ex.ToString());
            }
        }


        /// <summary>
        /// Appends every row of urlResultData to the memory table with ImportRow, which keeps each
        /// row's values and row state; rows are added, never merged with existing ones.
        /// </summary>
        void SavetoMemory_New()
        {
            try
            {
                foreach (DataRow dr in urlResultData.Rows)
                {
                    memory.ImportRow(dr);
                }
            }
            catch (Exception ex)
            {

                EUrlChecker.WriteToErrorFile(ex.ToString());
            }
        }

        void sendtomemory(string url, string statuscode, string strStatusString, string time, string msg)
        {
            try
            {
                // The order url, status code, status text, time, message is the order
                // memoryupdate_DoWork11 reads back at indexes 0 to 4.
                string[] arguments = { url, statuscode, strStatusString, time, msg };

                // Done in place on the checking thread, one thread at a time, so no failure is lost.
                lock (urlMemoryData)
                {
                    memoryupdate_DoWork(null, new DoWorkEventArgs(arguments));
                }
               
            }
            catch (Exception ex)
            {

                EUrlChecker.WriteToErrorFile(ex.ToString());
            }
        }
        /// <summary>
        /// Upserts one URL's latest status into urlMemoryData: an existing row for the URL is
        /// updated in place, otherwise one new row is added.
        /// </summary>
        void memoryupdate_DoWork11(object sender, DoWorkEventArgs e)
        {
            // e.Argument must be a string array with at least five items, or the cast or indexing
            // throws outside the try block.
            string[] arguments = (string[])e.Argument;

            string url = arguments[0].ToString();
            string statuscode = arguments[1].ToString();
            string strStatusString = arguments[2].ToString();
            string time = arguments[3].ToString();
            string msg = arguments[4].ToString();

            bool memoryrecordupdate = false;
            
            try
            {
                ////Objects
                DataRow dr;
                DataRow addnewrecords;

                // An empty table goes straight to the else branch, which adds the first row.
                if (urlMemoryData.Rows.Count > 0)
                {
                    // A copy of the rows is walked, so the row added below doesn't break the loop.
                    foreach (DataRow d in urlMemoryData.Select())
                    {


                        // Matching rows get the new status code, description and run time; the URL
                        // comparison is exact and case-sensitive.
                        if (d["URL"].ToString() == url)
                        {
                            d["STATUSCODE"] = statuscode;
                            d["DESCRIPTION"] = strStatusString;
                            d["LASTRUNTIME"] = time;



                        }
                        else
                        {
                            // For each non-matching row the whole table is scanned for the URL,
                            // and the flag is never reset, so once any row matches nothing is
                            // added. With rows A and B and url C: at A no C exists, so C is added;
                            // at B the scan now finds C and nothing more is added.
                            foreach (DataRow drr in urlMemoryData.Rows)
                            {
                                if (drr["URL"].ToString() == url)
                                {
                                    memoryrecordupdate = true;
                                }

                            }
                            if (!memoryrecordupdate)
                            {
                                addnewrecords = urlMemoryData.NewRow();
                                addnewrecords["URL"] = url;
                                addnewrecords["STATUSCODE"] = statuscode;
                                addnewrecords["DESCRIPTION"] = strStatusString;
                                addnewrecords["LASTRUNTIME"] = time;
                                urlMemoryData.Rows.Add(addnewrecords);
                            }
                        }

                        // Changes are committed after each row, so the table does not keep added
                        // or modified row states.
                        urlMemoryData.AcceptChanges();
                    }
                }
                else
                {
                    ////// Add to the table
                    dr = urlMemoryData.NewRow();
                    dr["URL"] = url;
                    dr["STATUSCODE"] = statuscode;
                    dr["DESCRIPTION"] = strStatusString;
                    dr["LASTRUNTIME"] = time;

                    urlMemoryData.Rows.Add(dr);
                    urlMemoryData.AcceptChanges();
                }

            }
            catch (Exception ex)
            {
                EUrlChecker.WriteToErrorFile(ex.ToString());
            }

        }

    }
}
