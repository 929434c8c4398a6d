using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace UrlChecker
{
    /// <summary>
    /// Adds or edits the credentials of one result row. On OK the password is encrypted with the
    /// master password and everything is handed to EUrlChecker.addcredentialstogrid, which
    /// decrypts it again and writes the row.
    /// </summary>
    public class AddCredentials : System.Windows.Forms.Form
    {
        /// <summary>
        /// The schemes System.Net.CredentialCache.Add accepts.
        /// </summary>
        private static readonly string[] AuthSchemes = new string[] { "Basic", "Digest", "NTLM", "Negotiate" };

        private readonly int rowId;

        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label lblURL;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblDomain;
        private System.Windows.Forms.Label lblAuth;
        internal System.Windows.Forms.TextBox txtURL;
        internal System.Windows.Forms.TextBox txtUserName;
        internal System.Windows.Forms.TextBox txtPassword;
        internal System.Windows.Forms.TextBox txtDomain;
        internal System.Windows.Forms.ComboBox cmbAuth;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        /// <param name="rowId">The row number (grid column 0).</param>
        /// <param name="url">The row's URL, shown read-only.</param>
        /// <param name="userName">Current user name (grid column 5), or empty.</param>
        /// <param name="password">Current password in plain text (grid column 6), or empty.</param>
        /// <param name="domain">Current domain (grid column 7), or empty.</param>
        /// <param name="auth">Current authentication scheme (grid column 8), or empty.</param>
        public AddCredentials(int rowId, string url, string userName, string password, string domain, string auth)
        {
            InitializeComponent();

            this.rowId = rowId;
            txtURL.Text = url ?? string.Empty;
            txtUserName.Text = userName ?? string.Empty;
            txtPassword.Text = password ?? string.Empty;
            txtDomain.Text = domain ?? string.Empty;

            cmbAuth.Items.AddRange(AuthSchemes);
            int selected = 0;
            for (int i = 0; i < AuthSchemes.Length; i++)
            {
                if (string.Equals(AuthSchemes[i], (auth ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    selected = i;
                    break;
                }
            }
            cmbAuth.SelectedIndex = selected;
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            string userName = txtUserName.Text.Trim();
            if (userName.Length == 0)
            {
                MessageBox.Show("Please enter the user name", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtUserName.Focus();
                return;
            }

            string masterPassword = ReadMasterPassword();
            string encryptedPassword = EncryptString(txtPassword.Text, masterPassword);
            string auth = Convert.ToString(cmbAuth.SelectedItem);

            EUrlChecker.addcredentialstogrid(rowId, txtDomain.Text.Trim(), userName, encryptedPassword, auth, masterPassword);

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The master password from Options.xml (/Options/mpassword, Base64 of its ASCII bytes),
        /// decoded as EUrlChecker.Checkauthsetting does; empty when it cannot be read.
        /// </summary>
        private static string ReadMasterPassword()
        {
            try
            {
                string baseFolder = @"\Welmetix.com\URLChecker 3.0\v3.0\";
                string fileName = "Options.xml";
                string fullPath = Environment.GetEnvironmentVariable("appdata") + baseFolder + fileName;
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(fullPath);
                XmlNode node = xmlDocument.SelectSingleNode("/Options/mpassword");
                if (node != null && !string.IsNullOrEmpty(node.InnerText))
                {
                    byte[] b = Convert.FromBase64String(node.InnerText);
                    return System.Text.Encoding.ASCII.GetString(b);
                }
            }
            catch (Exception)
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Encrypts the message with the passphrase; the inverse of EUrlChecker.DecryptString
        /// (TripleDES, ECB, PKCS7, key = MD5 of the UTF-8 passphrase, Base64 output).
        /// </summary>
        private static string EncryptString(string message, string passphrase)
        {
            byte[] results;
            UTF8Encoding utf8 = new UTF8Encoding();

            MD5CryptoServiceProvider hashProvider = new MD5CryptoServiceProvider();
            byte[] tdesKey = hashProvider.ComputeHash(utf8.GetBytes(passphrase ?? string.Empty));

            TripleDESCryptoServiceProvider tdesAlgorithm = new TripleDESCryptoServiceProvider();
            tdesAlgorithm.Key = tdesKey;
            tdesAlgorithm.Mode = CipherMode.ECB;
            tdesAlgorithm.Padding = PaddingMode.PKCS7;

            byte[] dataToEncrypt = utf8.GetBytes(message ?? string.Empty);

            try
            {
                ICryptoTransform encryptor = tdesAlgorithm.CreateEncryptor();
                results = encryptor.TransformFinalBlock(dataToEncrypt, 0, dataToEncrypt.Length);
            }
            finally
            {
                tdesAlgorithm.Clear();
                hashProvider.Clear();
            }

            return Convert.ToBase64String(results);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddCredentials));
            this.lblURL = new System.Windows.Forms.Label();
            this.txtURL = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblDomain = new System.Windows.Forms.Label();
            this.txtDomain = new System.Windows.Forms.TextBox();
            this.lblAuth = new System.Windows.Forms.Label();
            this.cmbAuth = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lblURL
            //
            this.lblURL.BackColor = System.Drawing.Color.Transparent;
            this.lblURL.Location = new System.Drawing.Point(12, 15);
            this.lblURL.Name = "lblURL";
            this.lblURL.Size = new System.Drawing.Size(110, 16);
            this.lblURL.TabIndex = 0;
            this.lblURL.Text = "URL:";
            //
            // txtURL
            //
            this.txtURL.BackColor = System.Drawing.Color.White;
            this.txtURL.Location = new System.Drawing.Point(128, 12);
            this.txtURL.Name = "txtURL";
            this.txtURL.ReadOnly = true;
            this.txtURL.Size = new System.Drawing.Size(284, 20);
            this.txtURL.TabIndex = 1;
            this.txtURL.TabStop = false;
            //
            // lblUserName
            //
            this.lblUserName.BackColor = System.Drawing.Color.Transparent;
            this.lblUserName.Location = new System.Drawing.Point(12, 45);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(110, 16);
            this.lblUserName.TabIndex = 2;
            this.lblUserName.Text = "&User name:";
            //
            // txtUserName
            //
            this.txtUserName.Location = new System.Drawing.Point(128, 42);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(284, 20);
            this.txtUserName.TabIndex = 3;
            //
            // lblPassword
            //
            this.lblPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblPassword.Location = new System.Drawing.Point(12, 75);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(110, 16);
            this.lblPassword.TabIndex = 4;
            this.lblPassword.Text = "&Password:";
            //
            // txtPassword
            //
            this.txtPassword.Location = new System.Drawing.Point(128, 72);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(284, 20);
            this.txtPassword.TabIndex = 5;
            //
            // lblDomain
            //
            this.lblDomain.BackColor = System.Drawing.Color.Transparent;
            this.lblDomain.Location = new System.Drawing.Point(12, 105);
            this.lblDomain.Name = "lblDomain";
            this.lblDomain.Size = new System.Drawing.Size(110, 16);
            this.lblDomain.TabIndex = 6;
            this.lblDomain.Text = "&Domain:";
            //
            // txtDomain
            //
            this.txtDomain.Location = new System.Drawing.Point(128, 102);
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.Size = new System.Drawing.Size(284, 20);
            this.txtDomain.TabIndex = 7;
            //
            // lblAuth
            //
            this.lblAuth.BackColor = System.Drawing.Color.Transparent;
            this.lblAuth.Location = new System.Drawing.Point(12, 135);
            this.lblAuth.Name = "lblAuth";
            this.lblAuth.Size = new System.Drawing.Size(110, 16);
            this.lblAuth.TabIndex = 8;
            this.lblAuth.Text = "&Authentication:";
            //
            // cmbAuth
            //
            this.cmbAuth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAuth.FormattingEnabled = true;
            this.cmbAuth.Location = new System.Drawing.Point(128, 132);
            this.cmbAuth.Name = "cmbAuth";
            this.cmbAuth.Size = new System.Drawing.Size(140, 21);
            this.cmbAuth.TabIndex = 9;
            //
            // btnOK
            //
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.Location = new System.Drawing.Point(256, 168);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(337, 168);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // AddCredentials
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(424, 205);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbAuth);
            this.Controls.Add(this.lblAuth);
            this.Controls.Add(this.txtDomain);
            this.Controls.Add(this.lblDomain);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtURL);
            this.Controls.Add(this.lblURL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddCredentials";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add/Edit Credentials";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
