/*
 * Dialog that collects a folder and a list of file extensions. On load it prefills the extensions
 * from the saved options file or the app setting. Validate returns OK only when both boxes hold
 * non-blank text. Cancel, Escape or closing the window yields Cancel.
 */
using System;
using System.Configuration;
using System.Xml;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace UrlChecker
{
	public class Folder : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		internal System.Windows.Forms.Label Label2;
		internal System.Windows.Forms.Label Label1;
		internal System.Windows.Forms.TextBox txtExtensions;
		/// <summary>
		/// Read-only, so its text comes only from the folder browser in btnBrowse_Click.
		/// </summary>
		internal System.Windows.Forms.TextBox txtBrowse;
		internal System.Windows.Forms.Button btnBrowse;
		internal System.Windows.Forms.Button btnValidate;
		internal System.Windows.Forms.Button btnCancel;
		internal System.Windows.Forms.FolderBrowserDialog fbdOpenFolder;
		public Folder()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Folder));
			this.Label2 = new System.Windows.Forms.Label();
			this.Label1 = new System.Windows.Forms.Label();
			this.txtExtensions = new System.Windows.Forms.TextBox();
			this.txtBrowse = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.btnValidate = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.fbdOpenFolder = new System.Windows.Forms.FolderBrowserDialog();
			this.SuspendLayout();
			//
			// Label2
			//
			this.Label2.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.Label2, "Label2");
			this.Label2.Name = "Label2";
			//
			// Label1
			//
			this.Label1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.Label1, "Label1");
			this.Label1.Name = "Label1";
			//
			// txtExtensions
			//
			resources.ApplyResources(this.txtExtensions, "txtExtensions");
			this.txtExtensions.Name = "txtExtensions";
			//
			// txtBrowse
			//
			this.txtBrowse.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.txtBrowse, "txtBrowse");
			this.txtBrowse.Name = "txtBrowse";
			this.txtBrowse.ReadOnly = true;
			//
			// btnBrowse
			//
			this.btnBrowse.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.btnBrowse, "btnBrowse");
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			//
			// btnValidate
			//
			this.btnValidate.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.btnValidate, "btnValidate");
			this.btnValidate.Name = "btnValidate";
			this.btnValidate.UseVisualStyleBackColor = true;
			this.btnValidate.Click += new System.EventHandler(this.btnValidate_Click);
			//
			// btnCancel
			//
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			//
			// Folder
			//
			this.AcceptButton = this.btnValidate;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnValidate);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.txtExtensions);
			this.Controls.Add(this.txtBrowse);
			this.Controls.Add(this.btnBrowse);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Folder";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.Folder_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Fills the extension box from Options.xml. If several FileExtensions elements exist, the
		/// last one wins. The "extensions" app setting is used when the file is missing or
		/// malformed before it gives a value, or gives no value or an empty one.
		/// </summary>
		private void Folder_Load(object sender, System.EventArgs e)
		{
			string extensionValue = ConfigurationSettings.AppSettings["extensions"];
			string ext = string.Empty;


			XmlTextReader xmlReader = null;
			xmlReader = new XmlTextReader(System.Environment.GetEnvironmentVariable("appdata") + "\\Welmetix.com\\URLChecker 3.0\\v3.0\\Options.xml");
			xmlReader.XmlResolver = null;

			// A missing or unreadable file, or malformed XML, ends the loop through one of these
			// catches, keeping whatever ext held by then.
			try
			{
				while (xmlReader.Read())
				{
					// MoveToContent skips whitespace and comments so the name test sees an
					// element; ReadString then takes that element's text.
					xmlReader.MoveToContent();
					if (xmlReader.Name == "FileExtensions")
					{
						ext = xmlReader.ReadString();
					}
				}
			}
			catch (System.IO.IOException)
			{
			}
			catch (XmlException)
			{
			}
			finally
			{
				xmlReader.Close();
			}

			txtExtensions.Text = String.IsNullOrEmpty(ext) ? extensionValue : ext;
		}
		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			if (fbdOpenFolder.ShowDialog() == DialogResult.OK)
			{
				txtBrowse.Text = fbdOpenFolder.SelectedPath;
			}
		}
		private void btnValidate_Click(object sender, System.EventArgs e)
		{
			// Extensions are checked before the folder, so with both blank only the extension
			// message shows and focus goes there.
			if (txtExtensions.Text.Trim() == string.Empty)
			{
				MessageBox.Show(UrlCheckerResources.FileExtension, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				txtExtensions.Focus();
				return;
			}
			if (txtBrowse.Text.Trim() == string.Empty)
			{
				MessageBox.Show(UrlCheckerResources.FolderLocation, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				txtBrowse.Focus();
				return;
			}
			// Setting DialogResult before Close makes ShowDialog return OK; the early returns
			// above leave the dialog open.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
