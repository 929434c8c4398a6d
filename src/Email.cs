/*
 * Presents the URL checker's settings as a tabbed dialog. On load it fills every tab from
 * Options.xml in the roaming app-data folder and the server list from EmailSettings.xml, and falls
 * back to app.config values where a field is left empty. Each tab's Restore Defaults button
 * reloads the app.config values. OK runs SaveGeneralSettings, SaveHistorySetting and
 * SaveEmailSettings in that order through the shared success and warning fields, then checks the
 * mail account was verified and hands the master password state to Utilities and EUrlChecker.
 * Verify Account sends a test mail on a BackgroundWorker and writes the outcome into Options.xml,
 * where OK later reads it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Net.Mail;
using System.Configuration;
using System.Xml;
using System.IO;
using System.ComponentModel;
using System.Net;
using System.Text.RegularExpressions;
using System.Data;
using System.Drawing;


namespace UrlChecker
{
    /// <summary>
    /// Holds its state in instance fields shared between event handlers. The flags frmload,
    /// loadclick and onloading mute prompts while Email_Load assigns controls, because those
    /// assignments raise the same CheckedChanged and SelectedIndexChanged events as user clicks.
    /// </summary>
    public class Email : Form
    {
        #region Class level Declaration
        
        string strError;
        private Utilities comoptions = new Utilities();
        /// <summary>
        /// Set to true only around the load-time assignment of chkalerts, so
        /// chkalerts_CheckedChanged keeps the stored value instead of prompting and unchecking the
        /// box.
        /// </summary>
        bool frmload = false;
        /// <summary>
        /// Email_Load shows tab 6 (SMS) only when this is true; it starts false.
        /// </summary>
        bool SmsOn = false;
        /// <summary>
        /// Base64 form of the master password, built in the OK handler and passed to
        /// Utilities.Authenticate.
        /// </summary>
        string mPassword = "";
        /// <summary>
        /// Result of the save steps run by the OK handler. Each step that fails sets this to false
        /// and puts the message in warning. The OK handler shows warning and chooses a tab by
        /// comparing its exact text, so any change to a message string must also be made in those
        /// comparisons.
        /// </summary>
        bool success = true;
        string warning = "";
        /// <summary>
        /// Holds the stored verifyemail text read by btntest_Click; verify_DoWork replaces it with
        /// "true" or "false" and writes it back to Options.xml.
        /// </summary>
        string test = "";
        /// <summary>
        /// Message built by verify_DoWork and shown by verify_RunWorkerCompleted on the UI thread.
        /// </summary>
        string warnmsg = "";
        /// <summary>
        /// Raw stored sender id, server and password as read by btntest_Click; the id and password
        /// are still Base64 here.
        /// </summary>
        string email = "";
        string server = "";
        string pass = "";
        /// <summary>
        /// Stored sender address (decoded id + "@" + stored server) and decoded stored password,
        /// compared in verify_DoWork with the values typed now.
        /// </summary>
        string decryptedfromemail = "";
        string decryptedpass = "";
        /// <summary>
        /// Typed sender address and password, captured on the UI thread before the worker starts so
        /// verify_DoWork never reads the text boxes from its own thread.
        /// </summary>
        string fromemail = "";
        string password = "";
        /// <summary>
        /// Defaults read from app.config when the form is constructed. Restore Defaults and the
        /// empty-field fallbacks use them. The flag values go through Convert.ToBoolean, which
        /// returns false for a missing key and throws FormatException for any text other than true
        /// or false in any case.
        /// </summary>
        string extension = ConfigurationManager.AppSettings["extensions"];
        string timeOut = ConfigurationManager.AppSettings["defaultTimeOut"];
        string timeInterval = ConfigurationManager.AppSettings["timeInterval"];
        string userAgent = ConfigurationManager.AppSettings["defaultUserAgent"];
        string allowRedirection = ConfigurationManager.AppSettings["allowRedirection"];
        string thread = ConfigurationManager.AppSettings["thread"];
        string savelogs = ConfigurationManager.AppSettings["savelogs"];
        string savetext = ConfigurationManager.AppSettings["savetext"];
        string savexml = ConfigurationManager.AppSettings["savexml"];
        string savehtml = ConfigurationManager.AppSettings["savehtml"];
        string savepdf = ConfigurationManager.AppSettings["savepdf"];
        string showrecords = ConfigurationManager.AppSettings["showrecords"];
        string showactivity = ConfigurationManager.AppSettings["showactivity"];
        string oldhistory = ConfigurationManager.AppSettings["delhistory"];
        string enableemail = ConfigurationManager.AppSettings["enableemail"];
        string enablealert = ConfigurationManager.AppSettings["enablealert"];
        string servername = ConfigurationManager.AppSettings["server"];
        string emailsavetext = ConfigurationManager.AppSettings["emailsavetext"];
        string emailsavexml = ConfigurationManager.AppSettings["emailsavexml"];
        string emailsavehtml = ConfigurationManager.AppSettings["emailsavehtml"];
        string emailsavepdf = ConfigurationManager.AppSettings["emailsavepdf"];
        /// <summary>
        /// Log folder taken from Options.xml by Email_Load, or the default folder created there
        /// when the stored value is blank. The Backup tab link opens it. SaveHistorySetting
        /// declares a local with the same name, so saving does not change this field.
        /// </summary>
        string defaultpath;
        /// <summary>
        /// Selects the opening tab in Email_Load: "email" gives tab 2, "history" tab 1, anything
        /// else tab 0. The match ignores case.
        /// </summary>
        string activemenu = "default";
        /// <summary>
        /// While true, chkenablemail_CheckedChanged skips its missing-account warning. The handler
        /// clears it after its first checked pass, so only that pass is silent.
        /// </summary>
        bool loadclick = true;
        /// <summary>
        /// Starts true and is cleared after the TimeInterval element is read. Until then
        /// cobduration changes neither open Confirm nor update the label. If Options.xml has no
        /// TimeInterval element it stays true for the life of the dialog.
        /// </summary>
        bool onloading=true;
        /// <summary>
        /// Set by verify_DoWork when it has already shown its own missing-credentials message, so
        /// the completion handler skips the result box and only resets the UI.
        /// </summary>
        bool validate = false;
        /// <summary>
        /// Static, so another form can set it through getConfirm before OK is pressed. The OK
        /// handler passes it to EUrlChecker.credentials and then resets it.
        /// </summary>
        private static bool startrecvalidate = false;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Tab order comes from InitializeComponent: 0 General, 1 History, 2 Email Reports, 3 Mail
        /// Account, 4 Security, 5 Backup, 6 SMS. Code elsewhere addresses tabs only by these
        /// indices.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private System.Windows.Forms.Label lblmsg;
        private System.Windows.Forms.CheckBox chkenablemail;
        private System.Windows.Forms.FolderBrowserDialog fbdsaveloglocation;
        internal System.Windows.Forms.Button btnemailOk;
        internal System.Windows.Forms.Button button2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbltimeout;
        private System.Windows.Forms.Label lbl1to20;
        private System.Windows.Forms.TextBox txtthread;
        private System.Windows.Forms.Label lblthreads;
        private System.Windows.Forms.Label lblmins;
        /// <summary>
        /// Minutes between runs, offered as fixed strings "1" to "60". Stored values are matched
        /// against them as text.
        /// </summary>
        internal System.Windows.Forms.ComboBox cobduration;
        private System.Windows.Forms.Label lblduration;
        private System.Windows.Forms.CheckBox cbRedirection;
        private System.Windows.Forms.TextBox txtUserAgent;
        private System.Windows.Forms.Label lblUserAgent;
        private System.Windows.Forms.TextBox txtFileExtensions;
        private System.Windows.Forms.Label lblFileExtensions;
        internal System.Windows.Forms.ComboBox cobTO;
        internal System.Windows.Forms.Button btnGDefault;
        internal System.Windows.Forms.Button btnHDefault;
        /// <summary>
        /// Every child of this panel is enabled or disabled together by the email-reports check
        /// box; btnEDefault is one of those children.
        /// </summary>
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox chkalerts;
        internal System.Windows.Forms.CheckBox chkepdf;
        internal System.Windows.Forms.Label lblmaximailid;
        internal System.Windows.Forms.Label lbltomail;
        internal System.Windows.Forms.Button btnEDefault;
        private System.Windows.Forms.TextBox txttomail;
        internal System.Windows.Forms.Label lblattachfiles;
        internal System.Windows.Forms.CheckBox chkehtml;
        internal System.Windows.Forms.CheckBox chkexml;
        internal System.Windows.Forms.CheckBox chketext;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Panel panel4;
        internal System.Windows.Forms.Label lblconfiguremail;
        private System.Windows.Forms.Label lblat;
        internal System.Windows.Forms.ComboBox cmbServer;
        internal System.Windows.Forms.Label lblemail;
        private System.Windows.Forms.TextBox txtemail;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.TextBox txtpassword;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.ComboBox cmbtime;
        private System.Windows.Forms.RadioButton rbtdaily;
        private System.Windows.Forms.RadioButton rbtevery;
        private System.Windows.Forms.Label lblhour;
        private System.Windows.Forms.TextBox txttime;
        private System.Windows.Forms.Button btntest;
        internal System.Windows.Forms.Label lbleveryrun;
        /// <summary>
        /// Holds the hourly and daily schedule controls. It is enabled only in the "Configure"
        /// report mode.
        /// </summary>
        private System.Windows.Forms.GroupBox pnlconfigure;
        private System.Windows.Forms.Label lblfont;
        /// <summary>
        /// Limited to 8..18 by InitializeComponent. Any stored or default font size outside that
        /// range throws when assigned.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.TextBox txtfont;
        private System.Windows.Forms.Timer tmrLoad;
        private System.Windows.Forms.Label lblLoading;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.CheckBox chkenableauth;
        internal System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtmpassword;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cmbactivity;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Despite its name this is a GroupBox. Its children are enabled or disabled as a group by
        /// the save-logs check box.
        /// </summary>
        private System.Windows.Forms.GroupBox panel2;
        internal System.Windows.Forms.CheckBox chkpdf;
        private System.Windows.Forms.Button btnremove;
        private System.Windows.Forms.ComboBox cmbhistory;
        private System.Windows.Forms.Label lbldeletehistory;
        private System.Windows.Forms.Label lblhistory;
        internal System.Windows.Forms.Label lblfiletype;
        internal System.Windows.Forms.CheckBox chkhtml;
        internal System.Windows.Forms.CheckBox chkxml;
        public System.Windows.Forms.CheckBox chktext;
        internal System.Windows.Forms.TextBox txtbrowselogspath;
        public System.Windows.Forms.CheckBox chkselectlogs;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label lblbrowse;
        private System.Windows.Forms.ComboBox cmbshow;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label lblreceiver;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label lblsender;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label lblpass;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label lbluserid;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private System.Windows.Forms.LinkLabel lbtlogfolder;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel lbtconfolder;


        #endregion 
        #region Implement Form Events

        /// <summary>
        /// Opens on the General tab, because activemenu keeps its "default" value.
        /// </summary>
        public Email()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// activemenu is set before InitializeComponent, but it is read only later in Email_Load.
        /// </summary>
        public Email(string menu)
        {
            activemenu = menu;
            InitializeComponent();
        }

        /// <summary>
        /// Fills the dialog from Options.xml in one forward pass, reading each element by name.
        /// Several branches depend on elements that come earlier in the file: the label text under
        /// ereport uses the TimeInterval value, and the hour element is read according to the every
        /// element. Because rbtevery_CheckedChanged writes "1" into txttime, the hour value has to
        /// follow every so it can overwrite it.
        /// </summary>
        private void Email_Load(object sender, EventArgs e)
        {
            this.ultraTabControl2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False; 
            XmlTextReader XmlReader = null;
            string dur = string.Empty, every="";
            string fontSize = "";
            try
            {
                // The list is emptied before loaddropdown adds the servers, so the later IndexOf
                // lookup for the stored server finds a single copy.
                cmbServer.Items.Clear();
                loaddropdown();
                // Selecting index 0 first gives each list a value even when the file lacks the
                // element or holds text that is not in the list. In either case IndexOf returns -1
                // and the selection is left alone.
                cobTO.SelectedIndex = 0;
                cobduration.SelectedIndex = 0;
                cmbtime.SelectedIndex = 0;
                XmlReader = new XmlTextReader(Environment.GetEnvironmentVariable("appdata") + "\\Welmetix.com\\URLChecker 3.0\\v3.0\\Options.xml");
                // With no resolver, any external DTD or entity references in the file are not
                // fetched.
                XmlReader.XmlResolver = null;
                while (XmlReader.Read())
                {
                    // MoveToContent skips whitespace and declarations. Each ReadString below
                    // returns an element's text and advances past it, so the loop tests one
                    // element name per pass.
                    XmlReader.MoveToContent();
                    if (XmlReader.Name == "TimeOut")
                    {
                        // The stored text must equal an item exactly. For example "30" matches
                        // index 2 of the 10..120 list, while "30 " matches nothing and keeps index
                        // 0.
                        int to = cobTO.Items.IndexOf(XmlReader.ReadString().ToString());
                        if (to >= 0)
                        {
                            cobTO.SelectedIndex = to;
                        }
                    }
                    if (XmlReader.Name == "User-Agent")
                        txtUserAgent.Text = XmlReader.ReadString().ToString();
                    if (XmlReader.Name == "FileExtensions")
                        txtFileExtensions.Text = XmlReader.ReadString();
                    if (XmlReader.Name == "TimeInterval")
                    {
                        // Suppresses the Confirm prompt in cobduration_SelectedIndexChanged for
                        // this programmatic selection.
                        onloading = true;
                        dur = XmlReader.ReadString().ToString();
                        int dura = cobduration.Items.IndexOf(dur);
                        if (dura >= 0)
                        {
                            cobduration.SelectedIndex = dura;
                        }
                        onloading = false;
                    }
                    if (XmlReader.Name == "AllowRedirection")
                    {
                        bool blnAllowRedirection = false;
                        Boolean.TryParse(XmlReader.ReadString(), out blnAllowRedirection);
                        cbRedirection.Checked = blnAllowRedirection;
                    }
                    if (XmlReader.Name == "Thread")
                        txtthread.Text = XmlReader.ReadString();
                    // Convert.ToInt32 throws FormatException on non-numeric text, and the TrackBar
                    // throws ArgumentOutOfRangeException outside 8..18. Neither is caught by the
                    // handler below, so either exception leaves Email_Load.
                    if (XmlReader.Name == "fontsize")
                    {
                        fontSize = XmlReader.ReadString();
                        txtfont.Text = fontSize;
                        trackBar1.Value = Convert.ToInt32(fontSize);
                    }
                    if (XmlReader.Name == "savelogs")
                    {
                        bool blnsavelogs = false;
                        Boolean.TryParse(XmlReader.ReadString(), out blnsavelogs);
                        chkselectlogs.Checked = blnsavelogs;
                    }
                    if (XmlReader.Name == "saveLogslocation")
                    {
                        defaultpath = XmlReader.ReadString().ToString();
                        // A blank stored path is replaced by the default log folder under My
                        // Documents, which is created if it does not exist.
                        if (defaultpath.Trim() == "" || defaultpath == string.Empty)
                        {
                            defaultpath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "\\URLChecker Reports\\Log History";
                            if (!Directory.Exists(defaultpath))
                            {
                                Directory.CreateDirectory(defaultpath);
                            }
                        }
                        txtbrowselogspath.Text = defaultpath;
                    }
                    if (XmlReader.Name == "savetext")
                    {
                        // Unlike the other flags, this one uses Convert.ToBoolean, so text other
                        // than true or false throws FormatException instead of reading as false.
                        chktext.Checked = Convert.ToBoolean(XmlReader.ReadString().ToString());
                    }
                    if (XmlReader.Name == "savexml")
                    {
                        bool blnSaveXML = false;
                        Boolean.TryParse(XmlReader.ReadString(), out blnSaveXML);
                        chkxml.Checked = blnSaveXML;
                    }
                    if (XmlReader.Name == "savehtml")
                    {
                        bool blnSaveHTML = false;
                        Boolean.TryParse(XmlReader.ReadString(), out blnSaveHTML);
                        chkhtml.Checked = blnSaveHTML;
                    }
                    if (XmlReader.Name == "savepdf")
                    {
                        bool blnsavepdf = false;
                        Boolean.TryParse(XmlReader.ReadString(), out blnsavepdf);
                        chkpdf.Checked = blnsavepdf;
                    }
                    if (XmlReader.Name == "showrecords")
                    {
                        int sr = cmbshow.Items.IndexOf(XmlReader.ReadString().ToString());
                        if (sr >= 0)
                        {
                            cmbshow.SelectedIndex = sr;
                        }
                    }
                    if (XmlReader.Name == "delhistory")
                    {
                        int dh = cmbhistory.Items.IndexOf(XmlReader.ReadString().ToString());
                        if (dh >= 0)
                        {
                            cmbhistory.SelectedIndex = dh;
                        }
                    }
                    if (XmlReader.Name == "activity")
                    {
                        int a = cmbactivity.Items.IndexOf(XmlReader.ReadString().ToString());
                        if (a >= 0)
                        {
                            cmbactivity.SelectedIndex = a;
                        }
                    }
                    if (XmlReader.Name == "enableemail")
                    {
                        loadclick = true;
                        bool blnenableemail = false;
                        Boolean.TryParse(XmlReader.ReadString(), out blnenableemail);
                        chkenablemail.Checked = blnenableemail;
                        loadclick = false;

                    }
                    if (XmlReader.Name == "enablealert")
                    {
                        frmload = true;
                        bool blnalert = false;
                        Boolean.TryParse(XmlReader.ReadString(), out blnalert);
                        chkalerts.Checked = blnalert;
                        frmload = false;

                    }
                    // Mail ids and passwords are kept in Options.xml as Base64 of their ASCII
                    // bytes and decoded here into the text boxes. Invalid Base64 throws
                    // FormatException, and an empty element decodes to an empty string.
                    if (XmlReader.Name == "toemailid")
                    {
                        byte[] encbytes = Convert.FromBase64String(XmlReader.ReadString().ToString());
                        string decryptedstring = Encoding.ASCII.GetString(encbytes);
                        txttomail.Text = decryptedstring;
                    }
                    if (XmlReader.Name == "fromemailid")
                    {
                        byte[] encbytes = Convert.FromBase64String(XmlReader.ReadString().ToString());
                        string decryptedstring = Encoding.ASCII.GetString(encbytes);
                        txtemail.Text = decryptedstring;

                    }
                    if (XmlReader.Name == "server")
                    {
                        int s = cmbServer.Items.IndexOf(XmlReader.ReadString().ToString());
                        if (s >= 0)
                        {
                            cmbServer.SelectedIndex = s;
                        }
                    }
                    if (XmlReader.Name == "password")
                    {
                        byte[] encbytes = Convert.FromBase64String(XmlReader.ReadString().ToString());
                        string decodedpsd = Encoding.ASCII.GetString(encbytes);
                        txtpassword.Text = decodedpsd;
                    }
                    if (XmlReader.Name == "emailsavetext")
                    {
                        bool blnsaveemailtext = false;
                        Boolean.TryParse(XmlReader.ReadString(), out blnsaveemailtext);
                        chketext.Checked = blnsaveemailtext;
                    }
                    if (XmlReader.Name == "emailsavexml")
                    {
                        bool blnsaveemailxml = false;
                        Boolean.TryParse(XmlReader.ReadString(), out blnsaveemailxml);
                        chkexml.Checked = blnsaveemailxml;
                    }
                    if (XmlReader.Name == "emailsavehtml")
                    {
                        bool blnsaveemailhtml = false;
                        Boolean.TryParse(XmlReader.ReadString(), out blnsaveemailhtml);
                        chkehtml.Checked = blnsaveemailhtml;
                    }
                    if (XmlReader.Name == "emailsavepdf")
                    {
                        bool blnsaveemailpdf = false;
                        Boolean.TryParse(XmlReader.ReadString(), out blnsaveemailpdf);
                        chkepdf.Checked = blnsaveemailpdf;
                    }
                    // The interval label is written with whatever TimeInterval supplied earlier,
                    // as dur plus " Minutes". With no earlier TimeInterval, dur is empty and the
                    // label reads " Minutes".
                    if (XmlReader.Name == "ereport")
                    {
                        string ereport = XmlReader.ReadString().ToString();
                        lbleveryrun.Text = dur + " Minutes";
                        if (ereport != "")
                        {
                            // "every run" in any case selects the per-run mode. Any other
                            // non-empty value selects Configure, and that change raises
                            // radioButton2_CheckedChanged, which enables the schedule panel and
                            // checks rbtevery.
                            if (ereport.ToLower() == "every run")
                            {
                                radioButton1.Checked = true;
                                pnlconfigure.Enabled = false;
                                lbleveryrun.Visible = true;
                                lbleveryrun.Enabled = true;
                            }
                            else
                            {
                                radioButton2.Checked = true;
                                lbleveryrun.Visible = true;
                                lbleveryrun.Enabled = false;
                            }
                        }

                    }
                    // Only "hour" and "daily" change the radio buttons; any other value leaves
                    // them as they are. The value is kept in every for the hour element that
                    // follows.
                    if (XmlReader.Name == "every")
                    {
                        every = XmlReader.ReadString().ToString();
                        if (every != "")
                        {
                            if (every.ToLower() == "hour")
                            {
                                rbtevery.Checked = true;
                            }
                            else if (every.ToLower() == "daily")
                            {
                                rbtdaily.Checked = true;
                            }

                        }


                    }
                    // The hour element means a count of hours in "hour" mode and a list entry such
                    // as "09 AM" in "daily" mode. Setting txttime raises txttime_TextChanged, so a
                    // stored value outside 1..23 is cleared with a message.
                    if (XmlReader.Name == "hour")
                    {
                        if (every.ToLower() == "hour")
                        {
                            txttime.Text = XmlReader.ReadString().ToString();
                        }
                        else if (every.ToLower() == "daily")
                        {
                            int hh = cmbtime.Items.IndexOf(XmlReader.ReadString().ToString());
                            if (hh >= 0)
                            {
                                cmbtime.SelectedIndex = hh;
                                radioButton2.Checked = true;
                                rbtdaily.Checked = true;
                            }
                        }

                    }
                    if (XmlReader.Name == "authenticate")
                    {
                        bool blnauthenticate = false;
                        Boolean.TryParse(XmlReader.ReadString(), out blnauthenticate);
                        chkenableauth.Checked = blnauthenticate;
                    }
                    // The master password is stored in the same Base64 form as the mail password.
                    if (XmlReader.Name == "mpassword")
                    {
                        byte[] encbytes = Convert.FromBase64String(XmlReader.ReadString().ToString());
                        string decodedpsd = Encoding.ASCII.GetString(encbytes);
                        txtmpassword.Text = decodedpsd;
                    }
                    
                }
                XmlReader.Close();
               


                // CheckedChanged fires only when a value changes. A box that stays unchecked never
                // runs its handler, so the panels are disabled here directly.
                if (!chkselectlogs.Checked)
                {
                    foreach (Control ctrl in panel2.Controls)
                    {
                        ctrl.Enabled = false;
                    }
                }
                if (!chkenablemail.Checked)
                {
                    foreach (Control ctrl in panel3.Controls)
                    {
                        ctrl.Enabled = false;
                    }
                }
                
 
                // panel3 holds this button, so it is switched back on after the loop above may
                // have disabled it. Restore Defaults then stays usable while email reports are
                // off.
                btnEDefault.Enabled = true;
                if (!SmsOn)
                {
                    ultraTabControl2.Tabs[6].Visible = false;
                }
                else
                {
                    ultraTabControl2.Tabs[6].Visible = true;
                }

                // Both ActiveTab and SelectedTab are set, so the chosen tab is shown as well as
                // focused.
                if (activemenu.ToLower() == "email")
                {
                    ultraTabControl2.ActiveTab = ultraTabControl2.Tabs[2];
                    ultraTabControl2.SelectedTab = ultraTabControl2.ActiveTab;
                }
                else if (activemenu.ToLower() == "history")
                {
                    ultraTabControl2.ActiveTab = ultraTabControl2.Tabs[1];
                    ultraTabControl2.SelectedTab = ultraTabControl2.ActiveTab;
                }
                else
                {
                    ultraTabControl2.ActiveTab = ultraTabControl2.Tabs[0];
                    ultraTabControl2.SelectedTab = ultraTabControl2.ActiveTab;
                }

            }
            catch (FileNotFoundException ex)
            {
                // Only FileNotFoundException is caught. It is logged, and the panel and tab setup
                // after the loop is skipped. Other exceptions leave the method.
                EUrlChecker.WriteToErrorFile(ex.ToString());
            }
            finally
            {
                if (XmlReader != null)
                {
                    XmlReader = null;
                }
            }
            // Runs after the try block, so these app.config defaults also fill the fields when
            // Options.xml could not be read.
            if (string.IsNullOrEmpty(txtUserAgent.Text))
            {
                txtUserAgent.Text = userAgent;
            }

            if (string.IsNullOrEmpty(txtFileExtensions.Text))
            {
                txtFileExtensions.Text = extension;
            }
           
        }
        /// <summary>
        /// Reads each /options/smtpsetting node of EmailSettings.xml and adds its smtpname to
        /// cmbServer in file order, going through a DataTable with a running id. Any failure is
        /// logged and the list is left as it is.
        /// </summary>
        private void loaddropdown()
        {
            try
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("id");
                dt.Columns.Add("values");
                string Path = Environment.GetEnvironmentVariable("appdata") + "\\Welmetix.com\\URLChecker 3.0\\v3.0\\EmailSettings.xml";
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(Path);
                string smtpName;
                // The XPath is case-sensitive: this file's root element is "options", while
                // Options.xml is queried elsewhere as "/Options".
                XmlNodeList Nodes = doc.SelectNodes("/options/smtpsetting");
                int i = 0;
                DataRow dr;
                foreach (XmlNode n in Nodes)
                {
                    dr = dt.NewRow();
                    smtpName = n["smtpname"].InnerText;
                    // Ids start at 1, so three servers get ids "1", "2" and "3".
                    i++;
                    dr["id"] = i.ToString();
                    dr["values"] = smtpName;
                    dt.Rows.Add(dr);
                }

                // Items are added only after the whole file has been read. A node without an
                // smtpname child throws inside the loop above, and then no servers are listed at
                // all.
                for (int k = 0; k < dt.Rows.Count; k++)
                {
                    cmbServer.Items.Add(dt.Rows[k]["values"]);
                }
                // With no smtpsetting nodes the list is empty and this throws
                // ArgumentOutOfRangeException, which the catch logs.
                cmbServer.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                EUrlChecker.WriteToErrorFile(ex.ToString());
            }
        }

        /// <summary>
        /// Restores the Email Reports tab from app.config after the user confirms. The mail ids and
        /// password are cleared, and a default server that is not in the list leaves the current
        /// selection.
        /// </summary>
        private void btnEDefault_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure want to restore default settings?", "Default Email Reports", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // Setting this raises chkenablemail_CheckedChanged while the id and password still
                // hold their old values, because they are cleared only in the next lines.
                chkenablemail.Checked = Convert.ToBoolean(enableemail);
                txttomail.Text = "";
                txtemail.Text = "";
                txtpassword.Text = "";
                int serv = cmbServer.Items.IndexOf(servername);
                if (serv >= 0)
                {
                    cmbServer.SelectedIndex = serv;
                }
                chketext.Checked = Convert.ToBoolean(emailsavetext);
                chkexml.Checked = Convert.ToBoolean(emailsavexml);
                chkehtml.Checked = Convert.ToBoolean(emailsavehtml);
                chkepdf.Checked = Convert.ToBoolean(emailsavepdf);
                // Runs after the ids and password have been cleared, and frmload is false here. If
                // enablealert is true, chkalerts_CheckedChanged therefore shows the Mail Account
                // message, switches to tab 3 and unchecks the box again.
                chkalerts.Checked = Convert.ToBoolean(enablealert);
            }
            
        }

        /// <summary>
        /// Restores the History tab from app.config after the user confirms. The log folder goes
        /// back to the default under My Documents, and the retention, history and activity lists
        /// change only when the configured text matches an item.
        /// </summary>
        private void btnHDefault_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure want to restore default settings?", "Default History Settings", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                chkselectlogs.Checked = Convert.ToBoolean(savelogs);
                txtbrowselogspath.Text = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "\\URLChecker Reports\\Log History";
                // The text format is always turned on here, whatever savetext says, matching the
                // rule that the save-logs handler enforces.
                chktext.Checked = true;
                chkxml.Checked = Convert.ToBoolean(savexml);
                chkhtml.Checked = Convert.ToBoolean(savehtml);
                chkpdf.Checked = Convert.ToBoolean(savepdf);
                int delh =cmbhistory.Items.IndexOf(oldhistory);
                if (delh >= 0)
                {
                    cmbhistory.SelectedIndex = delh;
                }
                int ds = cmbshow.Items.IndexOf(showrecords);
                if (ds >= 0)
                {
                    cmbshow.SelectedIndex = ds;
                }
                int activityIndex = cmbactivity.Items.IndexOf(showactivity);
                if (activityIndex >= 0)
                {
                    cmbactivity.SelectedIndex = activityIndex;
                }
            }
           

        }

        /// <summary>
        /// Restores the General tab from app.config after the user confirms. The fontsize setting
        /// must be an integer from 8 to 18: a missing key gives 0, which the TrackBar rejects, and
        /// the next line calls ToString on it.
        /// </summary>
        private void btnGDefault_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure want to restore default settings?", "Default General Settings", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                txtFileExtensions.Text = extension;
                txtUserAgent.Text = userAgent;
                int timeOutIndex = cobTO.Items.IndexOf(timeOut);
                if (timeOutIndex >= 0)
                {
                    cobTO.SelectedIndex = timeOutIndex;
                }
                int intervalIndex = cobduration.Items.IndexOf(timeInterval);
                if (intervalIndex >= 0)
                {
                    cobduration.SelectedIndex = intervalIndex;
                }
                txtthread.Text = thread;
                cbRedirection.Checked = Convert.ToBoolean(allowRedirection);
                trackBar1.Value = Convert.ToInt32(ConfigurationManager.AppSettings["fontsize"]);
                this.txtfont.Text = ConfigurationManager.AppSettings["fontsize"].ToString();
            }
        }

        /// <summary>
        /// Switches the History Logs group on or off. When it is turned on, the text format is
        /// forced on and locked.
        /// </summary>
        private void chkselectlogs_CheckedChanged(object sender, EventArgs e)
        {
            if (chkselectlogs.Checked)
            {
                foreach (Control ctrl in panel2.Controls)
                {
                    ctrl.Enabled = true;
                    // The path box stays disabled, so the log folder can only be changed through
                    // Browse, which checks free space.
                    if (ctrl.Name == "txtbrowselogspath")
                    {
                        ctrl.Enabled = false;
                    }
                }
                chktext.Checked = true;
                chktext.Enabled = false;
                // Keeps the read-only path box white, so it does not look greyed out.
                txtbrowselogspath.BackColor = Color.White;
            }
            else
            {
                foreach (Control ctrl in panel2.Controls)
                {
                    ctrl.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Picks a new log folder and accepts it only if its drive has more free space than the
        /// logspace value in Options.xml. Any failure, such as a missing logspace node, is logged
        /// and leaves the current path unchanged.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Starts the folder dialog at the current path when there is one.
            if (txtbrowselogspath.Text != "")
            {
                fbdsaveloglocation.SelectedPath = txtbrowselogspath.Text;
            }
            DialogResult dr = fbdsaveloglocation.ShowDialog();
            if (dr == DialogResult.OK)
            {
                try
                {
                    Double totalspace;
                    string baseFolder = "\\Welmetix.com\\URLChecker 3.0\\v3.0\\";
                    string fileName = "Options.xml";
                    string fullPath = Environment.GetEnvironmentVariable("appdata") + baseFolder + fileName;
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.XmlResolver = null;
                    xmlDocument.Load(fullPath);
                    // logspace is read as a number of megabytes that the log drive must have free.
                    XmlNode node = xmlDocument.SelectSingleNode("/Options/logspace");
                    totalspace = Convert.ToDouble(node.InnerText);
                    string drive = Path.GetPathRoot(fbdsaveloglocation.SelectedPath);
                    DriveInfo dinfo = new DriveInfo(drive);
                    long availablespace = dinfo.AvailableFreeSpace;
                    // Bytes are converted to megabytes by dividing by 1024 twice. For example, 5
                    // GiB free gives 5120. With logspace 500 the folder is accepted; with logspace
                    // 6000 it is refused.
                    double availmb = (availablespace / 1024f / 1024f);
                    if (availmb > totalspace)
                    {
                        txtbrowselogspath.Text = fbdsaveloglocation.SelectedPath;
                    }
                    else
                    {
                        MessageBox.Show("You didnt have enough space to save log.Please delete older logs or some other files in the drive", Application.ProductName,
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Unchecking raises chkselectlogs_CheckedChanged, which disables the whole
                        // History Logs group.
                        chkselectlogs.Checked = false;

                    }



                }
                catch (Exception ex)
                {
                    EUrlChecker.WriteToErrorFile(ex.ToString());
                }


            }
        }
        /// <summary>
        /// Typing '@' moves focus to the server list and drops the key, so the user id box holds
        /// only the part before '@'. The domain always comes from cmbServer.
        /// </summary>
        private void txtemail_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.ToString() == "@")
            {
                cmbServer.Focus();
                e.Handled = true;
            }
        }
        /// <summary>
        /// Enables or disables every control under Email Reports. When turned on, the text
        /// attachment is forced on and locked, and the user is reminded to set up the mail account
        /// if the user id or password is empty.
        /// </summary>
        private void chkenablemail_CheckedChanged(object sender, EventArgs e)
        {
            if (chkenablemail.Checked)
            {
                foreach (Control ctrl in panel3.Controls)
                {
                    ctrl.Enabled = true;
                }
                chketext.Checked = true;
                chketext.Enabled = false;
                // loadclick is true only during the first checked pass after construction, which
                // is the load-time assignment, so the reminder is not shown when the dialog opens.
                if (!loadclick)
                {
                    if (string.IsNullOrEmpty(txtemail.Text) || string.IsNullOrEmpty(txtpassword.Text))
                    {
                        MessageBox.Show("For email to work, remember to configure Mail Server settings through ‘Mail Account’ Tab", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    }
                }
                loadclick = false;
            }
            else
            {
                foreach (Control ctrl in panel3.Controls)
                {
                    ctrl.Enabled = false;
                }
            }
            // Runs after the disable loop so Restore Defaults stays usable in both states.
            btnEDefault.Enabled = true;
        }

        /// <summary>
        /// Deletes saved history older than the retention period in Options.xml, along with
        /// matching error logs, after the user confirms. The period and folder come from the file,
        /// not from the combo box, so a changed selection takes effect only after OK has saved it.
        /// </summary>
        private void btnremove_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure want to remove older history?", "Remove Older History", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                try
                {
                    string history,path;
                    // a month, the default period, when the saved one is empty or unknown
                    int days = 31;
                    string baseFolder = "\\Welmetix.com\\URLChecker 3.0\\v3.0\\";
                    string fileName = "Options.xml";
                    string fullPath = Environment.GetEnvironmentVariable("appdata") + baseFolder + fileName;
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.XmlResolver = null;
                    xmlDocument.Load(fullPath);
                    XmlNode delnode = xmlDocument.SelectSingleNode("/Options/delhistory");
                    history= delnode.InnerText;
                    XmlNode savenode = xmlDocument.SelectSingleNode("/Options/saveLogslocation");
                    path = savenode.InnerText;
                    // The lowercase text maps to a number of days: "1 week" gives 7, "1 month" 31,
                    // "6 months" or "6 month" 183 (the list offers "6 Month"), and "1 year" 365.
                    // Any other text keeps the default set above.
                    if (history.ToLower() == "1 week")
                    {
                        days = 7;
                    }
                    if (history.ToLower() == "1 month")
                    {
                        days = 31;
                    }
                    if (history.ToLower() == "6 months" || history.ToLower() == "6 month")
                    {
                        days = 183;
                    }
                    if (history.ToLower() == "1 year")
                    {
                        days = 365;
                    }
                    
                    // The cutoff keeps the current time of day. A folder name without a time
                    // parses as midnight, so under "1 Week" a folder named for the day exactly
                    // seven days ago is already deleted.
                    DateTime cur = DateTime.Now;
                    cur = cur.AddDays(-days);
                    DateTime folderDate;
 

                    // Only folders directly under the log location are examined.
                    DirectoryInfo[] folders = new DirectoryInfo(path).GetDirectories("*.*", SearchOption.TopDirectoryOnly);
                    foreach (DirectoryInfo info in folders)
                    {
                        try
                        {
                            // Folder names are parsed as dates in the current culture. A name that
                            // does not parse throws, and the empty catch below skips that folder.
                            // A folder that cannot be deleted is skipped the same way.
                            folderDate = Convert.ToDateTime(info.Name);
                            if (folderDate <= cur)
                            {
                                // Recursive delete: the dated folder goes with everything inside
                                // it.
                                info.Delete(true);
                            }
                        }
                        catch
                        {
                            
                        }
                    }
                    // Error logs are pruned with the same cutoff.
                    DelErrorlogs(cur);
                    MessageBox.Show("Process Completed Successfully", Application.ProductName, MessageBoxButtons.OK,
                            MessageBoxIcon.None);
                    
                }
                catch (Exception ex)
                {
                    EUrlChecker.WriteToErrorFile(ex.ToString());
                }
                
            }

        }
        /// <summary>
        /// Deletes files in the Error_Log folder under My Documents whose name, without its
        /// extension, parses as a date at or before cur. Files with other names are kept. Every
        /// exception, including a missing folder, is ignored.
        /// </summary>
        private void DelErrorlogs(DateTime cur)
        {          
            try 
	        {	        
                string path = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "\\URLChecker Reports\\Error_Log";
                DateTime fileDate;
                string[] files = Directory.GetFiles(path);
                foreach (string file in files)
                {
                    FileInfo fi = new FileInfo(file);
                    if (DateTime.TryParse(Path.GetFileNameWithoutExtension(file), out fileDate) && fileDate <= cur)
                    {
                       fi.Delete();
                    } 
                }
	        }
	        catch (Exception)
	        {		
	        }
            
        }
        /// <summary>
        /// Accepts an empty box or a whole number up to 20. Anything else shows a message and
        /// clears the box; for example "21", or a pasted value too large for an int, is removed.
        /// Clearing raises this handler again with "", which passes.
        /// </summary>
        private void txtthread_TextChanged(object sender, EventArgs e)
        {
            int threads;
            if (txtthread.Text != "" && (!int.TryParse(txtthread.Text, out threads) || threads > 20))
            {
                MessageBox.Show("Please Enter a value less than 20", Application.ProductName,
                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtthread.Text = "";
            }

        }
        /// <summary>
        /// Drops any typed key that is neither a digit nor a control key such as Backspace. Pasted
        /// text is checked by the TextChanged handler instead.
        /// </summary>
        private void txtthread_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same digits-only filter as txtthread_KeyPress.
        /// </summary>
        private void txtshow_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Allows immediate alerts only when the To id, user id and password are all filled. In
        /// that case the user gets a reminder and the box stays checked. In every other case
        /// outside load, a message explains what is missing and the box is unchecked again.
        /// </summary>
        private void chkalerts_CheckedChanged(object sender, EventArgs e)
        {
            if (chkalerts.Checked)
            {
                if (txttomail.Text != "" && txtemail.Text != "" && txtpassword.Text != "")
                {
                    MessageBox.Show("Please ensure you have given the correct values in Email configuration", Application.ProductName,
                      MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // During load, frmload is true, so the stored value is kept even when fields are
                // missing.
                if (!frmload)
                {
                    if (string.IsNullOrEmpty(txttomail.Text) && !string.IsNullOrEmpty(txtemail.Text) && !string.IsNullOrEmpty(txtpassword.Text))
                    {
                        MessageBox.Show("Please enter 'To MailId' and then choose this option.", Application.ProductName,
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if ((!string.IsNullOrEmpty(txttomail.Text) && string.IsNullOrEmpty(txtemail.Text)) || string.IsNullOrEmpty(txtpassword.Text))
                    {
                        MessageBox.Show("Please configure mail settings in 'Mail Account' tab and then choose this option.", Application.ProductName,
                              MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ultraTabControl2.ActiveTab = ultraTabControl2.Tabs[3];
                        ultraTabControl2.SelectedTab = ultraTabControl2.ActiveTab;
                    }
                    // Unchecking raises this handler again, but with Checked false it does
                    // nothing.
                    chkalerts.Checked = false;
                }
            }
        }
        /// <summary>
        /// Saves the General tab through Utilities.UpdateGeneralSettings when user agent, file
        /// extensions and thread count are all filled. Otherwise it sets success to false with a
        /// warning. The two conditions are exact opposites, so one branch always runs.
        /// </summary>
        private void SaveGeneralSettings()
        {
            try 
	        {
                // A list with no selection gives null, which Convert.ToString turns into an empty
                // string.
                if (!string.IsNullOrEmpty(txtUserAgent.Text) && !string.IsNullOrEmpty(txtFileExtensions.Text)&& !string.IsNullOrEmpty(txtthread.Text) )
                {
                    Utilities.UpdateGeneralSettings(Convert.ToString(cobTO.SelectedItem), txtUserAgent.Text, txtFileExtensions.Text, Convert.ToString(cobduration.SelectedItem), txtthread.Text, cbRedirection.Checked,txtfont.Text);
                    success = true;
                }
                else if (string.IsNullOrEmpty(txtUserAgent.Text) || string.IsNullOrEmpty(txtFileExtensions.Text) || string.IsNullOrEmpty(txtthread.Text) )
                {
                    success = false;
                    warning = "Please enter all the values in general settings";
                }
	        }
	        catch (Exception ex)
	        {
                EUrlChecker.WriteToErrorFile(ex.ToString());
                success = false;
                warning = ex.Message;
	        }
        }

        /// <summary>
        /// Makes sure the chosen log folder ends in a "Log History" folder, creates it, and saves
        /// the History tab through Utilities.UpdateHistorySettings. Failures are logged only, and
        /// success keeps its value, so the email step still runs.
        /// </summary>
        private void SaveHistorySetting()
        {
            try 
	        {
                string defaultpath = "";
                // The test is case-sensitive and matches anywhere in the path. "D:\Logs" becomes
                // "D:\Logs\Log History", while a path that already contains "Log History" is used
                // unchanged.
                if (txtbrowselogspath.Text.Contains("Log History"))
                {
                    defaultpath=txtbrowselogspath.Text;
                }
                else
                {
                    defaultpath = txtbrowselogspath.Text + "\\Log History";
                }
                if (!Directory.Exists(defaultpath))
                {
                    Directory.CreateDirectory(defaultpath);
                }
                Utilities.UpdateHistorySettings(chkselectlogs.Checked, defaultpath, chktext.Checked,
                    chkxml.Checked, chkhtml.Checked, chkpdf.Checked, Convert.ToString(cmbshow.SelectedItem),
                    Convert.ToString(cmbhistory.SelectedItem), Convert.ToString(cmbactivity.SelectedItem));
	        }
	        catch (Exception ex)
	        {
                EUrlChecker.WriteToErrorFile(ex.ToString());
	        }
        }

        /// <summary>
        /// Saves the Email Reports and Mail Account fields through Utilities.UpdateEmailSettings.
        /// When reports are on, all three ids must be filled and the sender must form a valid
        /// address. When reports are off, the values are saved without these checks. Ids and
        /// password are stored as Base64 of their ASCII bytes.
        /// </summary>
        private void SaveEmailSettings()
        {
            try 
	        {
                string report = "";
                string every = "";
                string time = "";

                // Reports on: the save happens only when user id, To id and password are all
                // present and the sender address passes the pattern.
                if (chkenablemail.Checked)
                {
                    if (!string.IsNullOrEmpty(txtemail.Text) && !string.IsNullOrEmpty(txttomail.Text) && !string.IsNullOrEmpty(txtpassword.Text))
                    {
                        #region  Email ID3 & Encryption 


                        // The schedule is saved as report, every and time. "Configure" with
                        // "Every" stores "hour" and the typed hour count. "Configure" with "Daily"
                        // stores "daily" and the list entry, for example "09 AM". Per-run mode
                        // stores "every run" and leaves every and time empty.
                        if (radioButton2.Checked)
                        {
                            report = "configure";
                            if (rbtevery.Checked)
                            {
                                every = "hour";
                                if (!string.IsNullOrEmpty(txttime.Text))
                                {
                                    time = txttime.Text;
                                }
                                else
                                {
                                    success = false;
                                    warning = "You should enter the values in every hour";
                                    // An empty hour count stops the save here with a warning,
                                    // before anything is written.
                                    return;
                                }
                            }
                            else
                            {
                                every = "daily";
                                time = Convert.ToString(cmbtime.SelectedItem);
                            }
                        }
                        else
                        {
                            report = "every run";
                        }
                        //Email id validation
                        string pattern = "^(([^<>()[\\]\\\\.,;:\\s@\\\"]+(\\.[^<>()[\\]\\\\.,;:\\s@\\\"]+)*)|(\\\".+\\\"))@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\])|(([a-zA-Z\\-0-9]+\\.)+[a-zA-Z]{2,}))$";
                        Regex objEmailPattern = new Regex(pattern);
                        System.Collections.ArrayList emailids = new System.Collections.ArrayList();
                        // The To box may hold several ids split on ';' or ','. The loop counts at
                        // most five that match the pattern, but the whole box text is what gets
                        // encoded and saved.
                        string[] collections = txttomail.Text.Split(new Char[] { ';', ',' });
                        int count = 0;
                        foreach (string s in collections)
                        {
                            if (count < 5)
                            {                          
                                if (objEmailPattern.IsMatch(s))
                                {
                                    emailids.Add(s);
                                    count++;
                                }
                            }
                        }
                        byte[] toemlids = Encoding.ASCII.GetBytes(txttomail.Text);
                        string toemailids = Convert.ToBase64String(toemlids);



                        byte[] fromBytes = Encoding.ASCII.GetBytes(txtemail.Text);
                        string fromid = Convert.ToBase64String(fromBytes);
                        byte[] psd = Encoding.ASCII.GetBytes(txtpassword.Text);
                        string Password = Convert.ToBase64String(psd);
                        // The sender address is rebuilt as user id + "@" + server entry. The
                        // pattern therefore requires the server entry to look like a domain:
                        // labels ending in a dot, and a final part of at least two letters.
                        string concat = txtemail.Text + "@" + Convert.ToString(cmbServer.SelectedItem);

                        if (objEmailPattern.IsMatch(concat))
                        {
                            Utilities.UpdateEmailSettings(chkenablemail.Checked, chkalerts.Checked, toemailids, fromid,
                                Convert.ToString(cmbServer.SelectedItem), Password, chketext.Checked, chkexml.Checked,
                                chkehtml.Checked, chkepdf.Checked, report, every, time);
                            success = true;
                        }
                        else
                        {
                            success = false;
                            warning = "You entered wrong mail id";
                        }


                        #endregion
                    }
                    else if (string.IsNullOrEmpty(txttomail.Text) && !string.IsNullOrEmpty(txtemail.Text) && !string.IsNullOrEmpty(txtpassword.Text))
                    {
                        // Missing To id only: the warning text is the one the OK handler matches
                        // to switch to tab 2.
                        success = false;
                        warning = "You have Enabled 'Email Reports' Option, please enter 'To MailId'.";
                    }
                    else if ((!string.IsNullOrEmpty(txttomail.Text) && string.IsNullOrEmpty(txtemail.Text)) || string.IsNullOrEmpty(txtpassword.Text))
                    {
                        // If both the To id and the user id are empty while a password is present,
                        // no branch here matches. Then nothing is saved and success keeps its
                        // earlier value.
                        success = false;
                        warning = "You have enabled 'Email Reports' option, please configure mail settings in 'Mail Account' tab.";
                    }
                }
                else
                {
                    #region saving values

                    // Reports off: the same schedule rules apply, including the early return on an
                    // empty hour count, but the ids are not required and the sender is not
                    // checked.
                    if (radioButton2.Checked)
                    {
                        report = "configure";
                        if (rbtevery.Checked)
                        {
                            every = "hour";
                            if (!string.IsNullOrEmpty(txttime.Text))
                            {
                                time = txttime.Text;
                            }
                            else
                            {
                                success = false;
                                warning = "You should enter the values in every hour";
                                return;
                            }
                        }
                        else
                        {
                            every = "daily";
                            time = Convert.ToString(cmbtime.SelectedItem);
                        }
                    }
                    else
                    {
                        report = "every run";
                    }

                    //Email id validation
                    string pattern = "^(([^<>()[\\]\\\\.,;:\\s@\\\"]+(\\.[^<>()[\\]\\\\.,;:\\s@\\\"]+)*)|(\\\".+\\\"))@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\])|(([a-zA-Z\\-0-9]+\\.)+[a-zA-Z]{2,}))$";
                    Regex objEmailPattern = new Regex(pattern);
                    System.Collections.ArrayList emailids = new System.Collections.ArrayList();
                    string[] collections = txttomail.Text.Split(new Char[] { ';', ',' });
                    int count = 0;
                    foreach (string s in collections)
                    {
                        if (count < 5)
                        {
                            if (objEmailPattern.IsMatch(s))
                            {
                                emailids.Add(s);
                                count++;
                            }
                        }
                    }

                    byte[] toemlids = Encoding.ASCII.GetBytes(txttomail.Text);
                    string toemailids = Convert.ToBase64String(toemlids);

                    byte[] fromBytes = Encoding.ASCII.GetBytes(txtemail.Text);
                    string fromid = Convert.ToBase64String(fromBytes);
                    byte[] psd = Encoding.ASCII.GetBytes(txtpassword.Text);
                    string Password = Convert.ToBase64String(psd);

                    // Saved in every case that reaches this line, even with empty fields. Each of
                    // them is then stored as the Base64 of an empty string.
                    Utilities.UpdateEmailSettings(chkenablemail.Checked, chkalerts.Checked, toemailids, fromid,
                        Convert.ToString(cmbServer.SelectedItem), Password, chketext.Checked, chkexml.Checked,
                        chkehtml.Checked, chkepdf.Checked, report, every, time);

                #endregion
                    
                }
   

	        }
	        catch (Exception ex)
	        {
                EUrlChecker.WriteToErrorFile(ex.ToString());
	        }
        }
        /// <summary>
        /// Lets the dialog close only with an OK result. A user close whose result is not No is
        /// turned into OK. Any other close, including the one set off when the OK handler assigns
        /// No, is cancelled unless the result is already OK, which keeps the form open after a
        /// failed save.
        /// </summary>
        private void Email_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && this.DialogResult != DialogResult.No)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                if (this.DialogResult != DialogResult.OK)
                {
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// Runs on both checking and unchecking without reading Checked. Checking rbtevery also
        /// raises rbtevery_CheckedChanged, which puts "1" in the hour box.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            pnlconfigure.Enabled = true;
            rbtevery.Checked = true;
            lbleveryrun.Enabled = false;
        }

        /// <summary>
        /// Runs on both checking and unchecking. Clearing rbtevery hands the schedule panel back to
        /// per-run mode.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            pnlconfigure.Enabled = false;
            rbtevery.Checked = false;
            lbleveryrun.Enabled = true;
        }

        /// <summary>
        /// Goes through Email_FormClosing like any other close.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Starts account verification. It captures the typed sender and password, reads and
        /// decodes the stored sender, server, password and verify flag from Options.xml, and starts
        /// verify_DoWork with the user id as its argument. OK stays disabled until the worker
        /// finishes. A failure here, such as a missing node, is logged and OK is enabled again.
        /// </summary>
        private void btntest_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectedItem is null when the server list is empty, and the resulting exception
                // goes to the catch below.
                fromemail = txtemail.Text + "@" + cmbServer.SelectedItem.ToString();
                password = txtpassword.Text;
                btnemailOk.Enabled = false;

                string baseFolder = "\\Welmetix.com\\URLChecker 3.0\\v3.0\\";
                string fileName = "Options.xml";
                string fullPath = Environment.GetEnvironmentVariable("appdata") + baseFolder + fileName;

                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(fullPath);

                XmlNode xmlNodetest = xmlDocument.SelectSingleNode("/Options/verifyemail");
                test = xmlNodetest.InnerText;

                XmlNode xmlNodeemail = xmlDocument.SelectSingleNode("/Options/fromemailid");
                email = xmlNodeemail.InnerText;

                XmlNode xmlNodeserver = xmlDocument.SelectSingleNode("/Options/server");
                server = xmlNodeserver.InnerText;

                XmlNode xmlNodepass = xmlDocument.SelectSingleNode("/Options/password");
                pass = xmlNodepass.InnerText;
                byte[] encbytes2 = Convert.FromBase64String(pass);
                decryptedpass = Encoding.ASCII.GetString(encbytes2);

                byte[] encbytes = Convert.FromBase64String(email);
                decryptedfromemail = Encoding.ASCII.GetString(encbytes);

                // The stored address is built the same way as fromemail, so the two can be
                // compared as strings in verify_DoWork.
                decryptedfromemail = decryptedfromemail + "@" + server;

                BackgroundWorker _BackgroundWorker = new BackgroundWorker();
                _BackgroundWorker.DoWork +=
                 new DoWorkEventHandler(verify_DoWork);
                _BackgroundWorker.RunWorkerCompleted +=
                   new RunWorkerCompletedEventHandler(verify_RunWorkerCompleted);
                // The user id is passed as the argument, so the worker checks its presence without
                // touching the text box.
                _BackgroundWorker.RunWorkerAsync(txtemail.Text);
                lblLoading.Visible = true;

            }
            catch (Exception ex)
            {
                EUrlChecker.WriteToErrorFile(ex.ToString());
                btnemailOk.Enabled = true;
            }

        }


        /// <summary>
        /// Sends a verification mail from the UI thread to the typed sender address and returns
        /// whether Send succeeded. Any exception gives false, including an address that fails the
        /// pattern (no recipient) and a server name with no matching host (empty Host).
        /// </summary>
        private bool verifymail()
        {
            try
            {

                MailMessage Email = new MailMessage();
                string pattern = "^(([^<>()[\\]\\\\.,;:\\s@\\\"]+(\\.[^<>()[\\]\\\\.,;:\\s@\\\"]+)*)|(\\\".+\\\"))@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\])|(([a-zA-Z\\-0-9]+\\.)+[a-zA-Z]{2,}))$";
                Regex objEmailPattern = new Regex(pattern);
                string servertype = cmbServer.SelectedItem.ToString();
                string concat = txtemail.Text + "@" + cmbServer.SelectedItem.ToString();
                Email.From = new MailAddress("info@mailsender.example");
                if (objEmailPattern.IsMatch(concat))
                {
                    Email.To.Add(concat);
                }
                Email.Subject = "Welmetix.com Account Verification Mail";
                Email.IsBodyHtml = true;
                Email.Body = "<html><head></head><body><table width='100%'>";
                Email.Body += "<tr><td>This is an auto generated mail to verify your email account.</td></tr>";
                Email.Body += "</table></body></html>";
                SmtpClient smtp = new SmtpClient();
                string smtpserver = "";

                string Path = Environment.GetEnvironmentVariable("appdata") + "\\Welmetix.com\\URLChecker 3.0\\v3.0\\EmailSettings.xml";
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(Path);
                // The host is taken from the smtpsetting whose smtpname equals the selected
                // server; if several match, the last one wins.
                XmlNodeList Nodes = doc.SelectNodes("/options/smtpsetting");
                foreach (XmlNode n in Nodes)
                {
                    string smtpName = n["smtpname"].InnerText;
                    if (smtpName == servertype)
                    {
                        smtpserver = n["smtpserver"].InnerText;
                    }

                }
                smtp.Host = smtpserver;
                // Port 587 with EnableSsl makes SmtpClient upgrade the connection with STARTTLS
                // before it authenticates.
                smtp.Port = 587;
                smtp.EnableSsl = true;
                smtp.UseDefaultCredentials = false;
                // Authenticates with the full address as the user name.
                smtp.Credentials = new NetworkCredential(concat, txtpassword.Text);
                smtp.Send(Email);
                return true;

            }
            catch (Exception)
            {
                return false;

            }
        }
        /// <summary>
        /// Drops every typed key except digits and control keys. Range checks happen in
        /// txttime_TextChanged.
        /// </summary>
        private void txttime_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Clears the hour count when Daily is clicked; the empty text passes txttime_TextChanged
        /// without a message.
        /// </summary>
        private void rbtdaily_Click(object sender, EventArgs e)
        {
            txttime.Text = "";
        }

        /// <summary>
        /// Saves the whole dialog. It first reads the verify flag and stored sender credentials
        /// from Options.xml, then runs the three save steps while success stays true. It then
        /// requires a verified account matching the typed values when reports are on, and finally
        /// stores the master password state. On failure it shows the warning and keeps the dialog
        /// open; on success it closes with OK.
        /// </summary>
        private void btnemailOk_Click_1(object sender, EventArgs e)
        {
            try
            {
                string verified = "";
                string from = "";
                string serv = "";
                string psd = "";
                string baseFolder = "\\Welmetix.com\\URLChecker 3.0\\v3.0\\";
                string fileName = "Options.xml";
                string fullPath = Environment.GetEnvironmentVariable("appdata") + baseFolder + fileName;
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(fullPath);
                // These are read before the save steps run, so the comparison below uses the
                // credentials that were in the file when OK was pressed, which are the ones Verify
                // Account last checked. A missing node throws here, before anything is saved, and
                // the catch only logs it.
                XmlNode xmlNodetest = xmlDocument.SelectSingleNode("/Options/verifyemail");
                verified = xmlNodetest.InnerText.ToString();

                XmlNode xmlNodeemail = xmlDocument.SelectSingleNode("/Options/fromemailid");
                from = xmlNodeemail.InnerText.ToString();

                XmlNode xmlNodeserver = xmlDocument.SelectSingleNode("/Options/server");
                serv = xmlNodeserver.InnerText.ToString();

                XmlNode xmlNodepass = xmlDocument.SelectSingleNode("/Options/password");
                psd = xmlNodepass.InnerText.ToString();

                byte[] encbytes = Convert.FromBase64String(from);
                string decodedfrom = Encoding.ASCII.GetString(encbytes);
                byte[] encbytes2 = Convert.FromBase64String(psd);
                string decodedpsd = Encoding.ASCII.GetString(encbytes2);


                // Each later step runs only while success is still true, so the first failing step
                // decides the warning shown.
                SaveGeneralSettings();
                if (success)
                {
                    SaveHistorySetting();
                }
                if (success)
                {
                    SaveEmailSettings();
                }
                if (success && chkenablemail.Checked)
                {
                    if (verified.ToString().ToLower() == "true")
                    {
                        // The typed user id, server and password must equal the stored ones. For
                        // example, verifying and then editing the password fails here until Verify
                        // Account is run again.
                        if (txtemail.Text == decodedfrom && Convert.ToString(cmbServer.SelectedItem) == serv && txtpassword.Text == decodedpsd)
                        {
                            success = true;
                        }
                        else
                        {
                            success = false;
                            warning = "Please verify your Email Account in 'Mail Account' Tab";
                        }
                    }
                    else
                    {
                        success = false;
                        warning = "Please verify your Email Account in 'Mail Account' Tab";
                    }

                }

                if (success)
                {
                    if (chkenableauth.Checked)
                    {
                        // With authentication on, a master password is required. It is stored as
                        // Base64, and EUrlChecker is told that authentication is on.
                        if (!string.IsNullOrEmpty(txtmpassword.Text))
                        {
                            byte[] encbytes7 = Encoding.ASCII.GetBytes(txtmpassword.Text);
                            mPassword = Convert.ToBase64String(encbytes7);
                            Utilities.Authenticate(chkenableauth.Checked, mPassword);
                            // Passes the current font size and the static confirmation flag, then
                            // clears the flag so it applies to one save only.
                            EUrlChecker.credentials(true, txtfont.Text, startrecvalidate);
                            startrecvalidate = false;
                        }
                        else
                        {
                            success = false;
                            warning = "You enabled security setting, Please type the master password";
                        }

                    }
                    else
                    {
                        // With authentication off, the box text is still encoded and stored, even
                        // when it is empty.
                        byte[] encbytes7 = Encoding.ASCII.GetBytes(txtmpassword.Text);
                        mPassword = Convert.ToBase64String(encbytes7);
                        Utilities.Authenticate(chkenableauth.Checked, mPassword);
                        EUrlChecker.credentials(false, txtfont.Text, startrecvalidate);
                        startrecvalidate = false;
                    }
                }



                if (!success)
                {
                    MessageBox.Show(warning, Application.ProductName,
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Assigning No on the dialog starts a close, which Email_FormClosing cancels,
                    // so the user stays on the form to correct the field.
                    this.DialogResult = DialogResult.No;
                    // Tab selection depends on the exact warning text set by the save steps: the
                    // two mail-account messages go to tab 3, and the missing To id message goes to
                    // tab 2. Other warnings leave the current tab.
                    if (warning == "You have enabled 'Email Reports' option, please configure mail settings in 'Mail Account' tab.")
                    {
                        ultraTabControl2.ActiveTab = ultraTabControl2.Tabs[3];
                        ultraTabControl2.SelectedTab = ultraTabControl2.ActiveTab;
                    }
                    else if (warning == "Please verify your Email Account in 'Mail Account' Tab")
                    {
                        ultraTabControl2.ActiveTab = ultraTabControl2.Tabs[3];
                        ultraTabControl2.SelectedTab = ultraTabControl2.ActiveTab;
                    }
                    else if (warning == "You have Enabled 'Email Reports' Option, please enter 'To MailId'.")
                    {
                        ultraTabControl2.ActiveTab = ultraTabControl2.Tabs[2];
                        ultraTabControl2.SelectedTab = ultraTabControl2.ActiveTab;
                    }
                }
                else
                {
                    this.DialogResult = DialogResult.OK;
                }

            }
            catch (Exception ex)
            {
                // An exception is logged without a message box, and DialogResult keeps whatever
                // value it had.
                EUrlChecker.WriteToErrorFile(ex.ToString());
            }


        }

        /// <summary>
        /// Opens the log folder read when the dialog was loaded, not one picked with Browse since
        /// then. If Options.xml had no saveLogslocation element, the path is null.
        /// </summary>
        private void lbtlogfolder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Utilities.OpenWithDesktop(defaultpath);
        }

        
        /// <summary>
        /// Accepts an empty box or a whole number from 1 to 23. Zero gets its own message.
        /// Non-numbers and values above 23 get the "less than 24" message; "24" is cleared this
        /// way. Clearing raises this handler again with "", which passes.
        /// </summary>
        private void txttime_TextChanged(object sender, EventArgs e)
        {

            if (txttime.Text != "")
            {

                int hours;
                bool number = int.TryParse(txttime.Text, out hours);
                if (number && hours == 0)
                {
                    MessageBox.Show("Please Enter a value greater than 0", Application.ProductName,
                                     MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txttime.Text = "";
                    return;
                }
                else if (!number || hours > 23)
                {

                    MessageBox.Show("Please Enter a value less than 24", Application.ProductName,
                                     MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txttime.Text = "";
                }

            }
        }

        /// <summary>
        /// Runs on both check and uncheck and resets the hour count to "1". Email_Load relies on
        /// reading the hour element after every so the stored value replaces it.
        /// </summary>
        private void rbtevery_CheckedChanged(object sender, EventArgs e)
        {
            txttime.Text = "1";
        }
        /// <summary>
        /// Opens the app-data folder where Options.xml and EmailSettings.xml are kept.
        /// </summary>
        private void lbtconfolder_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Utilities.OpenWithDesktop(Environment.GetEnvironmentVariable("appdata") + "\\Welmetix.com\\URLChecker 3.0\\v3.0\\");
        }

        /// <summary>
        /// Mirrors the slider into the read-only font box; the value saved on OK comes from that
        /// box.
        /// </summary>
        private void trackBar1_Scroll(object sender, EventArgs e)
        {
                txtfont.Text = trackBar1.Value.ToString();
        }

        /// <summary>
        /// Drops every key, so the font size can change only through the slider.
        /// </summary>
        private void txtfont_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Runs on the worker thread. If the account was verified before and the typed sender and
        /// password equal the stored ones, it reports success without sending. Otherwise, when a
        /// user id and password are present, it sends a test mail to the typed address and writes
        /// "true" or "false" into the verifyemail node of Options.xml. Without them it shows a
        /// message through Invoke. All exceptions are swallowed.
        /// </summary>
        private void verify_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // When the stored flag is empty, nothing is done and the completion handler shows
                // whatever warnmsg already holds.
                if (!string.IsNullOrEmpty(test))
                {
                    if (decryptedfromemail == fromemail && decryptedpass == password && test.ToLower() == "true")
                    {
                        test = "true";
                        warnmsg = "Success, your Email credentails is verified. Please proceed";

                    }

                    else if (!string.IsNullOrEmpty((string)e.Argument) && !string.IsNullOrEmpty(password))
                    {
                        // The test mail goes from the fixed sender to the typed address itself,
                        // using the typed address and password as SMTP credentials.
                        try
                        {
                            MailMessage Email = new MailMessage();
                            string pattern = "^(([^<>()[\\]\\\\.,;:\\s@\\\"]+(\\.[^<>()[\\]\\\\.,;:\\s@\\\"]+)*)|(\\\".+\\\"))@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\])|(([a-zA-Z\\-0-9]+\\.)+[a-zA-Z]{2,}))$";
                            Regex objEmailPattern = new Regex(pattern);
                            Email.From = new MailAddress("info@mailsender.example");
                            if (objEmailPattern.IsMatch(fromemail))
                            {
                                Email.To.Add(fromemail);
                            }
                            Email.Subject = "Welmetix.com Account Verification Mail";
                            Email.IsBodyHtml = true;
                            Email.Body = "<html><head></head><body><table width='100%'>";
                            Email.Body += "<tr><td>This is an auto generated mail to verify your email account.</td></tr>";
                            Email.Body += "</table></body></html>";
                            SmtpClient smtp = new SmtpClient();
                            // Fallback host used when no smtpsetting name matches the selected
                            // server.
                            string smtpserver = "smtp.gmail.com";



                            string Path = Environment.GetEnvironmentVariable("appdata") + "\\Welmetix.com\\URLChecker 3.0\\v3.0\\EmailSettings.xml";
                            XmlDocument doc = new XmlDocument();
                            doc.XmlResolver = null;
                            doc.Load(Path);
                            string smtpName;
                            XmlNodeList Nodes = doc.SelectNodes("/options/smtpsetting");
                            foreach (XmlNode n in Nodes)
                            {
                                smtpName = n["smtpname"].InnerText;
                                // The text after the last '@' is the cmbServer entry, because the
                                // user id box cannot hold a typed '@'. That entry is matched
                                // against each smtpname, and the last match wins.
                                if (smtpName == fromemail.Substring(fromemail.LastIndexOf('@') + 1))
                                {
                                    smtpserver = n["smtpserver"].InnerText;
                                }
                            }
                            smtp.Host = smtpserver;
                            smtp.Port = 587;
                            smtp.EnableSsl = true;
                            smtp.UseDefaultCredentials = false;
                            smtp.Credentials = new NetworkCredential(fromemail, password);
                            smtp.Send(Email);
                            // Any failure to build or send the mail lands in the catch below and
                            // records "false".
                            test = "true";
                            warnmsg = "Success, your Email credentails is verified. Please proceed";
                        }
                        catch
                        {
                            test = "false";
                            warnmsg = "Failed, Enter correct Email credentials to verify again";
                        }

                        string baseFolder = "\\Welmetix.com\\URLChecker 3.0\\v3.0\\";
                        string fileName = "Options.xml";
                        string fullPath = Environment.GetEnvironmentVariable("appdata") + baseFolder + fileName;
                        XmlDocument xmlDocument = new XmlDocument();
                        xmlDocument.XmlResolver = null;
                        xmlDocument.Load(fullPath);
                        // The outcome is written into Options.xml so the OK handler can check it
                        // later. A missing verifyemail node throws here, and the outer catch
                        // swallows it.
                        XmlNode xmlNode = xmlDocument.SelectSingleNode("/Options/verifyemail");
                        xmlNode.InnerText = test.ToString();
                        xmlDocument.Save(fullPath);
                    }

                    else
                    {
                        // Tells the completion handler that a message has already been shown, so
                        // it shows no second box.
                        validate = true;
                        // Invoke runs the message box and the DialogResult change on the UI
                        // thread. Assigning No starts a close that Email_FormClosing cancels.
                        this.Invoke(new MethodInvoker(delegate
                        {
                            MessageBox.Show("Please enter Email id and Password for verification", Application.ProductName,
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.DialogResult = DialogResult.No;
                        }));
                    }

                }
            }
            catch (Exception) { } 
        }
        /// <summary>
        /// Runs on the UI thread after verify_DoWork. It hides the progress label and enables OK
        /// again, and it shows warnmsg unless verify_DoWork has already shown its own message.
        /// </summary>
        private void verify_RunWorkerCompleted(
            object sender, RunWorkerCompletedEventArgs e)
        {
            // verify_DoWork catches its own exceptions, so an error reaches this branch only if it
            // escapes that method's catch.
            if (e.Error != null)
            {
                MessageBox.Show("An error occured");
            }
            else if (e.Cancelled)
            {
                MessageBox.Show("Processing cancelled.");
            }
            else
            {
                if (!validate)
                {
                    lblLoading.Visible = false;
                    btnemailOk.Enabled = true;
                    MessageBox.Show(warnmsg, Application.ProductName,
                         MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    // Resets the flag so the next verification run shows its result normally.
                    validate = false;
                    lblLoading.Visible = false;
                    btnemailOk.Enabled = true;
                }

            }
        }

        /// <summary>
        /// After load, a new interval may open the Confirm form, non-modally, when
        /// EUrlChecker.recvalidate is set, and it updates the per-run label, for example "15
        /// Minutes".
        /// </summary>
        private void cobduration_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!onloading)
            {
                if (EUrlChecker.recvalidate)
                {
                    Confirm con = new Confirm();
                    con.StartPosition = FormStartPosition.CenterScreen;
                    con.Show();
                }
                lbleveryrun.Text = cobduration.SelectedItem.ToString() + " Minutes";
            }
            
        }
        /// <summary>
        /// Sets the static flag passed to EUrlChecker.credentials on the next successful OK: "now"
        /// in any case gives true, and any other text gives false. A null argument throws.
        /// </summary>
        public static void getConfirm(string output)
        {
            if (output.ToLower() == "now")
            {
                startrecvalidate = true;
            }
            else
            {
                startrecvalidate = false;
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the event handlers used above. The tabs are added as
        /// General, History, Email Reports, Mail Account, Security, Backup and SMS; Backup uses
        /// page 7 and SMS page 6, so Tabs[6] is SMS. The list items set here are the strings that
        /// stored values and app.config defaults must match exactly.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Email));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtfont = new System.Windows.Forms.TextBox();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.lblfont = new System.Windows.Forms.Label();
            this.lbltimeout = new System.Windows.Forms.Label();
            this.lbl1to20 = new System.Windows.Forms.Label();
            this.btnGDefault = new System.Windows.Forms.Button();
            this.txtthread = new System.Windows.Forms.TextBox();
            this.lblthreads = new System.Windows.Forms.Label();
            this.lblmins = new System.Windows.Forms.Label();
            this.cobduration = new System.Windows.Forms.ComboBox();
            this.lblduration = new System.Windows.Forms.Label();
            this.cbRedirection = new System.Windows.Forms.CheckBox();
            this.txtUserAgent = new System.Windows.Forms.TextBox();
            this.lblUserAgent = new System.Windows.Forms.Label();
            this.txtFileExtensions = new System.Windows.Forms.TextBox();
            this.lblFileExtensions = new System.Windows.Forms.Label();
            this.cobTO = new System.Windows.Forms.ComboBox();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel2 = new System.Windows.Forms.GroupBox();
            this.chkpdf = new System.Windows.Forms.CheckBox();
            this.btnremove = new System.Windows.Forms.Button();
            this.cmbhistory = new System.Windows.Forms.ComboBox();
            this.lbldeletehistory = new System.Windows.Forms.Label();
            this.lblfiletype = new System.Windows.Forms.Label();
            this.chkhtml = new System.Windows.Forms.CheckBox();
            this.chkxml = new System.Windows.Forms.CheckBox();
            this.chktext = new System.Windows.Forms.CheckBox();
            this.txtbrowselogspath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblbrowse = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbshow = new System.Windows.Forms.ComboBox();
            this.cmbactivity = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblhistory = new System.Windows.Forms.Label();
            this.btnHDefault = new System.Windows.Forms.Button();
            this.chkselectlogs = new System.Windows.Forms.CheckBox();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlconfigure = new System.Windows.Forms.GroupBox();
            this.cmbtime = new System.Windows.Forms.ComboBox();
            this.rbtdaily = new System.Windows.Forms.RadioButton();
            this.txttime = new System.Windows.Forms.TextBox();
            this.rbtevery = new System.Windows.Forms.RadioButton();
            this.lblhour = new System.Windows.Forms.Label();
            this.lbleveryrun = new System.Windows.Forms.Label();
            this.chkepdf = new System.Windows.Forms.CheckBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.chkehtml = new System.Windows.Forms.CheckBox();
            this.chkexml = new System.Windows.Forms.CheckBox();
            this.chketext = new System.Windows.Forms.CheckBox();
            this.lblattachfiles = new System.Windows.Forms.Label();
            this.chkalerts = new System.Windows.Forms.CheckBox();
            this.lblmaximailid = new System.Windows.Forms.Label();
            this.lbltomail = new System.Windows.Forms.Label();
            this.btnEDefault = new System.Windows.Forms.Button();
            this.txttomail = new System.Windows.Forms.TextBox();
            this.lblmsg = new System.Windows.Forms.Label();
            this.chkenablemail = new System.Windows.Forms.CheckBox();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblLoading = new System.Windows.Forms.Label();
            this.btntest = new System.Windows.Forms.Button();
            this.lblconfiguremail = new System.Windows.Forms.Label();
            this.lblat = new System.Windows.Forms.Label();
            this.cmbServer = new System.Windows.Forms.ComboBox();
            this.lblemail = new System.Windows.Forms.Label();
            this.txtemail = new System.Windows.Forms.TextBox();
            this.lblServer = new System.Windows.Forms.Label();
            this.txtpassword = new System.Windows.Forms.TextBox();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.txtmpassword = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkenableauth = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lbtconfolder = new System.Windows.Forms.LinkLabel();
            this.lbtlogfolder = new System.Windows.Forms.LinkLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel6 = new System.Windows.Forms.Panel();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.lblreceiver = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.lblsender = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.lblpass = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.lbluserid = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.ultraTabControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.fbdsaveloglocation = new System.Windows.Forms.FolderBrowserDialog();
            this.btnemailOk = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.tmrLoad = new System.Windows.Forms.Timer(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlconfigure.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.panel4.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            this.panel5.SuspendLayout();
            this.ultraTabPageControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl2)).BeginInit();
            this.ultraTabControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.panel1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(410, 265);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtfont);
            this.panel1.Controls.Add(this.trackBar1);
            this.panel1.Controls.Add(this.lblfont);
            this.panel1.Controls.Add(this.lbltimeout);
            this.panel1.Controls.Add(this.lbl1to20);
            this.panel1.Controls.Add(this.btnGDefault);
            this.panel1.Controls.Add(this.txtthread);
            this.panel1.Controls.Add(this.lblthreads);
            this.panel1.Controls.Add(this.lblmins);
            this.panel1.Controls.Add(this.cobduration);
            this.panel1.Controls.Add(this.lblduration);
            this.panel1.Controls.Add(this.cbRedirection);
            this.panel1.Controls.Add(this.txtUserAgent);
            this.panel1.Controls.Add(this.lblUserAgent);
            this.panel1.Controls.Add(this.txtFileExtensions);
            this.panel1.Controls.Add(this.lblFileExtensions);
            this.panel1.Controls.Add(this.cobTO);
            this.panel1.Location = new System.Drawing.Point(13, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(388, 259);
            this.panel1.TabIndex = 0;
            // 
            // txtfont
            // 
            this.txtfont.Enabled = false;
            this.txtfont.Location = new System.Drawing.Point(235, 169);
            this.txtfont.Name = "txtfont";
            this.txtfont.Size = new System.Drawing.Size(27, 20);
            this.txtfont.TabIndex = 61;
            this.txtfont.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtfont_KeyPress);
            // 
            // trackBar1
            // 
            this.trackBar1.BackColor = System.Drawing.Color.White;
            this.trackBar1.Location = new System.Drawing.Point(126, 165);
            this.trackBar1.Maximum = 18;
            this.trackBar1.Minimum = 8;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(104, 42);
            this.trackBar1.TabIndex = 7;
            this.trackBar1.Value = 8;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // lblfont
            // 
            this.lblfont.AutoSize = true;
            this.lblfont.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblfont.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblfont.Location = new System.Drawing.Point(4, 172);
            this.lblfont.Name = "lblfont";
            this.lblfont.Size = new System.Drawing.Size(54, 13);
            this.lblfont.TabIndex = 60;
            this.lblfont.Text = "Font Size:";
            // 
            // lbltimeout
            // 
            this.lbltimeout.AutoSize = true;
            this.lbltimeout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbltimeout.Location = new System.Drawing.Point(3, 16);
            this.lbltimeout.Name = "lbltimeout";
            this.lbltimeout.Size = new System.Drawing.Size(109, 13);
            this.lbltimeout.TabIndex = 59;
            this.lbltimeout.Text = "Time Out in Seconds:";
            // 
            // lbl1to20
            // 
            this.lbl1to20.AutoSize = true;
            this.lbl1to20.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbl1to20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl1to20.Location = new System.Drawing.Point(253, 143);
            this.lbl1to20.Name = "lbl1to20";
            this.lbl1to20.Size = new System.Drawing.Size(49, 16);
            this.lbl1to20.TabIndex = 58;
            this.lbl1to20.Text = "(1 - 20)";
            // 
            // btnGDefault
            // 
            this.btnGDefault.BackColor = System.Drawing.Color.Transparent;
            this.btnGDefault.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnGDefault.Location = new System.Drawing.Point(283, 231);
            this.btnGDefault.Name = "btnGDefault";
            this.btnGDefault.Size = new System.Drawing.Size(97, 26);
            this.btnGDefault.TabIndex = 9;
            this.btnGDefault.Tag = "9";
            this.btnGDefault.Text = "Restore Defaults";
            this.btnGDefault.UseVisualStyleBackColor = false;
            this.btnGDefault.Click += new System.EventHandler(this.btnGDefault_Click);
            // 
            // txtthread
            // 
            this.txtthread.Location = new System.Drawing.Point(135, 139);
            this.txtthread.Name = "txtthread";
            this.txtthread.Size = new System.Drawing.Size(112, 20);
            this.txtthread.TabIndex = 6;
            this.txtthread.TextChanged += new System.EventHandler(this.txtthread_TextChanged);
            this.txtthread.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtthread_KeyPress);
            // 
            // lblthreads
            // 
            this.lblthreads.AutoSize = true;
            this.lblthreads.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblthreads.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblthreads.Location = new System.Drawing.Point(3, 140);
            this.lblthreads.Name = "lblthreads";
            this.lblthreads.Size = new System.Drawing.Size(101, 13);
            this.lblthreads.TabIndex = 57;
            this.lblthreads.Text = "Number of Threads:";
            // 
            // lblmins
            // 
            this.lblmins.AutoSize = true;
            this.lblmins.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblmins.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblmins.Location = new System.Drawing.Point(253, 113);
            this.lblmins.Name = "lblmins";
            this.lblmins.Size = new System.Drawing.Size(44, 16);
            this.lblmins.TabIndex = 56;
            this.lblmins.Text = "(mins)";
            // 
            // cobduration
            // 
            this.cobduration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobduration.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "10",
            "15",
            "30",
            "60"});
            this.cobduration.Location = new System.Drawing.Point(135, 108);
            this.cobduration.Name = "cobduration";
            this.cobduration.Size = new System.Drawing.Size(112, 21);
            this.cobduration.TabIndex = 5;
            this.cobduration.SelectedIndexChanged += new System.EventHandler(this.cobduration_SelectedIndexChanged);
            // 
            // lblduration
            // 
            this.lblduration.AutoSize = true;
            this.lblduration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblduration.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblduration.Location = new System.Drawing.Point(3, 108);
            this.lblduration.Name = "lblduration";
            this.lblduration.Size = new System.Drawing.Size(70, 13);
            this.lblduration.TabIndex = 55;
            this.lblduration.Text = "To run every:";
            // 
            // cbRedirection
            // 
            this.cbRedirection.AutoSize = true;
            this.cbRedirection.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbRedirection.Checked = true;
            this.cbRedirection.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRedirection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbRedirection.Location = new System.Drawing.Point(4, 208);
            this.cbRedirection.Name = "cbRedirection";
            this.cbRedirection.Size = new System.Drawing.Size(297, 17);
            this.cbRedirection.TabIndex = 8;
            this.cbRedirection.Text = "Allow Redirections (Disable to detect 302 status as errors)";
            this.cbRedirection.UseVisualStyleBackColor = true;
            // 
            // txtUserAgent
            // 
            this.txtUserAgent.Location = new System.Drawing.Point(135, 43);
            this.txtUserAgent.Name = "txtUserAgent";
            this.txtUserAgent.Size = new System.Drawing.Size(217, 20);
            this.txtUserAgent.TabIndex = 3;
            // 
            // lblUserAgent
            // 
            this.lblUserAgent.AutoSize = true;
            this.lblUserAgent.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUserAgent.Location = new System.Drawing.Point(3, 46);
            this.lblUserAgent.Name = "lblUserAgent";
            this.lblUserAgent.Size = new System.Drawing.Size(63, 13);
            this.lblUserAgent.TabIndex = 54;
            this.lblUserAgent.Text = "User-Agent:";
            // 
            // txtFileExtensions
            // 
            this.txtFileExtensions.Enabled = false;
            this.txtFileExtensions.Location = new System.Drawing.Point(135, 77);
            this.txtFileExtensions.Name = "txtFileExtensions";
            this.txtFileExtensions.Size = new System.Drawing.Size(217, 20);
            this.txtFileExtensions.TabIndex = 4;
            // 
            // lblFileExtensions
            // 
            this.lblFileExtensions.AutoSize = true;
            this.lblFileExtensions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileExtensions.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFileExtensions.Location = new System.Drawing.Point(2, 77);
            this.lblFileExtensions.Name = "lblFileExtensions";
            this.lblFileExtensions.Size = new System.Drawing.Size(80, 13);
            this.lblFileExtensions.TabIndex = 53;
            this.lblFileExtensions.Text = "File Extensions:";
            // 
            // cobTO
            // 
            this.cobTO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobTO.Items.AddRange(new object[] {
            "10",
            "20",
            "30",
            "40",
            "50",
            "60",
            "70",
            "80",
            "90",
            "100",
            "110",
            "120"});
            this.cobTO.Location = new System.Drawing.Point(135, 13);
            this.cobTO.Name = "cobTO";
            this.cobTO.Size = new System.Drawing.Size(112, 21);
            this.cobTO.TabIndex = 2;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.panel2);
            this.ultraTabPageControl2.Controls.Add(this.groupBox2);
            this.ultraTabPageControl2.Controls.Add(this.btnHDefault);
            this.ultraTabPageControl2.Controls.Add(this.chkselectlogs);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(410, 265);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chkpdf);
            this.panel2.Controls.Add(this.btnremove);
            this.panel2.Controls.Add(this.cmbhistory);
            this.panel2.Controls.Add(this.lbldeletehistory);
            this.panel2.Controls.Add(this.lblfiletype);
            this.panel2.Controls.Add(this.chkhtml);
            this.panel2.Controls.Add(this.chkxml);
            this.panel2.Controls.Add(this.chktext);
            this.panel2.Controls.Add(this.txtbrowselogspath);
            this.panel2.Controls.Add(this.btnBrowse);
            this.panel2.Controls.Add(this.lblbrowse);
            this.panel2.Location = new System.Drawing.Point(11, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(384, 115);
            this.panel2.TabIndex = 24;
            this.panel2.TabStop = false;
            this.panel2.Text = "History Logs";
            // 
            // chkpdf
            // 
            this.chkpdf.AutoSize = true;
            this.chkpdf.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkpdf.Location = new System.Drawing.Point(316, 52);
            this.chkpdf.Name = "chkpdf";
            this.chkpdf.Size = new System.Drawing.Size(47, 17);
            this.chkpdf.TabIndex = 75;
            this.chkpdf.Text = "PDF";
            this.chkpdf.UseVisualStyleBackColor = true;
            // 
            // btnremove
            // 
            this.btnremove.Enabled = false;
            this.btnremove.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnremove.Location = new System.Drawing.Point(265, 81);
            this.btnremove.Name = "btnremove";
            this.btnremove.Size = new System.Drawing.Size(75, 23);
            this.btnremove.TabIndex = 78;
            this.btnremove.Text = "Remove";
            this.btnremove.UseVisualStyleBackColor = true;
            this.btnremove.Click += new System.EventHandler(this.btnremove_Click);
            // 
            // cmbhistory
            // 
            this.cmbhistory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbhistory.FormattingEnabled = true;
            this.cmbhistory.Items.AddRange(new object[] {
            "1 Week",
            "1 Month",
            "6 Month",
            "1 Year"});
            this.cmbhistory.Location = new System.Drawing.Point(143, 82);
            this.cmbhistory.Name = "cmbhistory";
            this.cmbhistory.Size = new System.Drawing.Size(110, 21);
            this.cmbhistory.TabIndex = 77;
            // 
            // lbldeletehistory
            // 
            this.lbldeletehistory.AutoSize = true;
            this.lbldeletehistory.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbldeletehistory.Location = new System.Drawing.Point(12, 86);
            this.lbldeletehistory.Name = "lbldeletehistory";
            this.lbldeletehistory.Size = new System.Drawing.Size(124, 13);
            this.lbldeletehistory.TabIndex = 82;
            this.lbldeletehistory.Text = "Delete history older than:";
            // 
            // lblfiletype
            // 
            this.lblfiletype.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblfiletype.Location = new System.Drawing.Point(12, 54);
            this.lblfiletype.Name = "lblfiletype";
            this.lblfiletype.Size = new System.Drawing.Size(79, 22);
            this.lblfiletype.TabIndex = 80;
            this.lblfiletype.Text = "File type:";
            // 
            // chkhtml
            // 
            this.chkhtml.AutoSize = true;
            this.chkhtml.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkhtml.Location = new System.Drawing.Point(254, 52);
            this.chkhtml.Name = "chkhtml";
            this.chkhtml.Size = new System.Drawing.Size(56, 17);
            this.chkhtml.TabIndex = 74;
            this.chkhtml.Text = "HTML";
            this.chkhtml.UseVisualStyleBackColor = true;
            // 
            // chkxml
            // 
            this.chkxml.AutoSize = true;
            this.chkxml.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkxml.Location = new System.Drawing.Point(200, 53);
            this.chkxml.Name = "chkxml";
            this.chkxml.Size = new System.Drawing.Size(48, 17);
            this.chkxml.TabIndex = 73;
            this.chkxml.Text = "XML";
            this.chkxml.UseVisualStyleBackColor = true;
            // 
            // chktext
            // 
            this.chktext.AutoSize = true;
            this.chktext.BackColor = System.Drawing.Color.White;
            this.chktext.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chktext.Location = new System.Drawing.Point(143, 53);
            this.chktext.Name = "chktext";
            this.chktext.Size = new System.Drawing.Size(54, 17);
            this.chktext.TabIndex = 72;
            this.chktext.Text = "TEXT";
            this.chktext.UseVisualStyleBackColor = false;
            // 
            // txtbrowselogspath
            // 
            this.txtbrowselogspath.BackColor = System.Drawing.Color.White;
            this.txtbrowselogspath.Location = new System.Drawing.Point(143, 22);
            this.txtbrowselogspath.Name = "txtbrowselogspath";
            this.txtbrowselogspath.ReadOnly = true;
            this.txtbrowselogspath.Size = new System.Drawing.Size(148, 20);
            this.txtbrowselogspath.TabIndex = 70;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Enabled = false;
            this.btnBrowse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBrowse.Location = new System.Drawing.Point(293, 20);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 71;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblbrowse
            // 
            this.lblbrowse.AutoSize = true;
            this.lblbrowse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblbrowse.Location = new System.Drawing.Point(13, 22);
            this.lblbrowse.Name = "lblbrowse";
            this.lblbrowse.Size = new System.Drawing.Size(53, 13);
            this.lblbrowse.TabIndex = 79;
            this.lblbrowse.Text = "Log Path:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbshow);
            this.groupBox2.Controls.Add(this.cmbactivity);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.lblhistory);
            this.groupBox2.Location = new System.Drawing.Point(11, 148);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(384, 80);
            this.groupBox2.TabIndex = 23;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Display on screen";
            // 
            // cmbshow
            // 
            this.cmbshow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbshow.FormattingEnabled = true;
            this.cmbshow.Items.AddRange(new object[] {
            "1000",
            "2000",
            "3000",
            "4000",
            "5000"});
            this.cmbshow.Location = new System.Drawing.Point(141, 19);
            this.cmbshow.Name = "cmbshow";
            this.cmbshow.Size = new System.Drawing.Size(110, 21);
            this.cmbshow.TabIndex = 83;
            // 
            // cmbactivity
            // 
            this.cmbactivity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbactivity.FormattingEnabled = true;
            this.cmbactivity.Items.AddRange(new object[] {
            "1000",
            "2000",
            "3000",
            "4000",
            "5000"});
            this.cmbactivity.Location = new System.Drawing.Point(140, 45);
            this.cmbactivity.Name = "cmbactivity";
            this.cmbactivity.Size = new System.Drawing.Size(110, 21);
            this.cmbactivity.TabIndex = 68;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(13, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 13);
            this.label4.TabIndex = 69;
            this.label4.Text = "Activity:";
            // 
            // lblhistory
            // 
            this.lblhistory.AutoSize = true;
            this.lblhistory.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblhistory.Location = new System.Drawing.Point(14, 24);
            this.lblhistory.Name = "lblhistory";
            this.lblhistory.Size = new System.Drawing.Size(42, 13);
            this.lblhistory.TabIndex = 81;
            this.lblhistory.Text = "History:";
            // 
            // btnHDefault
            // 
            this.btnHDefault.BackColor = System.Drawing.Color.Transparent;
            this.btnHDefault.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnHDefault.Location = new System.Drawing.Point(296, 234);
            this.btnHDefault.Name = "btnHDefault";
            this.btnHDefault.Size = new System.Drawing.Size(97, 26);
            this.btnHDefault.TabIndex = 21;
            this.btnHDefault.Text = "Restore Defaults";
            this.btnHDefault.UseVisualStyleBackColor = false;
            this.btnHDefault.Click += new System.EventHandler(this.btnHDefault_Click);
            // 
            // chkselectlogs
            // 
            this.chkselectlogs.AutoSize = true;
            this.chkselectlogs.BackColor = System.Drawing.Color.Transparent;
            this.chkselectlogs.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkselectlogs.Location = new System.Drawing.Point(15, 7);
            this.chkselectlogs.Name = "chkselectlogs";
            this.chkselectlogs.Size = new System.Drawing.Size(153, 17);
            this.chkselectlogs.TabIndex = 69;
            this.chkselectlogs.Text = "Enable to save the log files";
            this.chkselectlogs.UseVisualStyleBackColor = false;
            this.chkselectlogs.CheckedChanged += new System.EventHandler(this.chkselectlogs_CheckedChanged);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.panel3);
            this.ultraTabPageControl3.Controls.Add(this.lblmsg);
            this.ultraTabPageControl3.Controls.Add(this.chkenablemail);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(410, 265);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox1);
            this.panel3.Controls.Add(this.chkalerts);
            this.panel3.Controls.Add(this.lblmaximailid);
            this.panel3.Controls.Add(this.lbltomail);
            this.panel3.Controls.Add(this.btnEDefault);
            this.panel3.Controls.Add(this.txttomail);
            this.panel3.Location = new System.Drawing.Point(8, 59);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(399, 206);
            this.panel3.TabIndex = 54;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pnlconfigure);
            this.groupBox1.Controls.Add(this.lbleveryrun);
            this.groupBox1.Controls.Add(this.chkepdf);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Controls.Add(this.chkehtml);
            this.groupBox1.Controls.Add(this.chkexml);
            this.groupBox1.Controls.Add(this.chketext);
            this.groupBox1.Controls.Add(this.lblattachfiles);
            this.groupBox1.Location = new System.Drawing.Point(9, 54);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(379, 118);
            this.groupBox1.TabIndex = 72;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Send reports to my email";
            // 
            // pnlconfigure
            // 
            this.pnlconfigure.Controls.Add(this.cmbtime);
            this.pnlconfigure.Controls.Add(this.rbtdaily);
            this.pnlconfigure.Controls.Add(this.txttime);
            this.pnlconfigure.Controls.Add(this.rbtevery);
            this.pnlconfigure.Controls.Add(this.lblhour);
            this.pnlconfigure.Location = new System.Drawing.Point(106, 46);
            this.pnlconfigure.Name = "pnlconfigure";
            this.pnlconfigure.Size = new System.Drawing.Size(258, 35);
            this.pnlconfigure.TabIndex = 75;
            this.pnlconfigure.TabStop = false;
            // 
            // cmbtime
            // 
            this.cmbtime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbtime.FormattingEnabled = true;
            this.cmbtime.Items.AddRange(new object[] {
            "01 AM",
            "02 AM",
            "03 AM",
            "04 AM",
            "05 AM",
            "06 AM",
            "07 AM",
            "08 AM",
            "09 AM",
            "10 AM",
            "11 AM",
            "12 AM",
            "01 PM",
            "02 PM",
            "03 PM",
            "04 PM",
            "05 PM",
            "06 PM",
            "07 PM",
            "08 PM",
            "09 PM",
            "10 PM",
            "11 PM",
            "12 PM"});
            this.cmbtime.Location = new System.Drawing.Point(178, 9);
            this.cmbtime.Name = "cmbtime";
            this.cmbtime.Size = new System.Drawing.Size(69, 21);
            this.cmbtime.TabIndex = 30;
            // 
            // rbtdaily
            // 
            this.rbtdaily.AutoSize = true;
            this.rbtdaily.Location = new System.Drawing.Point(132, 11);
            this.rbtdaily.Name = "rbtdaily";
            this.rbtdaily.Size = new System.Drawing.Size(48, 17);
            this.rbtdaily.TabIndex = 29;
            this.rbtdaily.TabStop = true;
            this.rbtdaily.Text = "Daily";
            this.rbtdaily.UseVisualStyleBackColor = true;
            this.rbtdaily.Click += new System.EventHandler(this.rbtdaily_Click);
            // 
            // txttime
            // 
            this.txttime.Location = new System.Drawing.Point(67, 10);
            this.txttime.Name = "txttime";
            this.txttime.Size = new System.Drawing.Size(27, 20);
            this.txttime.TabIndex = 28;
            this.txttime.TextChanged += new System.EventHandler(this.txttime_TextChanged);
            this.txttime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txttime_KeyPress);
            // 
            // rbtevery
            // 
            this.rbtevery.AutoSize = true;
            this.rbtevery.Location = new System.Drawing.Point(15, 11);
            this.rbtevery.Name = "rbtevery";
            this.rbtevery.Size = new System.Drawing.Size(52, 17);
            this.rbtevery.TabIndex = 27;
            this.rbtevery.TabStop = true;
            this.rbtevery.Text = "Every";
            this.rbtevery.UseVisualStyleBackColor = true;
            this.rbtevery.CheckedChanged += new System.EventHandler(this.rbtevery_CheckedChanged);
            // 
            // lblhour
            // 
            this.lblhour.AutoSize = true;
            this.lblhour.Location = new System.Drawing.Point(97, 13);
            this.lblhour.Name = "lblhour";
            this.lblhour.Size = new System.Drawing.Size(28, 13);
            this.lblhour.TabIndex = 2;
            this.lblhour.Text = "hour";
            // 
            // lbleveryrun
            // 
            this.lbleveryrun.AutoSize = true;
            this.lbleveryrun.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbleveryrun.Location = new System.Drawing.Point(105, 25);
            this.lbleveryrun.Name = "lbleveryrun";
            this.lbleveryrun.Size = new System.Drawing.Size(0, 13);
            this.lbleveryrun.TabIndex = 74;
            // 
            // chkepdf
            // 
            this.chkepdf.AutoSize = true;
            this.chkepdf.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkepdf.Location = new System.Drawing.Point(315, 95);
            this.chkepdf.Name = "chkepdf";
            this.chkepdf.Size = new System.Drawing.Size(47, 17);
            this.chkepdf.TabIndex = 34;
            this.chkepdf.Text = "PDF";
            this.chkepdf.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(8, 58);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(70, 17);
            this.radioButton2.TabIndex = 26;
            this.radioButton2.Text = "Configure";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(7, 22);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(69, 17);
            this.radioButton1.TabIndex = 25;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "For every";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // chkehtml
            // 
            this.chkehtml.AutoSize = true;
            this.chkehtml.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkehtml.Location = new System.Drawing.Point(243, 95);
            this.chkehtml.Name = "chkehtml";
            this.chkehtml.Size = new System.Drawing.Size(56, 17);
            this.chkehtml.TabIndex = 33;
            this.chkehtml.Text = "HTML";
            this.chkehtml.UseVisualStyleBackColor = true;
            // 
            // chkexml
            // 
            this.chkexml.AutoSize = true;
            this.chkexml.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkexml.Location = new System.Drawing.Point(177, 95);
            this.chkexml.Name = "chkexml";
            this.chkexml.Size = new System.Drawing.Size(48, 17);
            this.chkexml.TabIndex = 32;
            this.chkexml.Text = "XML";
            this.chkexml.UseVisualStyleBackColor = true;
            // 
            // chketext
            // 
            this.chketext.AutoSize = true;
            this.chketext.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chketext.Location = new System.Drawing.Point(108, 95);
            this.chketext.Name = "chketext";
            this.chketext.Size = new System.Drawing.Size(54, 17);
            this.chketext.TabIndex = 31;
            this.chketext.Text = "TEXT";
            this.chketext.UseVisualStyleBackColor = true;
            // 
            // lblattachfiles
            // 
            this.lblattachfiles.AutoSize = true;
            this.lblattachfiles.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblattachfiles.Location = new System.Drawing.Point(7, 94);
            this.lblattachfiles.Name = "lblattachfiles";
            this.lblattachfiles.Size = new System.Drawing.Size(92, 13);
            this.lblattachfiles.TabIndex = 66;
            this.lblattachfiles.Text = "Attach File Types:";
            // 
            // chkalerts
            // 
            this.chkalerts.AutoSize = true;
            this.chkalerts.BackColor = System.Drawing.Color.Transparent;
            this.chkalerts.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkalerts.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkalerts.Location = new System.Drawing.Point(10, 178);
            this.chkalerts.Name = "chkalerts";
            this.chkalerts.Size = new System.Drawing.Size(159, 17);
            this.chkalerts.TabIndex = 35;
            this.chkalerts.Text = "Send immediate email alerts ";
            this.chkalerts.UseVisualStyleBackColor = false;
            this.chkalerts.CheckedChanged += new System.EventHandler(this.chkalerts_CheckedChanged);
            // 
            // lblmaximailid
            // 
            this.lblmaximailid.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblmaximailid.Location = new System.Drawing.Point(101, 29);
            this.lblmaximailid.Name = "lblmaximailid";
            this.lblmaximailid.Size = new System.Drawing.Size(267, 22);
            this.lblmaximailid.TabIndex = 70;
            this.lblmaximailid.Text = "(Maximum of 5 email alias seperated by \",\")";
            // 
            // lbltomail
            // 
            this.lbltomail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbltomail.Location = new System.Drawing.Point(8, 9);
            this.lbltomail.Name = "lbltomail";
            this.lbltomail.Size = new System.Drawing.Size(79, 22);
            this.lbltomail.TabIndex = 68;
            this.lbltomail.Text = "To MailId:";
            // 
            // btnEDefault
            // 
            this.btnEDefault.BackColor = System.Drawing.Color.Transparent;
            this.btnEDefault.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnEDefault.Location = new System.Drawing.Point(288, 175);
            this.btnEDefault.Name = "btnEDefault";
            this.btnEDefault.Size = new System.Drawing.Size(97, 26);
            this.btnEDefault.TabIndex = 36;
            this.btnEDefault.Text = "Restore Defaults";
            this.btnEDefault.UseVisualStyleBackColor = false;
            this.btnEDefault.Click += new System.EventHandler(this.btnEDefault_Click);
            // 
            // txttomail
            // 
            this.txttomail.Location = new System.Drawing.Point(102, 6);
            this.txttomail.Name = "txttomail";
            this.txttomail.Size = new System.Drawing.Size(255, 20);
            this.txttomail.TabIndex = 24;
            // 
            // lblmsg
            // 
            this.lblmsg.AutoSize = true;
            this.lblmsg.BackColor = System.Drawing.Color.Transparent;
            this.lblmsg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblmsg.Location = new System.Drawing.Point(14, 13);
            this.lblmsg.Name = "lblmsg";
            this.lblmsg.Size = new System.Drawing.Size(331, 13);
            this.lblmsg.TabIndex = 53;
            this.lblmsg.Text = "Please enter your email settings for getting regular reports to your mail";
            // 
            // chkenablemail
            // 
            this.chkenablemail.AutoSize = true;
            this.chkenablemail.BackColor = System.Drawing.Color.Transparent;
            this.chkenablemail.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkenablemail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkenablemail.Location = new System.Drawing.Point(14, 36);
            this.chkenablemail.Name = "chkenablemail";
            this.chkenablemail.Size = new System.Drawing.Size(186, 17);
            this.chkenablemail.TabIndex = 23;
            this.chkenablemail.Text = "Enable to get reports to your email";
            this.chkenablemail.UseVisualStyleBackColor = false;
            this.chkenablemail.CheckedChanged += new System.EventHandler(this.chkenablemail_CheckedChanged);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.panel4);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(410, 265);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblLoading);
            this.panel4.Controls.Add(this.btntest);
            this.panel4.Controls.Add(this.lblconfiguremail);
            this.panel4.Controls.Add(this.lblat);
            this.panel4.Controls.Add(this.cmbServer);
            this.panel4.Controls.Add(this.lblemail);
            this.panel4.Controls.Add(this.txtemail);
            this.panel4.Controls.Add(this.lblServer);
            this.panel4.Controls.Add(this.txtpassword);
            this.panel4.Location = new System.Drawing.Point(13, 23);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(381, 210);
            this.panel4.TabIndex = 0;
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.BackColor = System.Drawing.Color.White;
            this.lblLoading.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblLoading.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblLoading.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLoading.Location = new System.Drawing.Point(53, 174);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(178, 17);
            this.lblLoading.TabIndex = 84;
            this.lblLoading.Text = "Verifying Please Wait...";
            this.lblLoading.Visible = false;
            // 
            // btntest
            // 
            this.btntest.Location = new System.Drawing.Point(244, 173);
            this.btntest.Name = "btntest";
            this.btntest.Size = new System.Drawing.Size(121, 23);
            this.btntest.TabIndex = 41;
            this.btntest.Text = "Verify Account";
            this.btntest.UseVisualStyleBackColor = true;
            this.btntest.Click += new System.EventHandler(this.btntest_Click);
            // 
            // lblconfiguremail
            // 
            this.lblconfiguremail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblconfiguremail.Location = new System.Drawing.Point(17, 54);
            this.lblconfiguremail.Name = "lblconfiguremail";
            this.lblconfiguremail.Size = new System.Drawing.Size(176, 22);
            this.lblconfiguremail.TabIndex = 83;
            this.lblconfiguremail.Text = "Configure Mail Account:";
            // 
            // lblat
            // 
            this.lblat.AutoSize = true;
            this.lblat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblat.Location = new System.Drawing.Point(261, 89);
            this.lblat.Name = "lblat";
            this.lblat.Size = new System.Drawing.Size(18, 13);
            this.lblat.TabIndex = 82;
            this.lblat.Text = "@";
            // 
            // cmbServer
            // 
            this.cmbServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbServer.Location = new System.Drawing.Point(281, 87);
            this.cmbServer.Name = "cmbServer";
            this.cmbServer.Size = new System.Drawing.Size(84, 21);
            this.cmbServer.TabIndex = 39;
            // 
            // lblemail
            // 
            this.lblemail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblemail.Location = new System.Drawing.Point(17, 90);
            this.lblemail.Name = "lblemail";
            this.lblemail.Size = new System.Drawing.Size(79, 22);
            this.lblemail.TabIndex = 80;
            this.lblemail.Text = "User Id:";
            // 
            // txtemail
            // 
            this.txtemail.Location = new System.Drawing.Point(111, 87);
            this.txtemail.Name = "txtemail";
            this.txtemail.Size = new System.Drawing.Size(148, 20);
            this.txtemail.TabIndex = 38;
            this.txtemail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtemail_KeyPress);
            // 
            // lblServer
            // 
            this.lblServer.AutoSize = true;
            this.lblServer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblServer.Location = new System.Drawing.Point(16, 130);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(56, 13);
            this.lblServer.TabIndex = 81;
            this.lblServer.Text = "Password:";
            // 
            // txtpassword
            // 
            this.txtpassword.Location = new System.Drawing.Point(110, 127);
            this.txtpassword.Name = "txtpassword";
            this.txtpassword.PasswordChar = '*';
            this.txtpassword.Size = new System.Drawing.Size(255, 20);
            this.txtpassword.TabIndex = 40;
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.panel5);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(410, 265);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label3);
            this.panel5.Controls.Add(this.txtmpassword);
            this.panel5.Controls.Add(this.label1);
            this.panel5.Controls.Add(this.chkenableauth);
            this.panel5.Controls.Add(this.label2);
            this.panel5.Location = new System.Drawing.Point(15, 27);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(381, 210);
            this.panel5.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(139, 142);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(208, 13);
            this.label3.TabIndex = 87;
            this.label3.Text = "(Used to encrpt/decrypt stored passwords)";
            // 
            // txtmpassword
            // 
            this.txtmpassword.Location = new System.Drawing.Point(140, 109);
            this.txtmpassword.Name = "txtmpassword";
            this.txtmpassword.PasswordChar = '*';
            this.txtmpassword.Size = new System.Drawing.Size(166, 20);
            this.txtmpassword.TabIndex = 86;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 113);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 13);
            this.label1.TabIndex = 85;
            this.label1.Text = "Enter Master password:";
            // 
            // chkenableauth
            // 
            this.chkenableauth.AutoSize = true;
            this.chkenableauth.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkenableauth.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkenableauth.Location = new System.Drawing.Point(20, 78);
            this.chkenableauth.Name = "chkenableauth";
            this.chkenableauth.Size = new System.Drawing.Size(173, 17);
            this.chkenableauth.TabIndex = 84;
            this.chkenableauth.Text = "Enable/Disable Authentication ";
            this.chkenableauth.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(17, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(134, 22);
            this.label2.TabIndex = 83;
            this.label2.Text = "Security Settings:";
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.lbtconfolder);
            this.ultraTabPageControl7.Controls.Add(this.lbtlogfolder);
            this.ultraTabPageControl7.Controls.Add(this.pictureBox2);
            this.ultraTabPageControl7.Controls.Add(this.pictureBox1);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(410, 265);
            // 
            // lbtconfolder
            // 
            this.lbtconfolder.AutoSize = true;
            this.lbtconfolder.LinkArea = new System.Windows.Forms.LinkArea(50, 14);
            this.lbtconfolder.Location = new System.Drawing.Point(78, 73);
            this.lbtconfolder.Name = "lbtconfolder";
            this.lbtconfolder.Size = new System.Drawing.Size(316, 17);
            this.lbtconfolder.TabIndex = 9;
            this.lbtconfolder.TabStop = true;
            this.lbtconfolder.Text = "URL Checker stores all configuration and settings in this folder";
            this.lbtconfolder.UseCompatibleTextRendering = true;
            this.lbtconfolder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbtconfolder_LinkClicked_1);
            // 
            // lbtlogfolder
            // 
            this.lbtlogfolder.AutoSize = true;
            this.lbtlogfolder.LinkArea = new System.Windows.Forms.LinkArea(43, 14);
            this.lbtlogfolder.Location = new System.Drawing.Point(75, 157);
            this.lbtlogfolder.Name = "lbtlogfolder";
            this.lbtlogfolder.Size = new System.Drawing.Size(277, 17);
            this.lbtlogfolder.TabIndex = 3;
            this.lbtlogfolder.TabStop = true;
            this.lbtlogfolder.Text = "URL Checker stores all logs and activities in this folder";
            this.lbtlogfolder.UseCompatibleTextRendering = true;
            this.lbtlogfolder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbtlogfolder_LinkClicked);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(9, 136);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(50, 50);
            this.pictureBox2.TabIndex = 5;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(9, 50);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(50, 50);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.panel6);
            this.ultraTabPageControl6.Controls.Add(this.checkBox1);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(410, 265);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.textBox4);
            this.panel6.Controls.Add(this.lblreceiver);
            this.panel6.Controls.Add(this.textBox3);
            this.panel6.Controls.Add(this.lblsender);
            this.panel6.Controls.Add(this.textBox2);
            this.panel6.Controls.Add(this.lblpass);
            this.panel6.Controls.Add(this.textBox1);
            this.panel6.Controls.Add(this.lbluserid);
            this.panel6.Location = new System.Drawing.Point(15, 55);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(371, 184);
            this.panel6.TabIndex = 25;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(129, 140);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(148, 20);
            this.textBox4.TabIndex = 7;
            // 
            // lblreceiver
            // 
            this.lblreceiver.AutoSize = true;
            this.lblreceiver.Location = new System.Drawing.Point(26, 143);
            this.lblreceiver.Name = "lblreceiver";
            this.lblreceiver.Size = new System.Drawing.Size(90, 13);
            this.lblreceiver.TabIndex = 6;
            this.lblreceiver.Text = "Receiver Number";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(129, 103);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(148, 20);
            this.textBox3.TabIndex = 5;
            // 
            // lblsender
            // 
            this.lblsender.AutoSize = true;
            this.lblsender.Location = new System.Drawing.Point(26, 106);
            this.lblsender.Name = "lblsender";
            this.lblsender.Size = new System.Drawing.Size(72, 13);
            this.lblsender.TabIndex = 4;
            this.lblsender.Text = "Send Number";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(129, 66);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(148, 20);
            this.textBox2.TabIndex = 3;
            // 
            // lblpass
            // 
            this.lblpass.AutoSize = true;
            this.lblpass.Location = new System.Drawing.Point(26, 69);
            this.lblpass.Name = "lblpass";
            this.lblpass.Size = new System.Drawing.Size(56, 13);
            this.lblpass.TabIndex = 2;
            this.lblpass.Text = "Password:";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(129, 27);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(148, 20);
            this.textBox1.TabIndex = 1;
            // 
            // lbluserid
            // 
            this.lbluserid.AutoSize = true;
            this.lbluserid.Location = new System.Drawing.Point(26, 30);
            this.lbluserid.Name = "lbluserid";
            this.lbluserid.Size = new System.Drawing.Size(47, 13);
            this.lbluserid.TabIndex = 0;
            this.lbluserid.Text = "User Id: ";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.BackColor = System.Drawing.Color.Transparent;
            this.checkBox1.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox1.Location = new System.Drawing.Point(15, 32);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(114, 17);
            this.checkBox1.TabIndex = 24;
            this.checkBox1.Text = "Enable SMS Alerts";
            this.checkBox1.UseVisualStyleBackColor = false;
            // 
            // ultraTabControl2
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraTabControl2.Appearance = appearance1;
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ultraTabControl2.ClientAreaAppearance = appearance2;
            this.ultraTabControl2.Controls.Add(this.ultraTabSharedControlsPage2);
            this.ultraTabControl2.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl2.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl2.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl2.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabControl2.Controls.Add(this.ultraTabPageControl5);
            this.ultraTabControl2.Controls.Add(this.ultraTabPageControl6);
            this.ultraTabControl2.Controls.Add(this.ultraTabPageControl7);
            this.ultraTabControl2.Location = new System.Drawing.Point(6, 10);
            this.ultraTabControl2.Name = "ultraTabControl2";
            this.ultraTabControl2.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.ultraTabControl2.Size = new System.Drawing.Size(414, 291);
            this.ultraTabControl2.TabIndex = 37;
            appearance3.BackColor = System.Drawing.Color.Transparent;
            ultraTab1.Appearance = appearance3;
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            ultraTab1.ClientAreaAppearance = appearance4;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "General";
            appearance5.BackColor = System.Drawing.Color.Transparent;
            ultraTab2.Appearance = appearance5;
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance6.ImageBackground")));
            ultraTab2.ClientAreaAppearance = appearance6;
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "History";
            appearance7.BackColor = System.Drawing.Color.Transparent;
            ultraTab3.Appearance = appearance7;
            appearance8.BackColor = System.Drawing.Color.Transparent;
            appearance8.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance8.ImageBackground")));
            ultraTab3.ClientAreaAppearance = appearance8;
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Email Reports";
            appearance9.BackColor = System.Drawing.Color.Transparent;
            ultraTab4.Appearance = appearance9;
            appearance10.BackColor = System.Drawing.Color.Transparent;
            appearance10.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance10.ImageBackground")));
            ultraTab4.ClientAreaAppearance = appearance10;
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "Mail Account";
            ultraTab5.TabPage = this.ultraTabPageControl5;
            ultraTab5.Text = "Security";
            ultraTab6.TabPage = this.ultraTabPageControl7;
            ultraTab6.Text = "Backup";
            ultraTab7.TabPage = this.ultraTabPageControl6;
            ultraTab7.Text = "SMS";
            this.ultraTabControl2.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7});
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(410, 265);
            // 
            // btnemailOk
            // 
            this.btnemailOk.BackColor = System.Drawing.Color.Transparent;
            this.btnemailOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnemailOk.Location = new System.Drawing.Point(249, 311);
            this.btnemailOk.Name = "btnemailOk";
            this.btnemailOk.Size = new System.Drawing.Size(80, 26);
            this.btnemailOk.TabIndex = 52;
            this.btnemailOk.Text = "OK";
            this.btnemailOk.UseVisualStyleBackColor = true;
            this.btnemailOk.Click += new System.EventHandler(this.btnemailOk_Click_1);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button2.Location = new System.Drawing.Point(342, 311);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 26);
            this.button2.TabIndex = 53;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // Email
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(426, 342);
            this.Controls.Add(this.btnemailOk);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.ultraTabControl2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Email";
            this.ShowInTaskbar = false;
            this.Text = "URL Checker Settings";
            this.Load += new System.EventHandler(this.Email_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Email_FormClosing);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlconfigure.ResumeLayout(false);
            this.pnlconfigure.PerformLayout();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ultraTabPageControl7.ResumeLayout(false);
            this.ultraTabPageControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            this.ultraTabPageControl6.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl2)).EndInit();
            this.ultraTabControl2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
