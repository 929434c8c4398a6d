/*
 * Keeps per-user option files in a folder under the roaming application-data path: Options.xml,
 * with one flat element per setting under an Options root, and EmailSettings.xml with an SMTP
 * server list. CheckOptionsXml creates the folder. When Options.xml is absent, unreadable or lacks
 * TimeOut or TimeInterval, it rebuilds the file through WriteOptionsXml, which fills blank values
 * from app settings and then rewrites EmailSettings.xml. The update methods and Authenticate load
 * the file, replace the text of existing elements found by absolute path and save it back, so they
 * depend on that layout. OpenWithDesktop hands a target to the platform's opener.
 */
using System;
using System.Xml;
using System.Text;
using System.Xml.Schema;
using System.Security.Cryptography;
using System.IO;
using System.Configuration;
using System.Diagnostics;
using System.Windows.Forms;
namespace UrlChecker
{
	public class Utilities
	{


        /// <summary>
        /// Builds a first-run options file from timeOut, timeInterval and saveLogslocation. It
        /// reads AllowRedirection from the allowRedirection app setting, which stays false when
        /// missing or not a boolean, and passes "false" for verifyemail and false for savelogs and
        /// authenticate. Every other string is left empty so the full overload substitutes its
        /// app-setting default; toemailid, fromemailid and password have no such default and stay
        /// empty.
        /// </summary>
        public static bool WriteOptionsXml(string timeOut, string timeInterval, string saveLogslocation)
        {
            bool allowRedirection = false;
            bool.TryParse(ConfigurationManager.AppSettings["allowRedirection"],out allowRedirection);
            return WriteOptionsXml(timeOut, string.Empty, string.Empty, timeInterval,string.Empty,string.Empty,
                allowRedirection,string.Empty,false,saveLogslocation, string.Empty, string.Empty, string.Empty,
                string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                "false",string.Empty, string.Empty,
                string.Empty,false,string.Empty,string.Empty);
        }
		/// <summary>
		/// Writes Options.xml from scratch, one element per setting in a fixed order, and the
		/// update methods later find these elements by name, so a renamed element must be renamed
		/// there too. Each blank string argument is replaced by an app setting before writing,
		/// except saveLogslocation, toemailid, fromemailid and password. Bool arguments are written
		/// with bool.ToString, giving "True" or "False". After closing the file it rewrites
		/// EmailSettings.xml and returns true; errors reach the caller.
		/// </summary>
		public static bool WriteOptionsXml(string timeOut, string userAgent, string fileExtensions, string timeInterval, 
            string thread, string userthread, bool allowRedirection,string fontsize,bool savelogs, string saveLogslocation,
			string savetext, string savexml, string savehtml, string savepdf,string showrecords, string delhistory,string enableemail,
			string enablealert,string toemailid,string fromemailid,string server,string password,string emailsavetext,string emailsavexml,string emailsavehtml,string emailsavepdf,
		string space,string verify,string ereport,string every,string time,bool enableauth,string mpassword,string activity)
		{
			string appStorePath = @"\Welmetix.com\URLChecker 3.0\v3.0\";

			#region code that creates and writes the options.xml
			// Opening the writer creates the file or truncates an existing one, so every earlier
			// value is replaced by what follows.
			XmlTextWriter xtw = new XmlTextWriter(System.Environment.GetEnvironmentVariable("appdata") + appStorePath + "Options.xml", Encoding.UTF8);
			
			// The XML declaration is written as a processing instruction named xml, with its text
			// taken from a resource string.
			xtw.WriteProcessingInstruction("xml", UrlCheckerResources.VersionEncoding);

			xtw.WriteStartElement("Options");

			if (string.IsNullOrEmpty(timeOut))
			{
				timeOut = ConfigurationManager.AppSettings["defaultTimeOut"];
			}
			xtw.WriteStartElement("TimeOut");
			xtw.WriteString(timeOut);
			xtw.WriteEndElement();

			if (string.IsNullOrEmpty(userAgent))
			{
				userAgent = ConfigurationManager.AppSettings["defaultUserAgent"];
			}
			xtw.WriteStartElement("User-Agent");
			xtw.WriteString(userAgent);
			xtw.WriteEndElement();

			if (string.IsNullOrEmpty(fileExtensions))
			{
				fileExtensions = ConfigurationManager.AppSettings["extensions"];
			}
			xtw.WriteStartElement("FileExtensions");
			xtw.WriteString(fileExtensions);
			xtw.WriteEndElement();

			if (string.IsNullOrEmpty(timeInterval))
			{
				timeInterval = ConfigurationManager.AppSettings["timeInterval"];
			}
			xtw.WriteStartElement("TimeInterval");
			xtw.WriteString(timeInterval);
			xtw.WriteEndElement();
			
			if (string.IsNullOrEmpty(thread))
			{
				thread = ConfigurationManager.AppSettings["thread"];
			}
			xtw.WriteStartElement("Thread");
			xtw.WriteString(thread);
			xtw.WriteEndElement();

            if (string.IsNullOrEmpty(userthread))
            {
                userthread = ConfigurationManager.AppSettings["userthread"];
            }
            // Element names keep their own casing (userthread, fontsize, savelogs are lower case),
            // and the XPath lookups in this class are case-sensitive.
            xtw.WriteStartElement("userthread");
            xtw.WriteString(userthread);
            xtw.WriteEndElement();

			xtw.WriteStartElement("AllowRedirection");
			xtw.WriteString(allowRedirection.ToString());
			xtw.WriteEndElement();

			if (string.IsNullOrEmpty(fontsize))
			{
				fontsize = ConfigurationManager.AppSettings["fontsize"];
			}
			xtw.WriteStartElement("fontsize");
			xtw.WriteString(fontsize);
			xtw.WriteEndElement();

			// savelogs and saveLogslocation take no fallback: the flag is a bool and the location
			// is written exactly as passed.
			xtw.WriteStartElement("savelogs");
			xtw.WriteString(savelogs.ToString());
			xtw.WriteEndElement();

			xtw.WriteStartElement("saveLogslocation");
			xtw.WriteString(saveLogslocation.ToString());
			xtw.WriteEndElement();

			if (string.IsNullOrEmpty(savetext))
			{
				savetext = ConfigurationManager.AppSettings["savetext"];
			}
			xtw.WriteStartElement("savetext");
			xtw.WriteString(savetext.ToString());
			xtw.WriteEndElement();

			if (string.IsNullOrEmpty(savexml))
			{
				savexml = ConfigurationManager.AppSettings["savexml"];
			}
			xtw.WriteStartElement("savexml");
			xtw.WriteString(savexml.ToString());
			xtw.WriteEndElement();

			if (string.IsNullOrEmpty(savehtml))
			{
				savehtml = ConfigurationManager.AppSettings["savehtml"];
			}
			xtw.WriteStartElement("savehtml");
			xtw.WriteString(savehtml.ToString());
			xtw.WriteEndElement();

			if (string.IsNullOrEmpty(savepdf))
			{
				savepdf = ConfigurationManager.AppSettings["savepdf"];
			}
			xtw.WriteStartElement("savepdf");
			xtw.WriteString(savepdf.ToString());
			xtw.WriteEndElement();

			if (string.IsNullOrEmpty(showrecords))
			{
				showrecords = ConfigurationManager.AppSettings["showrecords"];
			}
			xtw.WriteStartElement("showrecords");
			xtw.WriteString(showrecords.ToString());
			xtw.WriteEndElement();

			
			if (string.IsNullOrEmpty(delhistory))
			{
				delhistory = ConfigurationManager.AppSettings["delhistory"];
			}
			xtw.WriteStartElement("delhistory");
			xtw.WriteString(delhistory);
			xtw.WriteEndElement();

            if (string.IsNullOrEmpty(activity))
            {
                // The activity element falls back to the showactivity setting, not to one named
                // activity.
                activity = ConfigurationManager.AppSettings["showactivity"];
            }
            xtw.WriteStartElement("activity");
            xtw.WriteString(activity);
            xtw.WriteEndElement();

			if (string.IsNullOrEmpty(enableemail))
			{
				enableemail = ConfigurationManager.AppSettings["enableemail"];
			}
			xtw.WriteStartElement("enableemail");
			xtw.WriteString(enableemail);
			xtw.WriteEndElement();


			if (string.IsNullOrEmpty(enablealert))
			{
				enablealert = ConfigurationManager.AppSettings["enablealert"];
			}
			xtw.WriteStartElement("enablealert");
			xtw.WriteString(enablealert);
			xtw.WriteEndElement();



			// Recipient, sender and password never read a default; a null or empty argument
			// becomes an empty element.
			if(string.IsNullOrEmpty(toemailid))
			{
                 toemailid = string.Empty;
			}
			xtw.WriteStartElement("toemailid");
			xtw.WriteString(toemailid.ToString());
			xtw.WriteEndElement();


			if(string.IsNullOrEmpty(fromemailid))
			{
                fromemailid=string.Empty;
			}
			xtw.WriteStartElement("fromemailid");
			xtw.WriteString(fromemailid.ToString());
			xtw.WriteEndElement();


			if (string.IsNullOrEmpty(server))
			{
                server = ConfigurationManager.AppSettings["server"];
			}
			xtw.WriteStartElement("server");
			xtw.WriteString(server);
			xtw.WriteEndElement();

			if (string.IsNullOrEmpty(password))
			{
				password = string.Empty;
			}
			xtw.WriteStartElement("password");
			xtw.WriteString(password.ToString());
			xtw.WriteEndElement();


			
    


			if (string.IsNullOrEmpty(emailsavetext))
			{
				emailsavetext = ConfigurationManager.AppSettings["emailsavetext"];
			}
			xtw.WriteStartElement("emailsavetext");
			xtw.WriteString(emailsavetext.ToString());
			xtw.WriteEndElement();

			if (string.IsNullOrEmpty(emailsavexml))
			{
				emailsavexml = ConfigurationManager.AppSettings["emailsavexml"];
			}
			xtw.WriteStartElement("emailsavexml");
			xtw.WriteString(emailsavexml.ToString());
			xtw.WriteEndElement();

			if (string.IsNullOrEmpty(emailsavehtml))
			{
				emailsavehtml = ConfigurationManager.AppSettings["emailsavehtml"];
			}
			xtw.WriteStartElement("emailsavehtml");
			xtw.WriteString(emailsavehtml.ToString());
			xtw.WriteEndElement();


			if (string.IsNullOrEmpty(emailsavepdf))
			{
				emailsavepdf = ConfigurationManager.AppSettings["emailsavepdf"];
			}
			xtw.WriteStartElement("emailsavepdf");
			xtw.WriteString(emailsavepdf.ToString());
			xtw.WriteEndElement();


		
			if (string.IsNullOrEmpty(space))
			{
				space = ConfigurationManager.AppSettings["SpaceinMB"];
			}
			// The space parameter is stored as logspace with the SpaceinMB default; likewise
			// verify becomes verifyemail and time becomes hour below.
			xtw.WriteStartElement("logspace");
			xtw.WriteString(space.ToString());
			xtw.WriteEndElement();

			if (string.IsNullOrEmpty(verify))
			{
				verify = ConfigurationManager.AppSettings["verifyemail"];
			}
			xtw.WriteStartElement("verifyemail");
			xtw.WriteString(verify.ToString());
			xtw.WriteEndElement();

			if (string.IsNullOrEmpty(ereport))
			{
				ereport = ConfigurationManager.AppSettings["ereport"];
			}
			xtw.WriteStartElement("ereport");
			xtw.WriteString(ereport.ToString());
			xtw.WriteEndElement();

			if (string.IsNullOrEmpty(every))
			{
				every = ConfigurationManager.AppSettings["every"];
			}
			xtw.WriteStartElement("every");
			xtw.WriteString(every.ToString());
			xtw.WriteEndElement();


			if (string.IsNullOrEmpty(time))
			{
				time = ConfigurationManager.AppSettings["time"];
			}
			xtw.WriteStartElement("hour");
			xtw.WriteString(time.ToString());
			xtw.WriteEndElement();

			// Written straight from the bool, so a first run through the short overload stores
			// "False".
			xtw.WriteStartElement("authenticate");
			xtw.WriteString(enableauth.ToString());
			xtw.WriteEndElement();

			if (string.IsNullOrEmpty(mpassword))
			{
				mpassword = ConfigurationManager.AppSettings["mpassword"];
			}
			xtw.WriteStartElement("mpassword");
			xtw.WriteString(mpassword.ToString());
			xtw.WriteEndElement();

			// Ends the Options root; Close then flushes and releases the file before
			// EmailSettings.xml is written.
			xtw.WriteEndElement();
			xtw.Close();
            if (xtw != null)
            {
                xtw = null;
            }
			#endregion

            // Every options rewrite also resets EmailSettings.xml to the fixed three-server list
            // passed here.
            WriteEmailOptionsXml("smtp.gmail.com","smtp.mail.yahoo.com","smtp.live.com");
			return true;
		}

