using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace UrlChecker
{  
    [ComVisible(false)]
    public class RegisterProduct : System.Windows.Forms.Form
    {
        /// <summary>
        /// Keeps the message of the last exception caught by the load or register handlers; the
        /// user sees fixed texts instead.
        /// </summary>
        private string strError;
        #region Declarations

        /// <summary>
        /// Win32 wininet call that returns true when the system reports an internet connection; the
        /// reserved argument is passed as zero.
        /// </summary>
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);
        /// <summary>
        /// One registration record per dialog: filled on load, then updated by register and
        /// unregister.
        /// </summary>
        RegistryDetails oRegisterDetails = new RegistryDetails();
        private System.ComponentModel.Container components = null;
        internal System.Windows.Forms.PictureBox PBLogo;
        internal System.Windows.Forms.Label lblPname;
        internal System.Windows.Forms.Label lblBuildNO;
        internal System.Windows.Forms.Label lblCopyright;
        internal System.Windows.Forms.LinkLabel LlblURL;
        internal System.Windows.Forms.LinkLabel llblSupport;
        internal System.Windows.Forms.Label lblRegister;
        internal System.Windows.Forms.Label lblUN;
        internal System.Windows.Forms.Label lblKey;
        internal System.Windows.Forms.TextBox txtUN;
        internal System.Windows.Forms.TextBox txtKey;
        internal System.Windows.Forms.Label lblNote;
        internal System.Windows.Forms.Button btnClose;
        internal System.Windows.Forms.Button btnRegister;
        internal System.Windows.Forms.Button btnURegister;
        #endregion
        public RegisterProduct()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UrlChecker.RegisterProduct));
            this.PBLogo = new System.Windows.Forms.PictureBox();
            this.lblPname = new System.Windows.Forms.Label();
            this.lblBuildNO = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.LlblURL = new System.Windows.Forms.LinkLabel();
            this.llblSupport = new System.Windows.Forms.LinkLabel();
            this.lblRegister = new System.Windows.Forms.Label();
            this.lblUN = new System.Windows.Forms.Label();
            this.lblKey = new System.Windows.Forms.Label();
            this.txtUN = new System.Windows.Forms.TextBox();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnRegister = new System.Windows.Forms.Button();
            this.btnURegister = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PBLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // PBLogo
            // 
            this.PBLogo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.PBLogo, "PBLogo");
            this.PBLogo.Name = "PBLogo";
            this.PBLogo.TabStop = false;
            // 
            // lblPname
            // 
            this.lblPname.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblPname, "lblPname");
            this.lblPname.Name = "lblPname";
            // 
            // lblBuildNO
            // 
            this.lblBuildNO.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblBuildNO, "lblBuildNO");
            this.lblBuildNO.Name = "lblBuildNO";
            // 
            // lblCopyright
            // 
            this.lblCopyright.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblCopyright, "lblCopyright");
            this.lblCopyright.Name = "lblCopyright";
            // 
            // LlblURL
            // 
            this.LlblURL.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.LlblURL, "LlblURL");
            this.LlblURL.Name = "LlblURL";
            this.LlblURL.TabStop = true;
            this.LlblURL.VisitedLinkColor = System.Drawing.Color.Blue;
            // 
            // llblSupport
            // 
            this.llblSupport.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.llblSupport, "llblSupport");
            this.llblSupport.Name = "llblSupport";
            this.llblSupport.TabStop = true;
            this.llblSupport.VisitedLinkColor = System.Drawing.Color.Blue;
            // 
            // lblRegister
            // 
            this.lblRegister.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblRegister, "lblRegister");
            this.lblRegister.Name = "lblRegister";
            // 
            // lblUN
            // 
            this.lblUN.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblUN, "lblUN");
            this.lblUN.Name = "lblUN";
            // 
            // lblKey
            // 
            this.lblKey.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblKey, "lblKey");
            this.lblKey.Name = "lblKey";
            // 
            // txtUN
            // 
            resources.ApplyResources(this.txtUN, "txtUN");
            this.txtUN.Name = "txtUN";
            // 
            // txtKey
            // 
            resources.ApplyResources(this.txtKey, "txtKey");
            this.txtKey.Name = "txtKey";
            // 
            // lblNote
            // 
            this.lblNote.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblNote, "lblNote");
            this.lblNote.Name = "lblNote";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnRegister
            // 
            this.btnRegister.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnRegister, "btnRegister");
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnURegister
            // 
            this.btnURegister.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnURegister, "btnURegister");
            this.btnURegister.Name = "btnURegister";
            this.btnURegister.UseVisualStyleBackColor = true;
            this.btnURegister.Click += new System.EventHandler(this.btnURegister_Click);
            // 
            // RegisterProduct
            // 
            this.AcceptButton = this.btnRegister;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.btnURegister);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.txtUN);
            this.Controls.Add(this.lblKey);
            this.Controls.Add(this.lblUN);
            this.Controls.Add(this.lblRegister);
            this.Controls.Add(this.llblSupport);
            this.Controls.Add(this.LlblURL);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.lblBuildNO);
            this.Controls.Add(this.lblPname);
            this.Controls.Add(this.PBLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegisterProduct";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.Register_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PBLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void Register_Load(object sender, System.EventArgs e)
        {
            #region Load Texts
            /*
             Description: Loads texts from resource file and save to label
             */
            ResourceManager RM = new ResourceManager(this.GetType());
            Assembly MyAssembly = Assembly.GetExecutingAssembly();
            AssemblyCopyrightAttribute copyrightAttribute = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(MyAssembly, typeof(AssemblyCopyrightAttribute));
            
           
                lblPname.Text = "Welmetix.com URL Checker";
                lblBuildNO.Text = RM.GetString("VersionText") + Application.ProductVersion.ToString();
                lblCopyright.Text = copyrightAttribute.Copyright.ToString();

                #endregion
                try
                {
                    //Retrieve registration details

                    oRegisterDetails.GetUserDetails();
                    // GetUserDetails must run before these reads. A null UserKey or UserName makes
                    // ToString throw NullReferenceException, and the catch below turns that into
                    // the same entry state as an unregistered product.
                    string strKey = oRegisterDetails.UserKey.ToString();
                    string strUserName = oRegisterDetails.UserName.ToString();
                    //if the key or username is not empty then activate the product
                    if (strKey != "" || strUserName != "")
                    {
                        // Either value being non-empty is enough: a stored key with an empty name
                        // still shows as registered and locks both boxes.
                        txtKey.Text = strKey;
                        txtUN.Text = strUserName;
                        txtUN.Enabled = false;
                        txtKey.Enabled = false;
                        btnRegister.Enabled = false;
                        btnURegister.Enabled = true;
                    }
                    else
                    {

                        // Entry state. btnRegister is left as the designer made it, which is
                        // enabled.
                        txtUN.Enabled = true;
                        txtUN.Focus();
                        txtKey.Enabled = true;
                        btnURegister.Enabled = false;
                    }
                }
                catch (NullReferenceException e1)
                {
                    strError = e1.Message.ToString();
                    txtUN.Enabled = true;
                    txtUN.Focus();
                    txtKey.Enabled = true;
                    btnURegister.Enabled = false;
                }
                finally
                {
                    #region Dispose
                    // Only the local reference is cleared.
                    if (RM != null)
                    {
                        RM = null;
                    }
                    #endregion
                }
        }

        /// <summary>
        /// Steps run in order, and each failure stops there with a message: both boxes filled, key
        /// accepted by ToolGate, connection present, then the web service call. Only a yes reply
        /// stores anything.
        /// </summary>
        private void btnRegister_Click(object sender, System.EventArgs e)
        {  
                #region Register Product
                /*
                Description: Register the product
                */
            string strKey;
            ToolGate tGate;
            ResourceManager RM = new ResourceManager(this.GetType());

            if (checkkeyandun() == false)
            {
                MessageBox.Show("Please Enter UserName & Key", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            tGate = new ToolGate();
            // The name goes to ToolGate and the service untrimmed, while the stored copy is
            // trimmed. A name typed with trailing spaces is therefore checked and sent with them
            // but saved without them.
            tGate.UserName = txtUN.Text;
            
                try
                {
                    strKey = txtKey.Text.Trim().ToString();
                    if (tGate.IsValid(strKey))
                    {
                        if (IsConnectedToInternet())
                        {
                            try
                            {
                                String strHostName = System.Net.Dns.GetHostName();
                                System.Net.IPHostEntry ipEntry = System.Net.Dns.GetHostEntry(strHostName);
                                System.Net.IPAddress[] addrList = ipEntry.AddressList;
                                // The last entry of the host's address list is sent, and which
                                // address family that is depends on the resolver's order. An empty
                                // list throws here and ends in the catch below.
                                string strIP = addrList[addrList.Length - 1].ToString();
                                UrlChecker.ValidateWeb.Register objValidate = new UrlChecker.ValidateWeb.Register();
                                string strValidate = objValidate.Registeration(txtUN.Text, strKey, strIP);
                                string[] delimitstr = { "***" };
                                // The reply is split on *** with empty pieces dropped, so
                                // Yes***Thanks gives Yes and Thanks. The first piece decides,
                                // compared case-insensitively by lowering it, and the second is
                                // shown either way. A reply with no second piece throws
                                // IndexOutOfRangeException inside this block, so the generic catch
                                // below reports it as a connection failure.
                                string[] strValidarr = strValidate.Split(delimitstr, StringSplitOptions.RemoveEmptyEntries);
                                if (strValidarr[0].ToLower().ToString() == "yes")
                                {
                                    oRegisterDetails.UserKey = strKey;
                                    oRegisterDetails.UserName = txtUN.Text.Trim().ToString();
                                    // Details are written only after the service says yes, and the
                                    // controls switch to the registered state afterwards.
                                    oRegisterDetails.RegisterProduct();
                                    txtUN.Enabled = false;
                                    txtKey.Enabled = false;
                                    btnRegister.Enabled = false;
                                    btnURegister.Enabled = true;
                                    EUrlChecker.WriteToActivityConsole("Registered Successfully", "URL Checker has been Registered Successfully");
                                    MessageBox.Show(strValidarr[1].ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    EUrlChecker.WriteToActivityConsole("Registration Failed", "URL Checker Registeration failed");
                                    MessageBox.Show(strValidarr[1].ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                            catch (Exception )
                            {
                                // Any exception from the address lookup, the service call, parsing
                                // the reply or storing the details ends here. The user sees a
                                // connection message whatever the cause.
                                EUrlChecker.WriteToActivityConsole("Registration Failed", "Unable to connect Welmetix.com,please try again later or contact support@welmetix.com");
                                MessageBox.Show("Sorry, we are unable to connect Welmetix.com, please try again later or contact support@welmetix.com", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }//IsConnectedToInternet
                        else
                        {
                            EUrlChecker.WriteToActivityConsole("Registration Failed","Please check the internet connection");
                            MessageBox.Show("Sorry, to register URLChecker 3.0, please connect to Internet and try again", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        // ToolGate rejected the key locally, so no connection is attempted.
                        EUrlChecker.WriteToActivityConsole("Registration Failed", "URL Checker Registeration failed");
                        MessageBox.Show("Registration Failed", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    #endregion
                }
                catch (FormatException e1)
                {
                    // These two catches see only exceptions raised outside the inner try, that is
                    // from the trim, ToolGate or the connection check. Other exception types leave
                    // the handler uncaught.
                    strError = e1.Message.ToString();
                    MessageBox.Show("Registration Failed", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (IndexOutOfRangeException e1)
                {
                    strError = e1.Message.ToString();
                    MessageBox.Show("Registration Failed", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                finally
                {
                    #region Dispose
                    // Only local references are cleared; nothing is disposed.
                    if (tGate != null)
                    {
                        tGate = null;
                    }
                    if (RM != null)
                    {
                        RM = null;
                    }
                    #endregion
                }
        }

        /// <summary>
        /// Runs only after the user answers OK. The service is told first and the local record is
        /// removed second.
        /// </summary>
        private void btnURegister_Click(object sender, System.EventArgs e)
        {

                if (MessageBox.Show("Are you sure want to UnRegister?", "UnRegister URL Checker", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.OK)
                {
                    #region UnRegister Product
                    /*
                    Description: UnRegister the product
                    */
                    ResourceManager RM = new ResourceManager(this.GetType());
                    
                        try
                        {
                            if (IsConnectedToInternet())
                            {
                                String strHostName = System.Net.Dns.GetHostName();
                                System.Net.IPHostEntry ipEntry = System.Net.Dns.GetHostEntry(strHostName);
                                System.Net.IPAddress[] addrList = ipEntry.AddressList;
                                string strIP = addrList[addrList.Length - 1].ToString();
                                UrlChecker.ValidateWeb.Register objValidate = new UrlChecker.ValidateWeb.Register();
                                // Nothing returned by the service call is inspected; only an
                                // exception keeps the local removal from running.
                                objValidate.UnRegister(txtUN.Text, txtKey.Text.Trim().ToString(), strIP);
                                // If the local removal reports false, no message is shown and the
                                // form stays in its registered state.
                                if (oRegisterDetails.UnRegisterProduct())
                                {
                                    txtUN.Enabled = true;
                                    txtKey.Enabled = true;
                                    // Both boxes are reset from the Empty resource string rather
                                    // than a literal.
                                    txtUN.Text = RM.GetString("Empty");
                                    txtKey.Text = RM.GetString("Empty");
                                    btnRegister.Enabled = true;
                                    btnURegister.Enabled = false;
                                    EUrlChecker.WriteToActivityConsole("UnRegistered Successfully", "URL Checker has been UnRegistered Successfully");
                                    MessageBox.Show("Unregistered", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    if (RM != null)
                                    {
                                        RM = null;
                                    }
                                }
                            }
                            else
                            {
                                EUrlChecker.WriteToActivityConsole("UnRegister Failed", "Please check the internet connection");
                                MessageBox.Show("Sorry, to unregister URLChecker 3.0, please connect to Internet and try again", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        catch (Exception)
                        {
                            EUrlChecker.WriteToActivityConsole("UnRegister Failed", "Unable to connect Welmetix.com,please try again later or contact support@welmetix.com");
                            MessageBox.Show("Sorry, we are unable to connect Welmetix.com, please try again later or contact support@welmetix.com", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        #endregion
                    }
                }

        /// <summary>
        /// Text is trimmed before the test, so a box holding only spaces counts as empty and
        /// Register stops with a prompt.
        /// </summary>
        private bool checkkeyandun()
        {
            if (txtUN.Text.Trim().ToString() == "" || txtKey.Text.Trim().ToString() == "")
            {
                return false;
            }
            else
            {
                return true;
            }


           
        }
        /// <summary>
        /// Static and public, so callers need no dialog instance. The connection flags are
        /// discarded and only the boolean is returned.
        /// </summary>
        public static bool IsConnectedToInternet()
        {
            int desc;
            return InternetGetConnectedState(out desc, 0);
        }
    }
}
