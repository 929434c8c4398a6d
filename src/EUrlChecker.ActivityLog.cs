/*
 * Keeps an append-only activity log under the user's Documents folder and manages credentials for
 * rows of the ugResultTeller grid. WriteToActivityConsole writes synchronously, while
 * WriteToActivityConsole1 hands the same work to the activity BackgroundWorker and falls back to
 * the synchronous path when the worker is busy. Both paths trim the file through ClearActivityfile
 * once it grows past the size limit, and the static clear flag is shared between them. Credentials
 * go into shared static fields in addcredentialstogrid, and the tmraddcredential timer's Tick
 * handler later decrypts the password with DecryptString and copies the values into the selected
 * grid row. The remaining handlers choose the grid's right-click menu and clear its selection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Web;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;

using System.Net.NetworkInformation;
using SD = System.Drawing;
using System.Xml;

using System.Collections;
using System.Security.Cryptography;
using System.Threading;
using System.ComponentModel;
using System.Xml.Serialization;

namespace UrlChecker
{
    public partial class EUrlChecker : Form
    {
        public delegate void UpdateGridInfo(int rowCounter, int cellCounter, string cellValue);
        public delegate void UpdateGridRowStatusColor(SD.Color statusColor, int rowID);
        public delegate void UpdateInfo(string info);

        public delegate void UpdateLabelInfo(Label inputControl, string messageText);

        public static bool recvalidate = false;

        //To clear the activity console file when it reaches 600KB
        private static bool clear = false;
        private static bool startrecurring = false;
        private static System.Windows.Forms.Timer tmrsettings = new System.Windows.Forms.Timer();
        /// <summary>
        /// A Windows Forms timer, so its Tick is raised on the UI message loop; here it serves as a
        /// one-shot hand-off from addcredentialstogrid to tmraddcredential_Tick.
        /// </summary>
        private static System.Windows.Forms.Timer tmraddcredential = new System.Windows.Forms.Timer();

        /// <summary>
        /// Reads the authenticate flag and the Base64-stored master password from Options.xml under
        /// the roaming AppData folder. A missing file, a missing node (which gives a null node) or
        /// a non-boolean value throws and is only logged, so the fields keep their earlier values.
        /// Because enableauth is assigned first, a missing mpassword node still leaves enableauth
        /// updated.
        /// </summary>
        public void Checkauthsetting()
        {
            try
            {
                string appPath = @"\Welmetix.com\URLChecker 3.0\v3.0\";
                string path = Environment.GetEnvironmentVariable("appdata") + appPath + "Options.xml";

                XmlDocument doc = new XmlDocument();
                doc.Load(path);

                XmlNode node = doc.SelectSingleNode("/Options/authenticate");
                enableauth = Convert.ToBoolean(node.InnerText);
                XmlNode nodemp = doc.SelectSingleNode("/Options/mpassword");
                string encodedPassword = nodemp.InnerText;
                // An empty mpassword element leaves mpassword unchanged rather than clearing it.
                if (!string.IsNullOrEmpty(encodedPassword))
                {
                    byte[] b = Convert.FromBase64String(encodedPassword);
                    mpassword = System.Text.Encoding.ASCII.GetString(b);
                }
            }
            catch (Exception ex)
            {
                WriteToErrorFile(ex.ToString());
            }
        }

        /// <summary>
        /// Being static, this method cannot reach the grid. It parks the values in shared fields
        /// and starts a 100 ms timer, and the Tick handler applies them. strpass is expected to be
        /// the Base64 ciphertext that DecryptString accepts, and a second call before the tick
        /// overwrites the first call's values.
        /// </summary>
        public static void addcredentialstogrid(int strid, string strdomain, string strusername, string strpass, string strauth, string strmpass)
        {
            rowid = strid;
            uname = strusername;
            domain = strdomain;
            passw = strpass;
            auth = strauth;
            mpassword = strmpass;

            tmraddcredential.Interval = 100;
            tmraddcredential.Enabled = true;
            tmraddcredential.Start();
        }

        /// <summary>
        /// Stops the timer first so each Start gives exactly one tick. It decrypts passw in place
        /// with the stored master password and writes user name, password, domain and auth into
        /// cells 5 to 8 of the first selected row. With no selected row, Selected.Rows[0] throws,
        /// and a decryption failure propagates from here uncaught.
        /// </summary>
        void tmraddcredential_Tick(object sender, EventArgs e)
        {
            tmraddcredential.Stop();
            passw = DecryptString(passw, mpassword);

            UltraGridColumn dc = ugResultTeller.DisplayLayout.Bands[0].Columns[5];
            UltraGridColumn pass = ugResultTeller.DisplayLayout.Bands[0].Columns[6];
            UltraGridColumn dmain = ugResultTeller.DisplayLayout.Bands[0].Columns[7];
            UltraGridColumn aut = ugResultTeller.DisplayLayout.Bands[0].Columns[8];

            ugResultTeller.Selected.Rows[0].Cells[5].Value = uname;
            ugResultTeller.Selected.Rows[0].Cells[6].Value = passw;
            ugResultTeller.Selected.Rows[0].Cells[7].Value = domain;
            ugResultTeller.Selected.Rows[0].Cells[8].Value = auth;
        }

        #region Decrypt
        /// <summary>
        /// Decrypts the message with the passphrase.
        /// </summary>
        /// <param name="Message">The message.</param>
        /// <param name="Passphrase">The passphrase.</param>
        /// <returns>The decrypted text.</returns>
        public static string DecryptString(string Message, string Passphrase)
        {
            byte[] Results;
            UTF8Encoding UTF8 = new UTF8Encoding();

            // Step 1. We hash the passphrase using MD5
            // We use the MD5 hash generator as the result is a 128 bit byte array
            // which is a valid length for the TripleDES encoder we use below

            MD5CryptoServiceProvider HashProvider = new MD5CryptoServiceProvider();
            // MD5 always yields 16 bytes, so TripleDES runs with a two-key (16-byte) key; the same
            // passphrase always gives the same key.
            byte[] TDESKey = HashProvider.ComputeHash(UTF8.GetBytes(Passphrase));

            // Step 2. Create a new TripleDESCryptoServiceProvider object

            TripleDESCryptoServiceProvider TDESAlgorithm = new TripleDESCryptoServiceProvider();

            // Step 3. Setup the decoder
            TDESAlgorithm.Key = TDESKey;
            // ECB with no IV means decryption needs only the key and the Base64 text.
            TDESAlgorithm.Mode = CipherMode.ECB;
            TDESAlgorithm.Padding = PaddingMode.PKCS7;

            // Step 4. Convert the input string to a byte[]
            byte[] DataToDecrypt = Convert.FromBase64String(Message);

            // Step 5. Attempt to decrypt the string
            try
            {
                // There is no catch block, so a Base64 FormatException (raised before the try) or
                // a CryptographicException from a wrong passphrase or corrupt data reaches the
                // caller.
                ICryptoTransform Decryptor = TDESAlgorithm.CreateDecryptor();
                // TransformFinalBlock processes the whole buffer at once and strips the PKCS7
                // padding; with the wrong key the padding check usually fails and throws.
                Results = Decryptor.TransformFinalBlock(DataToDecrypt, 0, DataToDecrypt.Length);
            }
            finally
            {
                // Clear the TripleDes and Hashprovider services of any sensitive information
                TDESAlgorithm.Clear();
                HashProvider.Clear();
            }

            // Step 6. Return the decrypted string in UTF8 format
            return UTF8.GetString(Results);
        }
        #endregion

        /// <summary>
        /// Each call appends one line of the form timestamp***event***description to Activity.txt,
        /// creating the folder and the file on first use. Errors are written to the error file and
        /// never reach the caller.
        /// </summary>
        public static void WriteToActivityConsole(string strevent, string strdesc)
        {
            try
            {
                string strFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\URLChecker Reports";
                string ActivityConsole = strFolder + "//Activity.txt";

                if (!Directory.Exists(strFolder))
                {
                    Directory.CreateDirectory(strFolder);
                }

                if (!File.Exists(ActivityConsole))
                {
                    // File.Create returns an open stream, so it is closed at once to let
                    // AppendText open the file below.
                    File.Create(ActivityConsole).Close();
                }


                if (File.Exists(ActivityConsole))
                {
                    FileInfo fi = new FileInfo(ActivityConsole);
                    // Length is in bytes. The clear flag keeps a second writer (for example the
                    // worker thread) from starting a trim while one is already running.
                    if (fi.Length > 614400 && clear == false)
                    {
                        clear = true;
                        ClearActivityfile(ActivityConsole);
                    }
                    StreamWriter w = File.AppendText(ActivityConsole);
                    w.WriteLine(DateTime.Now.ToString() + "***" + strevent + "***" + strdesc);

                    //close the file
                    w.Close();

                    //If you forget calling Close() or otherwise dispose of the stream, the data might never be flushed to the stream,
                    //because the stream might still be in memory, waiting for more data before it flushes a whole chunk.
                    w = null;
                }
            }
            catch (Exception ex)
            {
                WriteToErrorFile(ex.ToString());
            }
        }

        /// <summary>
        /// Logs one URLChecked entry per grid row, with cells 1 and 3 joined by a semicolon. Each
        /// row reopens the file through the synchronous writer, and a null cell value throws here
        /// because this method has no catch.
        /// </summary>
        private void WriteUrlActivityLog()
        {
            string event_ = "";
            foreach (UltraGridRow row in ugResultTeller.Rows)
            {
                event_ = ugResultTeller.Rows[row.Index].Cells[1].Value.ToString() + ";" + ugResultTeller.Rows[row.Index].Cells[3].Value.ToString();
                WriteToActivityConsole("URLChecked", event_);
            }
        }

        /// <summary>
        /// Runs the log write on the activity worker so the caller's thread is not blocked.
        /// </summary>
        private void WriteToActivityConsole1(string strevent, string strdesc)
        {
            try
            {
                string[] input = new string[]{strevent, strdesc};

                // The handlers are removed before they are added so that repeated calls leave each
                // one attached once; without this, every call would add another handler and one
                // run would write the line several times.
                activity.DoWork -= activity_DoWork;
                activity.RunWorkerCompleted -= activity_RunWorkerCompleted;
                activity.DoWork += new DoWorkEventHandler(
                    activity_DoWork);
                activity.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
                    activity_RunWorkerCompleted);

                // RunWorkerAsync throws if the worker is already running, so a busy worker makes
                // this call write synchronously on the current thread instead.
                if (!activity.IsBusy)
                {
                    activity.RunWorkerAsync(input);
                }
                else
                {
                    WriteToActivityConsole(strevent, strdesc);
                }
            }
            catch (Exception ex)
            {
                WriteToErrorFile(ex.ToString());
            }
        }

        /// <summary>
        /// Applies the same create, trim and append steps as WriteToActivityConsole, but on the
        /// worker thread. The argument must be the two-element string array built in
        /// WriteToActivityConsole1, with the event first and the description second.
        /// </summary>
        void activity_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                string[] input = (string[])e.Argument;

                string strevent = input[0].ToString();
                string strdesc = input[1].ToString();

                string strFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\URLChecker Reports";
                string ActivityConsole = strFolder + "//Activity.txt";

                if (!Directory.Exists(strFolder))
                {
                    Directory.CreateDirectory(strFolder);
                }

                if (!File.Exists(ActivityConsole))
                {
                    File.Create(ActivityConsole).Close();
                }


                if (File.Exists(ActivityConsole))
                {
                    FileInfo fi = new FileInfo(ActivityConsole);
                    if (fi.Length > 614400 && clear == false)
                    {
                        clear = true;
                        ClearActivityfile(ActivityConsole);
                    }
                    StreamWriter w = File.AppendText(ActivityConsole);
                    w.WriteLine(DateTime.Now.ToString() + "***" + strevent + "***" + strdesc);

                    //close the file
                    w.Close();

                    //If you forget calling Close() or otherwise dispose of the stream, the data might never be flushed to the stream,
                    //because the stream might still be in memory, waiting for more data before it flushes a whole chunk.
                    w = null;
                }
            }
            catch (Exception exce)
            {
                WriteToErrorFile(exce.ToString());
            }
        }

        void activity_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    return;
                }
                else if (e.Cancelled)
                {
                    return;
                }
            }
            catch (Exception)
            {

            }
        }

        // Drops roughly the oldest quarter of the lines in the file
        public static void ClearActivityfile(string filepath)
        {
            try
            {
                int linecount = 0;
                // The file is read twice, once here to count lines and once below to copy them, so
                // toDelete is based on the first read.
                int lines = File.ReadAllLines(filepath).Length;
                int toDelete = lines / 4;

                StreamReader reader = new StreamReader(filepath);
                ArrayList arrLines = new ArrayList();

                //Read lines until one reaches desired line number to delete
                String currentLine = "";
                while ((currentLine = reader.ReadLine()) != null)
                {
                    linecount++;
                    if (linecount >= toDelete)
                    {
                        arrLines.Add(currentLine);
                    }
                }
                reader.Close();
                reader.Dispose();

                // WriteAllLines replaces the whole file, so the kept lines become the new start of
                // the log.
                File.WriteAllLines(filepath, (string[])arrLines.ToArray(typeof(string)));
                clear = false;
            }
            catch (Exception)
            {
                clear = false;
                using (StreamWriter Activity = new StreamWriter(filepath))
                {
                    Activity.Write("");
                    Activity.Close();
                }
            }
            finally
            {
                clear = false;
            }
        }

        /// <summary>
        /// On a right-click, shows the row menu when a row is selected and the add-URL menu when
        /// none is.
        /// </summary>
        private void ugResultTeller_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right) //if right-clicked
            {
                if (ugResultTeller.Selected.Rows.Count > 0) //if a row is selected 
                {
                    utmLinkManagerTools.SetContextMenuUltra(ugResultTeller, "GridContextMenu");
                }
                else
                {
                    utmLinkManagerTools.SetContextMenuUltra(ugResultTeller, "AddNewUrl");
                }
            }
        }

        private void EUrlChecker_MouseClick(object sender, MouseEventArgs e)
        {
            ClearGridSelection();
        }

        private void ugResultTeller_Leave(object sender, EventArgs e)
        {
            ClearGridSelection();
        }

        /// <summary>
        /// Called when the form is clicked and when the grid loses focus. It clears selected cells,
        /// rows and columns and the active row, so a later right-click with nothing selected gets
        /// the add-URL menu.
        /// </summary>
        private void ClearGridSelection()
        {
            try
            {
                ugResultTeller.Selected.Cells.Clear();
                ugResultTeller.Selected.Rows.Clear();
                ugResultTeller.Selected.Columns.Clear();
                ugResultTeller.ActiveRow = null;
            }
            catch (Exception ex)
            {
                WriteToErrorFile(ex.ToString());
            }
        }

    }
}