		#region Update Settings
		/// <summary>
		/// Loads Options.xml, replaces seven of its elements and saves it; userthread and the rest
		/// keep their values. Each element must already exist, as WriteOptionsXml creates it,
		/// because SelectSingleNode returns null for a missing one. A missing file, a missing
		/// element or a null argument ends in an exception that reaches the caller, so true only
		/// means the save happened.
		/// </summary>
		public static bool UpdateGeneralSettings(string timeOut, string userAgent, string fileExtensions, string timeInterval,string thread, bool allowRedirection,string fontsize)
		{
			string appStorePath = @"\Welmetix.com\URLChecker 3.0\v3.0\";

			string appFilePath = System.Environment.GetEnvironmentVariable("appdata") + appStorePath + "Options.xml";
			XmlDocument doc = new XmlDocument();
			// A null XmlResolver keeps Load from fetching external resources, such as a DTD, named
			// in the file.
			doc.XmlResolver = null;
			doc.Load(appFilePath);
			XmlNode TimeOutNode = doc.SelectSingleNode("/Options/TimeOut");
			TimeOutNode.InnerText = timeOut.ToString();

			XmlNode userAgentNode = doc.SelectSingleNode("/Options/User-Agent");
			userAgentNode.InnerText = userAgent.ToString();

			XmlNode FileExtNode = doc.SelectSingleNode("/Options/FileExtensions");
			FileExtNode.InnerText = fileExtensions.ToString();

			XmlNode timeIntervalNode = doc.SelectSingleNode("/Options/TimeInterval");
			timeIntervalNode.InnerText = timeInterval.ToString();

			XmlNode threadNode = doc.SelectSingleNode("/Options/Thread");
			threadNode.InnerText = thread.ToString();

			XmlNode redirectionNode = doc.SelectSingleNode("/Options/AllowRedirection");
			redirectionNode.InnerText = allowRedirection.ToString();

			XmlNode fontNode = doc.SelectSingleNode("/Options/fontsize");
			fontNode.InnerText = fontsize.ToString();

			// Save writes the whole edited document back, so elements not touched above keep their
			// old text.
			doc.Save(appFilePath);
			return true;
		}

