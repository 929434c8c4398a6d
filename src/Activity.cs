using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace UrlChecker
{
    /// <summary>
    /// Shows the activity log written by EUrlChecker.WriteToActivityConsole, newest entry first,
    /// at most as many entries as the "activity" option allows.
    /// </summary>
    public class Activity : System.Windows.Forms.Form
    {
        private static readonly string[] Separator = new string[] { "***" };

        private System.ComponentModel.Container components = null;
        internal System.Windows.Forms.ListView lvActivity;
        private System.Windows.Forms.ColumnHeader colTime;
        private System.Windows.Forms.ColumnHeader colEvent;
        private System.Windows.Forms.ColumnHeader colDescription;
        private System.Windows.Forms.Button btnClose;

        public Activity()
        {
            InitializeComponent();
        }

        private void Activity_Load(object sender, System.EventArgs e)
        {
            LoadActivity();
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The file WriteToActivityConsole appends to, built the same way so both name the same file.
        /// </summary>
        internal static string ActivityFilePath()
        {
            string strFile = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\URLChecker Reports";
            return strFile + "//Activity.txt";
        }

        /// <summary>
        /// The number of entries to show, from Options.xml's /Options/activity; -1 (all) when the
        /// file or the element is missing or the value is not a number.
        /// </summary>
        internal static int MaximumEntries()
        {
            try
            {
                string baseFolder = @"\Welmetix.com\URLChecker 3.0\v3.0\";
                string fileName = "Options.xml";
                string fullPath = Environment.GetEnvironmentVariable("appdata") + baseFolder + fileName;
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(fullPath);
                XmlNode node = xmlDocument.SelectSingleNode("/Options/activity");
                int count;
                if (node != null && int.TryParse(node.InnerText.Trim(), out count) && count >= 0)
                {
                    return count;
                }
            }
            catch (Exception)
            {
            }
            return -1;
        }

        /// <summary>
        /// Fills the list from the activity file: one "time***event***description" line per
        /// entry, newest (last written) first. Lines that are not exactly three parts are skipped.
        /// </summary>
        internal void LoadActivity()
        {
            List<string> lines = new List<string>();
            try
            {
                string path = ActivityFilePath();
                if (File.Exists(path))
                {
                    // The main form may be appending while this reads.
                    using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                    using (StreamReader reader = new StreamReader(fs, Encoding.UTF8, true))
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            lines.Add(line);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            int max = MaximumEntries();

            lvActivity.BeginUpdate();
            try
            {
                lvActivity.Items.Clear();
                for (int i = lines.Count - 1; i >= 0; i--)
                {
                    if (max >= 0 && lvActivity.Items.Count >= max)
                    {
                        break;
                    }
                    string[] parts = lines[i].Split(Separator, StringSplitOptions.None);
                    if (parts.Length != 3)
                    {
                        continue;
                    }
                    ListViewItem item = new ListViewItem(parts[0]);
                    item.SubItems.Add(parts[1]);
                    item.SubItems.Add(parts[2]);
                    lvActivity.Items.Add(item);
                }
            }
            finally
            {
                lvActivity.EndUpdate();
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Activity));
            this.lvActivity = new System.Windows.Forms.ListView();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.colEvent = new System.Windows.Forms.ColumnHeader();
            this.colDescription = new System.Windows.Forms.ColumnHeader();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lvActivity
            //
            this.lvActivity.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvActivity.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTime,
            this.colEvent,
            this.colDescription});
            this.lvActivity.FullRowSelect = true;
            this.lvActivity.GridLines = true;
            this.lvActivity.HideSelection = false;
            this.lvActivity.Location = new System.Drawing.Point(12, 12);
            this.lvActivity.MultiSelect = false;
            this.lvActivity.Name = "lvActivity";
            this.lvActivity.Size = new System.Drawing.Size(600, 340);
            this.lvActivity.TabIndex = 0;
            this.lvActivity.UseCompatibleStateImageBehavior = false;
            this.lvActivity.View = System.Windows.Forms.View.Details;
            //
            // colTime
            //
            this.colTime.Text = "Time";
            this.colTime.Width = 140;
            //
            // colEvent
            //
            this.colEvent.Text = "Event";
            this.colEvent.Width = 110;
            //
            // colDescription
            //
            this.colDescription.Text = "Description";
            this.colDescription.Width = 330;
            //
            // btnClose
            //
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(537, 362);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //
            // Activity
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(624, 399);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lvActivity);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 250);
            this.Name = "Activity";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Activity";
            this.Load += new System.EventHandler(this.Activity_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
