using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Resources;
using Microsoft.Win32;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using System.Text.RegularExpressions;
using System.Data.OleDb;
using System.Drawing;
namespace UrlChecker
{
    public class AddURLs : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        #region Controls Declarations

        private System.Windows.Forms.Button save;
        /// <summary>
        /// Public so the owning code can fill it before showing the dialog and read it afterwards.
        /// AddUrls separates new entries with Environment.NewLine, but text already here may also
        /// be split by spaces or commas.
        /// </summary>
        public System.Windows.Forms.TextBox urlslist;
        private System.Windows.Forms.Button btncancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txturl;
        private System.Windows.Forms.Button btnAdd;
        #endregion
        /// <summary>
        /// Constructor
        /// </summary>
        public AddURLs()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Save button click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void save_Click(object sender, System.EventArgs e)
        {
            // Assigning DialogResult on a modal form closes it. The designer gives save no
            // DialogResult of its own, so this handler is what ends the dialog with OK.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Cancel button click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btncancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #region Windows Form Designer generated code

        private void txturl_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the bare prefix or the gray sample that Leave puts in an empty box is replaced,
            // with the caret after the prefix; typed text stays.
            if (txturl.Text == "http://" || ShowsSample())
            {
                txturl.Text = "http://";
                txturl.SelectionStart = txturl.Text.Length;
            }
            txturl.ForeColor = Color.Black;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddUrls();
        }

        private void AddUrls()
        {
            string ExistURL = "";
            string prefixedURL = "";
            bool alreadyAdded = false;
            try
            {
                // The gray sample that Leave puts in an empty box is no input.
                if (string.IsNullOrEmpty(txturl.Text) || ShowsSample())
                {
                    // Clicking Add moves focus out of txturl first, so Leave has already swapped a
                    // bare prefix for the gray sample, and that case also ends here.
                    MessageBox.Show("Please enter the URL and click 'Add'", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    prefixedURL = PrefixHTTP(txturl.Text);
                    Regex r = GetURLRegex();
                    Match m = r.Match(prefixedURL);
                    if (m.Success)
                    {
                        if (urlslist.Text == "")
                        {
                            urlslist.Text = m.Value;
                        }
                        else
                        {
                            ExistURL = urlslist.Text;
                            // Existing text is split on CR, LF, space and comma, with empty pieces
                            // dropped, so entries separated by any mix of these are compared one
                            // by one.
                            var delimitstr = new[] { '\r', '\n', ' ', ',' };
                            string[] Splitexisturl = ExistURL.Split(delimitstr, StringSplitOptions.RemoveEmptyEntries);


                            for (int j = 0; j < Splitexisturl.Length; j++)
                            {
                                if (m.Value == Splitexisturl[j].ToString())
                                {
                                    alreadyAdded =true;
                                }
                               }
                            if (!alreadyAdded)
                            {
                                urlslist.Text = urlslist.Text + System.Environment.NewLine + m.Value;
                            }
                            else
                            {
                                MessageBox.Show("This URL is already added.Please add different URL", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            
                           
                        }

                        // Reached after an add or a duplicate. The box goes back to the black bare
                        // prefix with the caret at its end, ready for the next URL.
                        txturl.ForeColor = Color.Black;
                        txturl.Text = "http://";
                        txturl.SelectionStart = txturl.Text.Length;
                    }
                    else
                    {
                        MessageBox.Show("Please enter a valid URL", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txturl.ForeColor = Color.Black;
                        txturl.Text = "http://";
                        txturl.SelectionStart = txturl.Text.Length;
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        private static string PrefixHTTP(string strTemp)
        {
            if (strTemp.IndexOf("://") < 0)
            {
                strTemp = "http://" + strTemp.Trim();
            }
            return strTemp;
        }

        private static Regex GetURLRegex()
        {
            string strRegex = GetURLPattern();
            // A new compiled Regex is built on each Add. IgnorePatternWhitespace makes spaces in
            // the resource pattern insignificant.
            return new Regex(strRegex, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);
        }
        private static string GetURLPattern()
        {
            return UrlChecker.UrlCheckerResources.UrlPattern;
        }
        private void txturl_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                AddUrls();
            }
        }

        // True while the box holds the gray sample that Leave puts in an empty box.
        private bool ShowsSample()
        {
            return txturl.ForeColor == Color.Gray && txturl.Text == "http://www.welmetix.com";
        }

        /// <summary>
        /// Focus leaves the box before a button's Click runs, so this also fires when Add or Save
        /// is pressed.
        /// </summary>
        private void txturl_Leave(object sender, EventArgs e)
        {
            // The gray sample is ordinary Text content; Add and a click in the box tell it from
            // typed input by its color and text.
            if (txturl.Text == "" || txturl.Text == "http://")
            {
                txturl.ForeColor = Color.Gray;
                txturl.Text = "http://www.welmetix.com";
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Sizes, positions and texts come from the form's resources through ApplyResources.
        /// btncancel is the CancelButton and carries DialogResult.Cancel, so Esc closes the dialog
        /// with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UrlChecker.AddURLs));
            this.urlslist = new System.Windows.Forms.TextBox();
            this.save = new System.Windows.Forms.Button();
            this.btncancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txturl = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // urlslist
            // 
            resources.ApplyResources(this.urlslist, "urlslist");
            this.urlslist.Name = "urlslist";
            // 
            // save
            // 
            this.save.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.save, "save");
            this.save.Name = "save";
            this.save.UseVisualStyleBackColor = false;
            this.save.Click += new System.EventHandler(this.save_Click);
            // 
            // btncancel
            // 
            this.btncancel.BackColor = System.Drawing.Color.Transparent;
            this.btncancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btncancel, "btncancel");
            this.btncancel.Name = "btncancel";
            this.btncancel.UseVisualStyleBackColor = false;
            this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // txturl
            // 
            resources.ApplyResources(this.txturl, "txturl");
            this.txturl.ForeColor = System.Drawing.Color.Gray;
            this.txturl.Name = "txturl";
            this.txturl.Leave += new System.EventHandler(this.txturl_Leave);
            this.txturl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txturl_MouseClick);
            this.txturl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txturl_KeyPress);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // AddURLs
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btncancel;
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txturl);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btncancel);
            this.Controls.Add(this.save);
            this.Controls.Add(this.urlslist);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddURLs";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