		/// <summary>
		/// Unlike the other update methods, this one catches every exception and returns false. A
		/// missing file or element, a null string or a failed save is therefore reported only
		/// through the result, and the file is unchanged if Load or any assignment fails. Flags are
		/// stored as "True" or "False"; verifyemail, logspace and authentication are not touched
		/// here.
		/// </summary>
		public static bool UpdateEmailSettings(bool enablemail, bool enablealert, string tomailid, string fromid,string server, string password,bool emailsavetext, bool emailsavexml,bool emailsavehtml,bool emailsavepdf, string ereport, string every, string time)
		{
			try
			{

				string appStorePath = @"\Welmetix.com\URLChecker 3.0\v3.0\";

				string appFilePath = System.Environment.GetEnvironmentVariable("appdata") + appStorePath + "Options.xml";
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.Load(appFilePath);
				XmlNode node = doc.SelectSingleNode("/Options/enableemail");
				node.InnerText = enablemail.ToString();


				XmlNode enablealertNode = doc.SelectSingleNode("/Options/enablealert");
				enablealertNode.InnerText = enablealert.ToString();

				XmlNode saveEmailTxt = doc.SelectSingleNode("/Options/emailsavetext");
				saveEmailTxt.InnerText = emailsavetext.ToString();


				XmlNode saveEmailXml = doc.SelectSingleNode("/Options/emailsavexml");
				saveEmailXml.InnerText = emailsavexml.ToString();


				XmlNode saveEmailHtml = doc.SelectSingleNode("/Options/emailsavehtml");
				saveEmailHtml.InnerText = emailsavehtml.ToString();

				XmlNode saveEmailPdf = doc.SelectSingleNode("/Options/emailsavepdf");
				saveEmailPdf.InnerText = emailsavepdf.ToString();


				XmlNode to = doc.SelectSingleNode("/Options/toemailid");
				to.InnerText = tomailid.ToString();

				XmlNode from = doc.SelectSingleNode("/Options/fromemailid");
				from.InnerText = fromid.ToString();

				XmlNode emailServer = doc.SelectSingleNode("/Options/server");
				emailServer.InnerText = server.ToString();

				XmlNode pass = doc.SelectSingleNode("/Options/password");
				pass.InnerText = password.ToString();

				XmlNode reportsettings = doc.SelectSingleNode("/Options/ereport");
				reportsettings.InnerText = ereport.ToString();

				XmlNode esettings = doc.SelectSingleNode("/Options/every");
				esettings.InnerText = every.ToString();

				XmlNode hour = doc.SelectSingleNode("/Options/hour");
				hour.InnerText = time.ToString();

				doc.Save(appFilePath);
				return true;
			}
			catch (Exception ex)
			{
				return false;
			}

		}

