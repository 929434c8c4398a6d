using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UrlChecker
{
    /// <summary>
    /// Shown (modeless) when the recurring interval changes while a recurring validation runs:
    /// "Now" restarts it with the new interval, "Later" keeps the current run. The answer goes to
    /// Email.getConfirm.
    /// </summary>
    public class Confirm : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnNow;
        private System.Windows.Forms.Button btnLater;

        public Confirm()
        {
            InitializeComponent();
        }

        private void btnNow_Click(object sender, System.EventArgs e)
        {
            Email.getConfirm("now");
            this.Close();
        }

        private void btnLater_Click(object sender, System.EventArgs e)
        {
            Email.getConfirm("later");
            this.Close();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Confirm));
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnNow = new System.Windows.Forms.Button();
            this.btnLater = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lblMessage
            //
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(340, 48);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "Recurring validation is running. Restart it now with the new interval, or keep the current run until its next pass?";
            //
            // btnNow
            //
            this.btnNow.BackColor = System.Drawing.Color.Transparent;
            this.btnNow.Location = new System.Drawing.Point(196, 70);
            this.btnNow.Name = "btnNow";
            this.btnNow.Size = new System.Drawing.Size(75, 25);
            this.btnNow.TabIndex = 1;
            this.btnNow.Text = "&Now";
            this.btnNow.UseVisualStyleBackColor = true;
            this.btnNow.Click += new System.EventHandler(this.btnNow_Click);
            //
            // btnLater
            //
            this.btnLater.BackColor = System.Drawing.Color.Transparent;
            this.btnLater.Location = new System.Drawing.Point(277, 70);
            this.btnLater.Name = "btnLater";
            this.btnLater.Size = new System.Drawing.Size(75, 25);
            this.btnLater.TabIndex = 2;
            this.btnLater.Text = "&Later";
            this.btnLater.UseVisualStyleBackColor = true;
            this.btnLater.Click += new System.EventHandler(this.btnLater_Click);
            //
            // Confirm
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnLater;
            this.ClientSize = new System.Drawing.Size(364, 107);
            this.Controls.Add(this.btnLater);
            this.Controls.Add(this.btnNow);
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Confirm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Recurring Validation";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
