/*
 * Turns the current URL check results into reports: a report window for the selected grid row, and
 * files in HTML, XML, text and PDF form. Interactive saves ask for a path with a SaveFileDialog,
 * write the file, then open it through Utilities.OpenWithDesktop. Automatic saves start in
 * savelogSettings, which reads Options.xml under the roaming application data folder, checks free
 * disk space, and calls the AutoSave methods with one folder per day and one time-based file name.
 * HTML and some text output come from XSLT stylesheets in the application folder applied to
 * dsResult.GetXml(); the XML and text writers that walk urlResultData directly leave out the
 * USERNAME, PASSWORD, DOMAIN and AUTH columns. Most failures are caught and reported through
 * WriteToErrorFile or WriteToActivityConsole instead of reaching the caller.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;  
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.IO;
using System.IO.Compression; 
using System.Text;
using System.Diagnostics;
using System.Threading;
using System.Resources;
using System.Runtime.InteropServices; 

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using Microsoft.Win32; 

namespace UrlChecker
{
	public partial class EUrlChecker : System.Windows.Forms.Form
	{
		#region REPORT
		
		/// <summary>
		/// Opens a Reports window for the value in column 1 of the first selected grid row, passing
		/// the shared resultset as well; with no selected row nothing happens, and any failure
		/// while building the window is only logged.
		/// </summary>
		private void Report()
		{
			if (this.ugResultTeller.Selected.Rows.Count > 0)
			{
				// Column index 1 of band 0 is taken to hold the URL, so reordering the grid's
				// columns changes what value the report receives.
				UltraGridColumn column = this.ugResultTeller.DisplayLayout.Bands[0].Columns[1];
				try
				{
					// If the cell value is null, ToString throws, and the catch below logs the
					// exception instead of opening a window.
					string ur = this.ugResultTeller.Selected.Rows[0].GetCellValue(column).ToString();

					Reports reportForm = new Reports(ur, resultset);
					reportForm.StartPosition = FormStartPosition.CenterScreen;
					// Show is modeless, so Report returns at once and the new window lives on
					// independently of this method.
					reportForm.Show();
				}
				catch (Exception ex)
				{
					WriteToErrorFile(ex.ToString());
				}
			}
		}


		private void report_DoWork(object sender, DoWorkEventArgs e)
		{
			// Every exception is logged here, so RunWorkerCompleted never sees an error from
			// this body. The grid is read and the window shown on the form's own thread.
			try
			{
				// Invoke blocks the worker thread until the delegate has run on the UI thread,
				// because grid access and form creation must happen on the thread that owns the
				// controls.
				this.Invoke((MethodInvoker)delegate
				{
					if (this.ugResultTeller.Selected.Rows.Count > 0)
					{
						UltraGridColumn column = this.ugResultTeller.DisplayLayout.Bands[0].Columns[1];
						try
						{
							string ur = this.ugResultTeller.Selected.Rows[0].GetCellValue(column).ToString();

							// The frmReport field is overwritten on every run; windows opened
							// earlier stay open, but the field no longer refers to them.
							frmReport = new Reports(ur, resultset);
							frmReport.Show();

						}
						catch (Exception ex)
						{
							WriteToErrorFile(ex.ToString());
						}
					}
				});
			}
			catch (Exception ex)
			{
				WriteToErrorFile(ex.ToString());
			}
		}

		/// <summary>
		/// No outcome, whether error, cancel or normal completion, leads to any action here; the
		/// handler only returns.
		/// </summary>
		private void report_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				return;
			}
			else if (e.Cancelled)
			{
			}
			else
			{

			}
		}

		#endregion 

		#region HELP METHODS

		/// <summary>
		/// Prepends the http scheme when the text holds no "://" separator, so " host/page " is
		/// trimmed to "host/page" and prefixed. Text that already contains "://" comes back
		/// unchanged and untrimmed, and null input throws on IndexOf.
		/// </summary>
		private static String PrefixHTTP(String strTemp)
		{
			if (strTemp.IndexOf("://") < 0)
			{
				strTemp = "http://" + strTemp.Trim();
			}

			return strTemp;
		}

		/// <summary>
		/// Every call reads saveLogslocation, TimeInterval and Thread from Options.xml into the
		/// timeintrval and totalthread fields as a side effect. Only when check is "copy" does it
		/// also copy lefttop.gif into an Images subfolder of the log location, leaving an existing
		/// copy in place. A missing node makes InnerText throw; the catch logs it, and fields
		/// assigned before that point keep their new values.
		/// </summary>
		private void SaveHtmlReportImage(String check)
		{
			try
			{

				String strImage = Application.StartupPath + @"\lefttop.gif";
				String strReportSavePath;
				string strSavePath;
				String strSaveName;
				string appPath = @"\Welmetix.com\URLChecker 3.0\v3.0\";
				string filepath = Environment.GetEnvironmentVariable("appdata") + appPath + "Options.xml";

				XmlDocument xdoc = new XmlDocument();
				// With no resolver, loading the options file does not fetch external DTDs or
				// entities it refers to.
				xdoc.XmlResolver = null;
				xdoc.Load(filepath);

				XmlNode xn = xdoc.SelectSingleNode("/Options/saveLogslocation");
				strReportSavePath = xn.InnerText;

				xn = xdoc.SelectSingleNode("/Options/TimeInterval");
				timeintrval = xn.InnerText;

				xn = xdoc.SelectSingleNode("/Options/Thread");
				// Non-numeric text makes Convert.ToInt32 throw FormatException; the catch logs it
				// and totalthread keeps its earlier value.
				totalthread = Convert.ToInt32(xn.InnerText);

				if (check == "copy")
				{
					strSavePath = strReportSavePath + @"\Images";
					if (!Directory.Exists(strSavePath))
					{
						Directory.CreateDirectory(strSavePath);
					}


					strSaveName = strSavePath + @"\lefttop.gif";
					if (!File.Exists(strSaveName))
					{
						File.Copy(strImage, strSaveName);
					}
				}
			}
			catch (Exception ex)
			{
				WriteToErrorFile(ex.ToString());
			}
		}

		/// <summary>
		/// Transforms dsResult's XML with genHTMLReport.xsl into the file the user picks, then
		/// copies lefttop.gif into the same folder unless one is already there. Cancelling the
		/// dialog, an empty file name, or a null dsResult writes nothing.
		/// </summary>
		private void SaveAsHTML()
		{
			XslTransform xslt = null;
			SaveFileDialog dlgSaveFile = new SaveFileDialog();
			XmlDocument xmlDoc = null;
			string strTarget = null;
			try
			{

				xslt = new XslTransform();
				dlgSaveFile.Title = "Save HTML File As...";
				dlgSaveFile.Filter = "HTML|*.html";
				dlgSaveFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\URLChecker Reports";
				if (dlgSaveFile.ShowDialog() == DialogResult.OK)
				{
					if ((dlgSaveFile.FileName.Length >= 1 && (dsResult != null)))
					{
						xslt.Load(Application.StartupPath + "\\genHTMLReport.xsl");
						xmlDoc = new XmlDocument();
						xmlDoc.LoadXml(dsResult.GetXml());
						XPathNavigator xPathNav = xmlDoc.CreateNavigator();
						// The delete has to come first because FileMode.CreateNew below throws
						// IOException when the file already exists.
						if (File.Exists(dlgSaveFile.FileName)) File.Delete(dlgSaveFile.FileName);

						using (FileStream fsSaveFile = new FileStream(dlgSaveFile.FileName, FileMode.CreateNew))
						{
							// The null argument list means the stylesheet runs without parameters.
							xslt.Transform(xPathNav, null, fsSaveFile);
						}

						strTarget = Path.GetDirectoryName(dlgSaveFile.FileName);
						if (!File.Exists(strTarget + "\\lefttop.gif"))
						{
							File.Copy(Application.StartupPath + "\\lefttop.gif", strTarget + "\\lefttop.gif");
						}
						WriteToActivityConsole("Save Report", "Saved HTML report in - " + dlgSaveFile.FileName);
						Utilities.OpenWithDesktop(dlgSaveFile.FileName);
					}
				}
			}
			catch (Exception ex)
			{
				WriteToActivityConsole("Save Report", "Could not save HTML report");
				WriteToErrorFile(ex.ToString());
			}
			finally
			{
				if (xslt != null) xslt = null;
				// The dialog is disposed on every path, including cancel and failure.
				if (dlgSaveFile != null)
				{
					dlgSaveFile.Dispose();
					dlgSaveFile = null;
				}
			}
		}

		/// <summary>
		/// Saves dsResult's XML to a chosen file with an AUTHOR attribute added to the URLCHECKER
		/// element, and only when urlResultData has rows. Only XmlException is caught, and it just
		/// sets strError; other exceptions reach the caller.
		/// </summary>
		private void SaveAsXML_old()
		{
			SaveFileDialog dlgSaveFile = new SaveFileDialog();
			try
			{
				dlgSaveFile.Title = "Save XML File As...";
				dlgSaveFile.Filter = "XML|*.xml";
				if (dlgSaveFile.ShowDialog() == DialogResult.OK)
				{
					if (urlResultData.Rows.Count > 0)
					{
						if (dlgSaveFile.FileName.Length > 0)
						{
							// This leaves constraint checking on the shared dsResult switched off
							// after the method returns.
							dsResult.EnforceConstraints = false;
                            XmlDocument xDoc = new XmlDocument();
							xDoc.LoadXml(dsResult.GetXml());

							xDoc.CreateProcessingInstruction("xml version", "1.0");
							xDoc.CreateProcessingInstruction("encoding", "utf-8");
							xDoc.CreateXmlDeclaration("1.0", "UTF-8", "yes");


							XmlProcessingInstruction xmlProIns1;
							XmlNode root;

							XmlAttribute newAttr;
							string sPI = "version='1.0' encoding='utf-8'";
							xmlProIns1 = xDoc.CreateProcessingInstruction("xml", sPI);
							xDoc.InsertBefore(xmlProIns1, xDoc.SelectSingleNode("//URLCHECKER"));

							// This lookup finds an element only when the DataSet's XML contains a
							// URLCHECKER element.
							root = xDoc.SelectSingleNode("//URLCHECKER");
							newAttr = xDoc.CreateAttribute("AUTHOR");
							newAttr.Value = "http://www.welmetix.com";
							root.Attributes.Append(newAttr);

							xDoc.Save(dlgSaveFile.FileName);
							xDoc = null;
							Utilities.OpenWithDesktop(dlgSaveFile.FileName);

						}
					}
				}
			}
			catch (XmlException ex)
			{
				strError = ex.Message;
			}
			finally
			{
				if (dlgSaveFile != null)
				{
					dlgSaveFile.Dispose();
					dlgSaveFile = null;
				}
			}
		}

		/// <summary>
		/// Writes urlResultData as XML by hand: a URLCHECKER root with an AUTHOR attribute, a
		/// RESULT wrapper, one element per row named after the table, and one child per column
		/// except the four credential columns. Example: a row with URL "a?b=1&amp;c=2", Status "OK"
		/// and an empty Time gives &lt;URL&gt; &lt;![CDATA[a?b=1&amp;c=2]]&gt;&lt;/URL&gt;,
		/// &lt;Status&gt;OK&lt;/Status&gt; and &lt;Time/&gt;. Cancelling writes nothing.
		/// </summary>
		private void SaveAsXML()
		{
			try
			{
				DataTable dTable = urlResultData;
				SaveFileDialog SaveXml = new SaveFileDialog();
				SaveXml.Title = "Save XML File As...";
				SaveXml.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\URLChecker Reports";
				SaveXml.Filter = "Xml files (*.xml)|*.xml|All files (*.*)|*.*";
				SaveXml.FilterIndex = 1;
				if (SaveXml.ShowDialog() == DialogResult.OK)
				{
					// FileMode.Create truncates an existing file, so shorter output leaves no
					// trailing bytes from an earlier save.
					using (FileStream FileStr = new FileStream(SaveXml.FileName, FileMode.Create))
					{
						// StreamWriter over a stream encodes as UTF-8, which matches the
						// declaration written next.
						StreamWriter SWriter = new StreamWriter(FileStr);
						SWriter.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
						SWriter.WriteLine("<URLCHECKER AUTHOR=\"http://www.welmetix.com\">");
						SWriter.WriteLine("<RESULT>");
						foreach (DataRow dRow in dTable.Rows)
						{
							SWriter.WriteLine("<" + dTable.TableName + ">");
							foreach (DataColumn colmn in dTable.Columns)
							{
								if (colmn.ColumnName != "USERNAME" && colmn.ColumnName != "PASSWORD" && colmn.ColumnName != "DOMAIN" && colmn.ColumnName != "AUTH")
								{
									string ColumnStr = "<" + colmn.ColumnName + "/>";
									if (dRow[colmn].ToString() != "")
									{
										if (colmn.ColumnName == "URL")
										{
											// URL values go into CDATA, with a leading space
											// inside the element, so characters such as & need no
											// escaping.
											ColumnStr = "<" + colmn.ColumnName + "> <![CDATA[" + dRow[colmn].ToString() + "]]></" + colmn.ColumnName + ">";
										}
										else
										{
											// SecurityElement.Escape replaces <, >, &, double
											// quote and apostrophe with entities, so other values
											// cannot break the markup.
											ColumnStr = "<" + colmn.ColumnName + ">" + System.Security.SecurityElement.Escape(dRow[colmn].ToString()) + "</" + colmn.ColumnName + ">";
										}
									}
									SWriter.WriteLine(ColumnStr);
								}
							}
							SWriter.WriteLine("</" + dTable.TableName + ">");
						}
						SWriter.WriteLine("</RESULT>");
						SWriter.WriteLine("</URLCHECKER>");
						// Close flushes the writer's buffer into FileStr; the using block disposes
						// only the stream, so without this the tail of the buffered text would not
						// be written.
						SWriter.Close();
						WriteToActivityConsole("Save Report", "Saved XML report in - " + SaveXml.FileName);
					}
					// Opening comes after the using block, so the file handle is released before
					// another program reads the file.
					Utilities.OpenWithDesktop(SaveXml.FileName);
				}
			}
			catch (Exception ex)
			{
				WriteToActivityConsole("Save Report", "Could not save XML report");
				WriteToErrorFile(ex.ToString());
			}
		}

		/// <summary>
		/// Applies the named stylesheet from the application folder to dsResult's XML and writes
		/// the output to a chosen .txt file. Only XsltException is caught, so file and XML errors
		/// reach the caller.
		/// </summary>
		private void SaveAsTextFile(String XSLFilename)
		{
			XslTransform xslt = new XslTransform();
			SaveFileDialog dlgSaveFile = new SaveFileDialog();
			XmlDocument doc = null;
			try
			{
				dlgSaveFile.Title = "Save Text File As...";
				dlgSaveFile.Filter = "Text|*.txt";
				if (dlgSaveFile.ShowDialog() == DialogResult.OK)
				{
					if ((dlgSaveFile.FileName.Length >= 1 && (dsResult != null)))
					{

						// Deleting first matters because FileMode.OpenOrCreate below does not
						// truncate, and a longer earlier file would otherwise keep its trailing
						// bytes.
						if (File.Exists(dlgSaveFile.FileName)) File.Delete(dlgSaveFile.FileName);
						xslt.Load(Application.StartupPath + @"\" + XSLFilename);
						doc = new XmlDocument();
						doc.LoadXml(dsResult.GetXml());
						XPathNavigator xpath = doc.CreateNavigator();
						using (FileStream fileStream = new FileStream(dlgSaveFile.FileName, FileMode.OpenOrCreate))
						{
							xslt.Transform(xpath, null, fileStream);
						}
						Utilities.OpenWithDesktop(dlgSaveFile.FileName);

					}
				}
			}
			catch (XsltException ex)
			{
				WriteToErrorFile(ex.ToString());
			}
			finally
			{
				if (xslt != null) xslt = null;
				if (dlgSaveFile != null)
				{
					dlgSaveFile.Dispose();
					dlgSaveFile = null;
				}
				if (doc != null) doc = null;
			}
		}




		/// <summary>
		/// Builds the whole report in memory before the dialog is shown, so cancelling discards it.
		/// A title line and a caption row joined by "*" come first, then each row's non-empty,
		/// non-credential values in table column order, each followed by a space, with a blank line
		/// between rows. Example: values "1", "a", "200" give "1 a 200 ". Empty cells are skipped,
		/// so later values in that row move left under the captions.
		/// </summary>
		private void SaveAsTextFile()
		{
			try
			{
				StringBuilder StrBuilder = new StringBuilder();
				StrBuilder.Append("Welmetix.com URL Checker 3.0");
				StrBuilder.Append(System.Environment.NewLine);
				StrBuilder.Append(System.Environment.NewLine);
				StrBuilder.Append("Sno*");
				StrBuilder.Append("URL*");
				StrBuilder.Append("Status Code*");
				StrBuilder.Append("Status*");
				StrBuilder.Append("Last Run Time");
				StrBuilder.Append(System.Environment.NewLine);
				StrBuilder.Append(System.Environment.NewLine);

				DataTable dTable = urlResultData;
				foreach (DataRow dRow in dTable.Rows)
				{
					foreach (DataColumn colmn in dTable.Columns)
					{
						if (dRow[colmn].ToString() != "" && colmn.ColumnName != "USERNAME" && colmn.ColumnName != "PASSWORD" && colmn.ColumnName != "DOMAIN" && colmn.ColumnName != "AUTH")
						{
							// Adding the char ' ' to the string appends a single space.
							StrBuilder.Append(dRow[colmn].ToString() + ' ');
						}
					}
					StrBuilder.Append(System.Environment.NewLine);
					StrBuilder.Append(System.Environment.NewLine);

				}
                SaveFileDialog SaveTxt = new SaveFileDialog();
                SaveTxt.Title = "Save Text File As...";
				SaveTxt.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\URLChecker Reports";
				SaveTxt.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
				SaveTxt.FilterIndex = 1;
				if (SaveTxt.ShowDialog() == DialogResult.OK)
				{
					// StreamWriter with a path overwrites an existing file and writes UTF-8.
					using (StreamWriter SWriter = new StreamWriter(SaveTxt.FileName))
					{
						SWriter.Write(StrBuilder.ToString());
					}
					WriteToActivityConsole("Save Report", "Saved TEXT report in - " + SaveTxt.FileName);
					Utilities.OpenWithDesktop(SaveTxt.FileName);

				}
			}
			catch (Exception ex)
			{
				WriteToActivityConsole("Save Report", "Could not save TEXT report");
				WriteToErrorFile(ex.ToString());
			}
		}
		/// <summary>
		/// Reads the options. When savelogs is "true" in any letter case and free space exceeds
		/// logspace, it makes a folder for the day and calls each enabled AutoSave method with the
		/// same time name, so the files of one run share a base name. An empty saveLogslocation
		/// falls back to Documents\URLChecker Reports\Log History. A missing option node throws on
		/// InnerText, and the catch logs it, so no logs are saved.
		/// </summary>
		private void savelogSettings()
		{
			try
			{

				string appPath = @"\Welmetix.com\URLChecker 3.0\v3.0\";
				string filepath = Environment.GetEnvironmentVariable("appdata") + appPath + "Options.xml";

				XmlDocument xdoc = new XmlDocument();
				xdoc.XmlResolver = null;
				xdoc.Load(filepath);
				string strLogsLocation;
				string strText, strHTML, strXML, strPDF, strsavelog;


				XmlNode xn = xdoc.SelectSingleNode("/Options/saveLogslocation");
				strLogsLocation = xn.InnerText;
				xn = xdoc.SelectSingleNode("/Options/savelogs");
				strsavelog = xn.InnerText;
				xn = xdoc.SelectSingleNode("/Options/savetext");
				strText = xn.InnerText;
				xn = xdoc.SelectSingleNode("/Options/savexml");
				strXML = xn.InnerText;
				xn = xdoc.SelectSingleNode("/Options/savehtml");
				strHTML = xn.InnerText;
				xn = xdoc.SelectSingleNode("/Options/savepdf");
				strPDF = xn.InnerText;
				xn = xdoc.SelectSingleNode("/Options/logspace");
				double logspace = Convert.ToDouble(xn.InnerText);

				if (strLogsLocation == "")
				{
					strLogsLocation = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\URLChecker Reports\Log History";
				}
				if (strsavelog.ToLower() == "true")
				{
					DateTime saveDate = System.DateTime.Now;
					// ToShortDateString depends on culture; slashes are replaced because they
					// cannot appear in a folder name, so the M/d/yyyy pattern becomes M-d-yyyy.
					string dateName = saveDate.ToShortDateString();
					dateName = dateName.Replace("/", "-");
					// HH gives 24-hour time and tt adds the AM/PM designator; colons, which
					// Windows file names reject, become underscores, so 14:05:09 PM turns into
					// "14_05_09 PM".
					string timeName = saveDate.ToString("HH:mm:ss tt");
					timeName = timeName.Replace(":", "_");
					string dayFolder = strLogsLocation + @"\" + dateName;


					// free space check; <logspace> in Options.xml holds the minimum free space in MB
					string driveRoot = Path.GetPathRoot(strLogsLocation);

					// DriveInfo accepts only a drive letter root, so a UNC share location throws
					// ArgumentException here and is logged by the catch.
					DriveInfo drive = new DriveInfo(driveRoot);
					long freeBytes;
					freeBytes = drive.AvailableFreeSpace;

					// Bytes are converted to megabytes: 5,368,709,120 bytes / 1024 / 1024 = 5120
					// MB.
					double availfree = (freeBytes / 1024f) / 1024f;

					// The comparison is strict, so free space exactly equal to logspace counts as
					// too little.
					if (availfree > logspace)
					{
						if (!Directory.Exists(dayFolder))
						{
							Directory.CreateDirectory(dayFolder);
						}

						if (strText.ToLower() == "true")
						{
							AutoSaveAsTextFile(dayFolder, timeName);
						}
						if (strHTML.ToLower() == "true")
						{
							AutoSaveAsHTML(dayFolder, timeName);
						}
						if (strXML.ToLower() == "true")
						{
							AutoSaveAsXML(dayFolder, timeName);
						}

						if (strPDF.ToLower() == "true")
						{
							AutoSaveAsPDF(dayFolder, timeName);
						}

					}
					else
					{
						// The message box blocks until it is dismissed, and no report file is
						// written for this run.
						MessageBox.Show("You didnt have enough space to save log.Please delete older logs or some other files in the drive");
					}
				}
			}
			catch (Exception ex)
			{
				WriteToErrorFile(ex.ToString());
			}
		}

		/// <summary>
		/// auto save as html
		/// 
		/// </summary>
		/// <param name="filepath">filepath of autosave settings</param>
		/// <param name="time">file name</param>

		private void AutoSaveAsHTML(string filepath, string time)
		{
			// Writes time.html into filepath with the same stylesheet as SaveAsHTML and copies
			// lefttop.gif into that folder when it is missing; a null dsResult writes nothing, and
			// failures are logged.
			XslTransform xslt = null;
			XmlDocument xmlDoc = null;
			try
			{
				xslt = new XslTransform();
				if (dsResult != null)
				{
					string saveHTMLFilePath = filepath + @"\" + time + ".html";

					xslt.Load(Application.StartupPath + @"\" + "genHTMLReport.xsl");
					xmlDoc = new XmlDocument();
					xmlDoc.LoadXml(dsResult.GetXml());
					
					XPathNavigator xPathNav = xmlDoc.CreateNavigator();
					// CreateNew below throws on an existing file, so an earlier report with the
					// same name is removed first.
					if (File.Exists(saveHTMLFilePath)) File.Delete(saveHTMLFilePath);

					using (FileStream fileStream = new FileStream(saveHTMLFilePath, FileMode.CreateNew))
					{
						xslt.Transform(xPathNav, null, fileStream);
					}

					// copy the left top image to appropriate location
					string strHtmlPath = filepath;
					if (!File.Exists(strHtmlPath + @"\" + "lefttop.gif"))
					{
						File.Copy(Application.StartupPath + @"\lefttop.gif", strHtmlPath + @"\" + "lefttop.gif");
					}
					WriteToActivityConsole("Save Report", "Saved HTML report in - " + saveHTMLFilePath);
				}
			}
			catch (Exception ex)
			{

				WriteToErrorFile(ex.ToString());
				WriteToActivityConsole("Save Report", "Could not save HTML report");

			}
			finally
			{
				if (xslt != null) xslt = null;

				if (xmlDoc != null) xmlDoc = null;
			}
		}

		/// <summary>
		/// autosave as xml in the format selected by User
		/// 
		/// </summary>
		/// <param name="filepath">filepath of autosave settings</param>
		/// <param name="time">file name</param>
		private void AutoSaveAsXML_old(String filepath, String time)
		{
			// Writes the same decorated DataSet XML as SaveAsXML_old to time.xml in filepath
			// without a dialog, skipping an empty urlResultData. An XmlException also shows a
			// message box, which blocks until dismissed.
			XmlDocument xDoc = null;
			try
			{
				if (urlResultData.Rows.Count > 0)
				{
					string saveXMLFilePath = filepath + @"\" + time + ".xml";

					dsResult.EnforceConstraints = false;
					xDoc = new XmlDocument();
					xDoc.LoadXml(dsResult.GetXml());


					XmlProcessingInstruction xmlProIns1;
					XmlNode root;

					XmlAttribute newAttr;


					xDoc.CreateProcessingInstruction("xml version", "1.0");
							xDoc.CreateProcessingInstruction("encoding", "utf-8");
						xDoc.CreateXmlDeclaration("1.0", "UTF-8", "yes");

					string sPI = "version='1.0' encoding='utf-8'";
					xmlProIns1 = xDoc.CreateProcessingInstruction("xml", sPI);
					xDoc.InsertBefore(xmlProIns1, xDoc.SelectSingleNode("//URLCHECKER"));

					root = xDoc.SelectSingleNode("//URLCHECKER");
					newAttr = xDoc.CreateAttribute("AUTHOR");
					newAttr.Value = "http://www.welmetix.com";
					root.Attributes.Append(newAttr);


					xDoc.Save(saveXMLFilePath);
				}
			}
			catch (XmlException e)
			{
				strError = e.Message;
				MessageBox.Show(UrlCheckerResources.SaveFileFailed, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			finally
			{
				if (xDoc != null) xDoc = null;
			}

		}

		/// <summary>
		/// Produces the same hand-written XML as SaveAsXML, but with no RESULT wrapper and no space
		/// before CDATA, so the two kinds of file differ in structure. Failures are logged, and no
		/// dialog or file opening follows.
		/// </summary>
		private void AutoSaveAsXML(String filepath, String time)
		{
			try
			{
				string saveXMLFilePath = filepath + @"\" + time + ".xml";
				DataTable dTable = urlResultData;

				using (FileStream FileStr = new FileStream(saveXMLFilePath, FileMode.OpenOrCreate))
				{
					StreamWriter SWriter = new StreamWriter(FileStr);
					SWriter.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
					SWriter.WriteLine("<URLCHECKER AUTHOR=\"http://www.welmetix.com\">");
					foreach (DataRow dRow in dTable.Rows)
					{
						SWriter.WriteLine("<" + dTable.TableName + ">");
						foreach (DataColumn colmn in dTable.Columns)
						{
							if (colmn.ColumnName != "USERNAME" && colmn.ColumnName != "PASSWORD" && colmn.ColumnName != "DOMAIN" && colmn.ColumnName != "AUTH")
							{
								string ColumnStr = "<" + colmn.ColumnName + "/>";
								if (dRow[colmn].ToString() != "")
								{
									if (colmn.ColumnName == "URL")
									{
										ColumnStr = "<" + colmn.ColumnName + "><![CDATA[" + dRow[colmn].ToString() + "]]></" + colmn.ColumnName + ">";
									}
									else
									{
										ColumnStr = "<" + colmn.ColumnName + ">" + System.Security.SecurityElement.Escape(dRow[colmn].ToString()) + "</" + colmn.ColumnName + ">";
									}
								}
								SWriter.WriteLine(ColumnStr);
							}
						}
						SWriter.WriteLine("</" + dTable.TableName + ">");
					}
					SWriter.WriteLine("</URLCHECKER>");
					SWriter.Close();
					WriteToActivityConsole("Save Report", "Saved XML report in - " + saveXMLFilePath);
				}
			}
			catch (Exception ex)
			{
				WriteToActivityConsole("Save Report", "Could not save XML report");
				WriteToErrorFile(ex.ToString());
			}
		}

		/// <summary>
		/// autosave as text in the format selected by User
		/// 
		/// </summary>
		/// <param name="filepath">filepath of autosave settings</param>
		/// <param name="time">file name</param>

		private void AutoSaveAsTextFile_old(String filepath, String time)
		{
			// Applies gettext.xsl to dsResult's XML and writes time.txt into filepath; only
			// XsltException is caught, and it just sets strError.
			XslTransform xslt = new XslTransform();
			XmlDocument doc = null;
			try
			{
				xslt.Load(Application.StartupPath + @"\" + "gettext.xsl");
				doc = new XmlDocument();
				doc.LoadXml(dsResult.GetXml());
				XPathNavigator xpath = doc.CreateNavigator();
				string saveTextFilePath = filepath + @"\" + time + ".txt";
				using (FileStream fileStream = new FileStream(saveTextFilePath, FileMode.OpenOrCreate))
				{
					xslt.Transform(xpath, null, fileStream);
				}
			}
			catch (XsltException ex)
			{
				strError = ex.Message;
			}
			finally
			{
				if (xslt != null) xslt = null;

				if (doc != null) doc = null;
			}
		}

		/// <summary>
		/// Uses the same layout as the parameterless SaveAsTextFile, but the separator after each
		/// value and caption is "***", so values "1", "a", "200" give "1***a***200***". The result
		/// goes straight to time.txt in filepath.
		/// </summary>
		private void AutoSaveAsTextFile(string filepath, string time)
		{
			try
			{
				string saveTextFilePath = filepath + @"\" + time + ".txt";
				StringBuilder StrBuilder = new StringBuilder();
				StrBuilder.Append("Welmetix.com URL Checker 3.0");
				StrBuilder.Append(System.Environment.NewLine);
				StrBuilder.Append(System.Environment.NewLine);
				StrBuilder.Append("Sno***");
				StrBuilder.Append("URL***");
				StrBuilder.Append("Status Code***");
				StrBuilder.Append("Status***");
				StrBuilder.Append("Last Run Time");
				StrBuilder.Append(System.Environment.NewLine);
				StrBuilder.Append(System.Environment.NewLine);

				DataTable dTable = urlResultData;
				foreach (DataRow dRow in dTable.Rows)
				{
					foreach (DataColumn colmn in dTable.Columns)
					{
						if (dRow[colmn].ToString() != "" && colmn.ColumnName != "USERNAME" && colmn.ColumnName != "PASSWORD" && colmn.ColumnName != "DOMAIN" && colmn.ColumnName != "AUTH")
						{
							StrBuilder.Append(dRow[colmn].ToString() + "***");
						}
					}
					StrBuilder.Append(System.Environment.NewLine);
					StrBuilder.Append(System.Environment.NewLine);
				}
				using (StreamWriter SWriter = new StreamWriter(saveTextFilePath))
				{
					SWriter.Write(StrBuilder.ToString());
				}
				WriteToActivityConsole("Save Report", "Saved TEXT report in - " + saveTextFilePath);
			}
			catch (Exception ex)
			{
				WriteToActivityConsole("Save Report", "Could not save TEXT report");
				WriteToErrorFile(ex.ToString());
			}
		}
		/// <summary>
		/// autosave as PDF 
		/// </summary>
		/// <param name="filepath">filepath of autosave settings</param>
		/// <param name="time">file name</param>
		public void AutoSaveAsPDF(string filepath, string time)
		{
			// A PDF is written only when the reader subkeys opened below exist under
			// HKLM\Software. The table comes from the grid's data source and is laid out by
			// CreatePages.
			FileStream pdfStream = null;
			try
			{
				RegistryKey key;
				// OpenSubKey returns null when a key is missing. The checks below turn a missing
				// reader key into a console message, and no PDF is written. Each key is closed
				// once its subkey is open.
				key = Registry.LocalMachine.OpenSubKey("Software");
				// The using disposes the Software key as soon as its child key has been opened.
				using (RegistryKey software = key) key = software.OpenSubKey("Adobe");
				if (key != null)
				{
					using (RegistryKey adobe = key) key = adobe.OpenSubKey("Acrobat Reader");
					if (key != null)
					{
						key.Close();
						string strTitle = "PDF Report";
						string pdfFilePath = filepath + @"\" + time + ".pdf";
						// Create a document.
						iTextSharp.text.Document document = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 10, 10, 10, 10);
						// Direct the document through a stream to a file.
						pdfStream = new FileStream(pdfFilePath, FileMode.Create);
						// GetInstance attaches a writer to the document; this has to happen before
						// document.Open so the content reaches pdfStream.
						iTextSharp.text.pdf.PdfWriter.GetInstance(document, pdfStream);
						// Add some meta information to the document.
						document.AddTitle(strTitle);
						document.AddSubject("Table of " + strTitle);
						document.AddCreator("This Application");
						document.AddAuthor("Me");
						//Open the document.
						document.Open();

						//Create pages for the PDF document
						DataTable dt;
						// The grid may be bound to a DataTable or to a DataSet, and for a DataSet
						// only its first table is rendered; any other source type makes the cast
						// throw, and the catch below logs it.
						if (ugResultTeller.DataSource is DataTable)
							dt = (DataTable)ugResultTeller.DataSource;
						else
							dt = ((DataSet)ugResultTeller.DataSource).Tables[0];
						CreatePages(document, dt);
						// Close finishes the PDF; the finally below closes the file stream the writer
						// was given, also when building the pages throws.
						document.Close();
						WriteToActivityConsole("Save Report", "Saved PDF report in - " + pdfFilePath);
					}
					else
					{
						WriteToActivityConsole("Could not save PDF report", "Please install Adobe Reader to save PDF report");
					}
				}
				else
				{
					WriteToActivityConsole("Could not save PDF report", "Please install Adobe Reader to save PDF report");
				}
			}
			catch (Exception ex)
			{
				WriteToActivityConsole("Save Report", "Could not save PDF report");
				WriteToErrorFile(ex.ToString());
			}
			finally
			{
				// This Close can run after the writer has already closed the stream; a second
				// Close on a FileStream has no effect.
				if (pdfStream != null) pdfStream.Close();
			}
		}

		/// <summary>
		/// Applies gettext.xsl to dsResult's XML and writes into the savelogslocation field's
		/// folder, which is not the Options.xml value read by savelogSettings. The file is named by
		/// the current time, as in "yyyy-MM-dd 14_05_09.txt".
		/// </summary>
		private void AutoSaveAsTextFile()
		{
			XslTransform xslt = new XslTransform();
			XmlDocument doc = null;
			try
			{
				xslt.Load(Application.StartupPath + @"\" + "gettext.xsl");
				doc = new XmlDocument();
				doc.LoadXml(dsResult.GetXml());
				XPathNavigator xpath = doc.CreateNavigator();

				DateTime saveDate = System.DateTime.Now;


				string Timestr = saveDate.ToString("yyyy-MM-dd HH_mm_ss") + ".txt";

				string saveTextFilePath = savelogslocation + @"\" + Timestr;
				using (FileStream fileStream = new FileStream(saveTextFilePath, FileMode.OpenOrCreate))
				{
					xslt.Transform(xpath, null, fileStream);
				}


			}
			catch (XsltException ex)
			{
				WriteToErrorFile(ex.ToString());
			}
			finally
			{
				if (xslt != null) xslt = null;

				if (doc != null) doc = null;
			}
		}


		/// <summary>
		/// autosave as html to the temparary folder for email purpose
		/// 
		/// </summary>
		/// <param name="filepath">filepath of temparary folder</param>

		private void EmailSaveAsHTML(string filepath)
		{
			XslTransform xslt = null;
			XmlDocument xmlDoc = null;
			try
			{
				// Writes HtmlReport.html into filepath using genEmailHTMLReport.xsl, replacing any
				// earlier copy through FileMode.Create; FileShare.None keeps other processes from
				// opening the file while it is written. Failures are logged.
				xslt = new XslTransform();
				if (dsResult != null)
				{
					string saveHTMLFileName = "HtmlReport.html";
					string saveHTMLFilePath = filepath + @"\" + saveHTMLFileName;
					xslt.Load(Application.StartupPath + @"\" + "genEmailHTMLReport.xsl");
					xmlDoc = new XmlDocument();
					xmlDoc.LoadXml(dsResult.GetXml());
					XPathNavigator xPathNav = xmlDoc.CreateNavigator();
					using (FileStream fileStream = new FileStream(saveHTMLFilePath, FileMode.Create, FileAccess.Write, FileShare.None))
					{
						xslt.Transform(xPathNav, null, fileStream);
						fileStream.Flush();
						fileStream.Close();
						fileStream.Dispose();
					}
				}
			}
			catch (Exception ex)
			{
				WriteToActivityConsole("Save email report", "Could not save HTML email report");
				WriteToErrorFile(ex.ToString());
			}
			finally
			{
				if (xslt != null) xslt = null;
				if (xmlDoc != null) xmlDoc = null;
			}
		}




		/// <summary>
		/// autosave as xml to the temparary folder for email purpose
		/// 
		/// </summary>
		/// <param name="filepath">filepath of temparary folder</param>
		private void EmailSaveAsXML_old(String filepath)
		{
			// Writes the decorated DataSet XML to XmlReport.xml in filepath and deletes an
			// existing copy first. An empty urlResultData or an XmlException shows the save-failed
			// message box and writes no file.
			XmlDocument xDoc = null;
			try
			{
				if (urlResultData.Rows.Count > 0)
				{
					string saveXMLFileName = "XmlReport.xml";
					string saveXMLFilePath = filepath + @"\" + saveXMLFileName;
					if (File.Exists(saveXMLFilePath))
					{
						File.Delete(saveXMLFilePath);
					}
					// This leaves constraint checking on the shared dsResult switched off after
					// the method returns.
					dsResult.EnforceConstraints = false;
					xDoc = new XmlDocument();
					xDoc.LoadXml(dsResult.GetXml());


					XmlProcessingInstruction xmlProIns1;
					XmlNode root;

					XmlAttribute newAttr;


					xDoc.CreateProcessingInstruction("xml version", "1.0");
							xDoc.CreateProcessingInstruction("encoding", "utf-8");
						xDoc.CreateXmlDeclaration("1.0", "UTF-8", "yes");

					string sPI = "version='1.0' encoding='utf-8'";
					xmlProIns1 = xDoc.CreateProcessingInstruction("xml", sPI);
					xDoc.InsertBefore(xmlProIns1, xDoc.SelectSingleNode("//URLCHECKER"));

					root = xDoc.SelectSingleNode("//URLCHECKER");
					newAttr = xDoc.CreateAttribute("AUTHOR");
					newAttr.Value = "http://www.welmetix.com";
					root.Attributes.Append(newAttr);

					xDoc.Save(saveXMLFilePath);
				}
				else
				{
					MessageBox.Show(UrlCheckerResources.SaveFileFailed, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

				}
			}
			catch (XmlException e)
			{
				strError = e.Message;

				MessageBox.Show(UrlCheckerResources.SaveFileFailed, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			finally
			{
				if (xDoc != null) xDoc = null;
			}
		}

		#endregion HELP METHODS
	}
}