		/// <summary>
		/// Replaces the history and logging elements, including activity, and saves; logspace is
		/// not part of this group. Like UpdateGeneralSettings, it throws rather than returning
		/// false when the file, an element or a string argument is missing.
		/// </summary>
		public static bool UpdateHistorySettings(bool savelogs, string saveLogslocation, bool savetext, bool savexml, bool savehtml, bool savepdf, string showrecords, string delhistory, string activity)
		{

			string appStorePath = @"\Welmetix.com\URLChecker 3.0\v3.0\";

			string appFilePath = System.Environment.GetEnvironmentVariable("appdata") + appStorePath + "Options.xml";
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(appFilePath);
			XmlNode savelogschk = doc.SelectSingleNode("/Options/savelogs");
			savelogschk.InnerText = savelogs.ToString();

			XmlNode node = doc.SelectSingleNode("/Options/saveLogslocation");
			node.InnerText = saveLogslocation.ToString();


			XmlNode savetxt = doc.SelectSingleNode("/Options/savetext");
			savetxt.InnerText = savetext.ToString();

			XmlNode savex = doc.SelectSingleNode("/Options/savexml");
			savex.InnerText = savexml.ToString();

			XmlNode savehtmlnode = doc.SelectSingleNode("/Options/savehtml");
			savehtmlnode.InnerText = savehtml.ToString();

			XmlNode savepdfnode = doc.SelectSingleNode("/Options/savepdf");
			savepdfnode.InnerText = savepdf.ToString();

			XmlNode showrecordsnode = doc.SelectSingleNode("/Options/showrecords");
			showrecordsnode.InnerText = showrecords.ToString();

			XmlNode deletehistorynode = doc.SelectSingleNode("/Options/delhistory");
			deletehistorynode.InnerText = delhistory.ToString();

            XmlNode activitynode = doc.SelectSingleNode("/Options/activity");
            activitynode.InnerText = activity.ToString();
			doc.Save(appFilePath);
			return true;

		}

