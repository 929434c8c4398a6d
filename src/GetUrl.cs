using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UrlChecker
{
    /// <summary>
    /// Asks for the address of a web page whose links are to be loaded ("Open from URL").
    /// </summary>
    public class GetUrl : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label lblURL;
        /// <summary>
        /// Public so the caller can read the address after the dialog returns OK.
        /// </summary>
        public System.Windows.Forms.TextBox txtURL;
        /// <summary>
        /// As the form's AcceptButton with DialogResult OK, this closes the dialog with OK when
        /// Enter is pressed; the caller then reads txtURL.
        /// </summary>
        private System.Windows.Forms.Button btnOK;
        /// <summary>
        /// As the CancelButton, this closes the dialog with Cancel when Esc is pressed.
        /// </summary>
        private System.Windows.Forms.Button btnCancel;

        public GetUrl()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned, so it stays null and this check keeps Dispose from
            // throwing.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GetUrl));
            this.lblURL = new System.Windows.Forms.Label();
            this.txtURL = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lblURL
            //
            this.lblURL.BackColor = System.Drawing.Color.Transparent;
            this.lblURL.Location = new System.Drawing.Point(12, 12);
            this.lblURL.Name = "lblURL";
            this.lblURL.Size = new System.Drawing.Size(400, 16);
            this.lblURL.TabIndex = 0;
            this.lblURL.Text = "Enter the address of the web page to load the links from:";
            //
            // txtURL
            //
            this.txtURL.Location = new System.Drawing.Point(12, 32);
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new System.Drawing.Size(400, 20);
            this.txtURL.TabIndex = 1;
            //
            // btnOK
            //
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(256, 64);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            //
            // btnCancel
            //
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(337, 64);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            //
            // GetUrl
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(424, 101);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtURL);
            this.Controls.Add(this.lblURL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetUrl";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Open from URL";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