		/// <summary>
		/// Stores the authentication flag and mpassword exactly as passed, with no fallback, and
		/// needs both elements already present.
		/// </summary>
		public static bool Authenticate(bool enableauth, string mpassword)
		{
			string appStorePath = @"\Welmetix.com\URLChecker 3.0\v3.0\";

			string appFilePath = System.Environment.GetEnvironmentVariable("appdata") + appStorePath + "Options.xml";
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(appFilePath);
			XmlNode enableNode = doc.SelectSingleNode("/Options/authenticate");
			enableNode.InnerText = enableauth.ToString();

			XmlNode passwordNode = doc.SelectSingleNode("/Options/mpassword");
			passwordNode.InnerText = mpassword.ToString();
			doc.Save(appFilePath);
			return true;

		}
		#endregion

		#region Creating Folders,Files
		/// <summary>
		/// Makes sure the settings folder and Options.xml exist and are usable.
		/// </summary>
		public static void CheckOptionsXml()
		{
			// The folder path has no trailing separator, so Path.Combine below inserts one before
			// the file name.
			string validatorPath = string.Format("{0}{1}", Environment.GetEnvironmentVariable("appdata"), @"\Welmetix.com\URLChecker 3.0\v3.0");
			if (!System.IO.Directory.Exists(validatorPath))
			{
				// CreateDirectory also creates any missing parent folders.
				System.IO.Directory.CreateDirectory(validatorPath);
			}

			string optionsPath = Path.Combine(validatorPath, "Options.xml");
			bool bFileExists = System.IO.File.Exists(optionsPath);
			bool hasTimeOut = false;
			bool hasTimeInterval = false;
			if (bFileExists)
			{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				// A malformed file makes Load throw; the catch only traces the message and leaves
				// both flags false, so the file is rewritten below.
				try
				{
					doc.Load(optionsPath);
					// The // search matches these elements anywhere in the document, not only as
					// direct children of Options.
					XmlNode timeOutNode = doc.SelectSingleNode("//TimeOut");
					if (timeOutNode != null)
					{
						hasTimeOut = true;
					}
					XmlNode timeIntervalNode = doc.SelectSingleNode("//TimeInterval");
					if (timeIntervalNode != null)
					{
						hasTimeInterval = true;
					}
				}
				catch (Exception Ex)
				{
                    Trace.Write(Ex.Message);
				}
				finally
				{
				    doc = null;
				} 
			}
			// Example: a file with TimeOut but no TimeInterval leaves hasTimeInterval false and is
			// rewritten. The rewrite replaces every setting, not just the missing one, with
			// TimeOut 10, TimeInterval 1 and a log folder under the user's Documents folder.
			if (!bFileExists || !hasTimeOut || !hasTimeInterval)
			{
				string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\URLChecker Reports\Log History";
				WriteOptionsXml("10", "1",path);
			}
		}
		#endregion

		#region Email Server Details
		/// <summary>
		/// Overwrites EmailSettings.xml with one smtpsetting each for gmail.com, yahoo.com and
		/// hotmail.com: the mail domain chosen in the settings (smtpname) and its SMTP server.
		/// Write errors propagate, so true means the file was written.
		/// </summary>
		public static bool WriteEmailOptionsXml(string gmailserver, string yahooserver, string hotmailserver)
		{
			string appStorePath = @"\Welmetix.com\URLChecker 3.0\v3.0\";

			#region code that creates and writes the EmailSettings.xml
			// Creating the writer truncates any existing EmailSettings.xml; unlike Options.xml,
			// this file is written indented.
			XmlTextWriter xtw = new XmlTextWriter(System.Environment.GetEnvironmentVariable("appdata") + appStorePath + "EmailSettings.xml", Encoding.UTF8);
			xtw.WriteProcessingInstruction("xml", UrlCheckerResources.VersionEncoding);
			xtw.Formatting = Formatting.Indented;
			xtw.WriteStartElement("options");

			// Each row pairs a mail domain with the server argument for it; GetLength(0) is the
			// row count, 3, so the loop writes three smtpsetting elements in this order.
			string[,] servers = { { "gmail.com", gmailserver }, { "yahoo.com", yahooserver }, { "hotmail.com", hotmailserver } };
			for (int i = 0; i < servers.GetLength(0); i++)
			{
				xtw.WriteStartElement("smtpsetting");
				xtw.WriteElementString("smtpname", servers[i, 0]);
				xtw.WriteElementString("smtpserver", servers[i, 1]);
				xtw.WriteEndElement();
			}

			xtw.WriteEndElement();
			xtw.Close();
            if (xtw != null)
            {
                xtw = null;
            }
			#endregion
			return true;
		}
		#endregion

		#region Opening
		/// <summary>
		/// Opens a URL, a mailto: link, a file or a folder with the desktop's opener. On Unix that
		/// is xdg-open, started by name, and a file or folder goes to it with the platform's
		/// separator; elsewhere Process.Start hands the target to the shell. Failures propagate
		/// to the caller.
		/// </summary>
		public static void OpenWithDesktop(string target)
		{
			if (Environment.OSVersion.Platform != PlatformID.Unix)
			{
				Process.Start(target);
				return;
			}
			// Backslashes are swapped only for paths that exist, so URL or mailto: text passes
			// through unchanged.
			if (File.Exists(target) || Directory.Exists(target))
			{
				target = target.Replace('\\', Path.DirectorySeparatorChar);
			}
			// The surrounding quotes keep a target containing spaces as a single argument to
			// xdg-open.
			Process.Start(new ProcessStartInfo("xdg-open", "\"" + target + "\"") { UseShellExecute = false });
		}
		#endregion
	}
}
