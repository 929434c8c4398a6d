namespace UrlChecker
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Infragistics.Win;
	using Infragistics.Win.UltraWinGrid;
	using Infragistics.Shared;
	using Infragistics.Win.UltraWinStatusBar;
	using System.Xml.XPath;
	using System.Configuration;
	using System.Text.RegularExpressions;
	using System.Security.Permissions;
	using Infragistics.Win.Misc;
	using System.IO;
	using System.Globalization;
	using Infragistics.Win.UltraWinTabControl;
	using Infragistics.Win.UltraWinToolbars;
	using System.Data;
	using System.Diagnostics.SymbolStore;
	using System.Web;

	public partial class EUrlChecker : System.Windows.Forms.Form
	{
		#region Declarations

		private ArrayList alitems = new ArrayList();
		private ArrayList alNameItems = new ArrayList();
		private ArrayList myCompletedWorkers = new ArrayList();
		private ArrayList myWorkers = new ArrayList();
		private BackgroundWorker activity = new BackgroundWorker();
		private BackgroundWorker bwUrlValidator;
		private BackgroundWorker emailreport = new BackgroundWorker();
		private bool allowRedirection;
		private bool cancel;
		private static bool checkauth;
		private bool completed;
		private bool enableauth;
		private bool firstrun = true;
		private bool register;
		private bool savelogs;
		private bool stopthread;
		private DataSet dsResult;
		private DataSet resultset = new DataSet();
		private DataTable memory;
		private DataTable urlereportData;
		private DataTable urlMemoryData;
		private DataTable urlResultData;
		private DateTime next;
		private DateTime starttime = DateTime.Now;
		private int counter;
		private int missingDayFolders;
		private int completedCount;
		private int currenthreadno;
		private int defaultthread;
		private int endthreadno;
		private int iCheckedCount;
		private int intAddArrayList;
		private int intFoundCount;
		private int intNFoundCount;
		private int intOthersCount;
		private int inttotaltocheck;
		private int intervalMinutes;
		private int openFolderFlag;
		private int processorspeed;
		private int resultTableNumber;
		private int requestTimeOut;
		private static int rowid;
		private int sendcount;
		private int startthreadno;
		private int intervalMilliseconds;
		private int totalthread;
		private int uniqid;
		private RegistryDetails urlCheckerRegistryDetails = new RegistryDetails();
		private Reports frmReport;
		private static string auth;
		private string checkinterval;
		private string defaultUserAgent;
		private static string domain;
		private string ereport;
		private string every;
		private string fontsize = "";
		private static string fontvalue;
		private string helpPath = "\\UrlCheckerHelp.html";
		private string interval;
		private string logsavepath;
		private static string mpassword;
		private static string passw;
		private string rundate;
		private string runtime;
		private string savelogslocation;
		private string single;
		private readonly object statusLock = new object();
		private string strBaseURL;
		private string strChildFormExtension;
		private string strChildFormFolder;
		private string strError;
		private string strPath;
		private string strURL;
		private string threading;
		private string time;
		private string timeintrval;
		private static string uname;
		private string url;
		private string userthread = "";
		private System.Threading.WaitCallback callUrl;

		public EUrlChecker()
		{
			InitializeComponent();
		}

		// Under Mono, changing ShowInTaskbar while Load runs recreates the window and raises Load
		// again inside the first call; the inner call is skipped so Load runs once, as on Windows.
		private bool loading;

		protected override void OnLoad(EventArgs e)
		{
			if (loading)
			{
				return;
			}
			loading = true;
			try
			{
				base.OnLoad(e);
			}
			finally
			{
				loading = false;
			}
		}

		#endregion

		/// <summary>
		/// Windows Forms and its common dialogs, such as OpenFileDialog, need a single-threaded
		/// apartment.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.EnableVisualStyles();
			Application.Run(new EUrlChecker());
		}

		#region openfile

		/// <summary>
		/// Open the file. Determine the file format and call the appropriate function
		/// </summary>
		/// <returns></returns>
		private bool OpenFile()
		{
			OpenFileDialog frmOpenFileDialog = new OpenFileDialog();
			bool isLoaded = false;
			try
			{
				string defautDir=Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\URLChecker Reports";
				bool isFolderType=false;
				bool isFileType=false;
				frmOpenFileDialog.Title = "Choose the file you want to validate"; 				
				frmOpenFileDialog.Filter = "Supported Files|" + ConfigurationManager.AppSettings["extensions"].ToString();
				frmOpenFileDialog.InitialDirectory = defautDir;
				// When openFolderFlag is 1, the folder in strChildFormFolder is loaded without
				// showing the dialog. The flag is cleared afterwards so the next call goes back to
				// the file dialog.
				if (openFolderFlag == 1)
				{
					// The timer is stopped so a scheduled run cannot start while new URLs are
					// being loaded.
					if(tmrMain.Enabled)	// auto run
					{
						tmrMain.Enabled = false;						
						greenrotate.Visible = false;
						lblnextrun.Visible = false;								
					}

					isLoaded = LoadFromFolderforValidation(strChildFormFolder.Trim());				 				    	
					isFolderType=true;
					//resetting flag & other vars
					openFolderFlag = 0;
					intAddArrayList = 0;
				}														
				else
				{
					isFileType=frmOpenFileDialog.ShowDialog()==DialogResult.OK;
					if(isFileType==true)
					{
						// The grid is cleared only after the user confirms a file. Cancelling the
						// dialog leaves the current list untouched.
						urlResultData.Rows.Clear();

						// if the autorun is enabled, the autorun should be disabled while opening the file.
						if(tmrMain.Enabled)
						{
							tmrMain.Enabled = false;
							greenrotate.Visible = false;
							lblnextrun.Visible = false;								
						}
						isLoaded = LoadFileforValidation(frmOpenFileDialog.FileName);
					}
				}

				// This message also appears when loading failed, because it depends only on the
				// grid being empty.
				if(isFolderType==true && this.ugResultTeller.Rows.Count <=0)
					MessageBox.Show(UrlCheckerResources.NoContent);

				if(isFileType==true && this.ugResultTeller.Rows.Count <=0)
					{
						MessageBox.Show(UrlCheckerResources.NoContent);						
					}
			}
			catch (NullReferenceException nrException)
			{
				WriteToErrorFile(nrException.ToString());
			}
			catch(Exception badException)
			{
				WriteToErrorFile(badException.ToString());
			}
			finally
			{
				// Whatever happens, remember to close the OpenFileDialog. 
				if (frmOpenFileDialog != null)
				{
					frmOpenFileDialog.Dispose();
					frmOpenFileDialog = null;
				}
			}
			return isLoaded;
		}

		/// <summary>
		/// Determine the file format and call appropriate function to process it
		/// </summary>
		/// <param name="filePath"></param>
		/// <returns></returns>
		private bool LoadFileforValidation(string filePath)
		{
			try
			{
				bool isSupportedFormat = false;
				string strFilePath = filePath;
				string fileType;

				fileType =  Path.GetExtension(filePath);
				// resetting the values
				ResetValuesBeforeValidation();

				// The extension is matched in any case, so "list.TXT" loads as text. Any other
				// extension leaves isSupportedFormat false, and the method returns false without
				// logging. The values have already been reset at this point.
				switch (fileType.ToLower())
				{
					case ".xml" :
						LoadFromXML(strFilePath);
						isSupportedFormat = true;
						break;				
					case ".txt" :
						LoadFromTextFile(strFilePath);
						isSupportedFormat = true;
						break;				
					case ".html" :						
						LoadFromHTMLFile(strFilePath);
						isSupportedFormat = true;						
						break;				
					case ".htm" :						
						LoadFromHTMLFile(strFilePath);
						isSupportedFormat = true;						
						break;	

				}

				if(isSupportedFormat==true)
				{
					this.utmLinkManagerTools.Tools["Validatebar"].SharedProps.Enabled = true;
					this.utmLinkManagerTools.Tools["Validate"].SharedProps.Enabled = true;
					lblTotalURLsC.Text = ugResultTeller.Rows.Count.ToString();
					// write to console
					WriteToActivityConsole("Load From file", "Loaded URLs from file: "+filePath);
				}
				return isSupportedFormat;
			}
			catch(Exception badException)
			{
				WriteToErrorFile(badException.ToString());					
				return false;
			}
		
		}

		/// <summary>
		/// Open all the files from a specific folder for validation
		/// </summary>
		/// <param name="folderPath"></param>
		/// <returns></returns>
		private bool LoadFromFolderforValidation(string folderPath)
		{
			try
			{	
				
				bool filesLoaded = false;
				string[] extensions;
				DirectoryInfo dir;
				ArrayList dirFiles;
				string filesCount;
				short maxFilesCount;
				ResetValuesBeforeValidation();
				
				// clear the urls fom previous validation before loading
				//2014-03-19:Changes clearing only urls, as formatted results cleared in reset values method
				this.urlResultData.Clear();
				
				
				// The setting is split on semicolons and each piece is passed to GetFiles as a
				// search pattern. The same setting feeds the open dialog's filter.
				extensions = Regex.Split(strChildFormExtension, @";");
				//once passed, it assigns its value to search within it for the files					
				dir = new DirectoryInfo(folderPath);
				dirFiles = new ArrayList();
				filesCount = System.Configuration.ConfigurationManager.AppSettings["MaxFilesCount"];
				
				//reading max count of files to be validated, if not found default to pre-created max count 
				maxFilesCount = !String.IsNullOrEmpty(filesCount) ? Convert.ToInt16(filesCount) : (Int16)10;
				
				//collecting only max count of files from allowed file type
				foreach (string extn in extensions)
				{
					if(dirFiles.Count >= maxFilesCount)
					{
						break;
					}
					dirFiles.AddRange(dir.GetFiles(extn));
				}
				//Removing redundant files from arraylist for validation if count gets exceeded the max count
				int removeCount = dirFiles.Count - maxFilesCount;
				if (dirFiles.Count > maxFilesCount)//By default max count is 10
				{
					dirFiles.RemoveRange(maxFilesCount, removeCount);//By default removing multiple files after max 10 count to prevent redundant
				}
				
				// Overlapping patterns can return the same file more than once, so files already
				// read are skipped by full path.
				ArrayList processedFiles = new ArrayList();
				foreach (FileInfo file in dirFiles)
				{
					if(!processedFiles.Contains(file.FullName))
					{
                        // The extension is matched in any case. Anything other than ".xml",
                        // including ".txt", goes through the HTML loader here, unlike
                        // LoadFileforValidation.
                        switch (file.Extension.ToLower())
                        {
                            case ".xml":
                                LoadFromXML(file.FullName);
                                break;
                            default:
                                LoadFromHTMLFile(file.FullName);
                                break;
                        }
                        processedFiles.Add(file.FullName);
					}
					
				}
			
				// This returns true whenever any file matched, even if no URLs came out of it. The
				// grid is rebound only when the result table has rows.
				if (dirFiles.Count > 0)
				{
					filesLoaded = true;
				}

				if(dsResult != null && dsResult.Tables.Count>0 && dsResult.Tables[0].Rows.Count>0)
				{
					// 4.0. Bind results to result grid
					this.ugResultTeller.DataSource = dsResult;
					this.ugResultTeller.DataBind();  

					//3.0 Times: Showing Hiding Validate Button on toolbar
					this.utmLinkManagerTools.Tools["Validatebar"].SharedProps.Enabled = true;
					this.utmLinkManagerTools.Tools["Validate"].SharedProps.Enabled = true;
					lblTotalURLsC.Text = ugResultTeller.Rows.Count.ToString();
					// write to console
					WriteToActivityConsole("Load From Folder", "Loaded URLs from Folder: "+folderPath);

				}
				return filesLoaded;   
			}
			catch(Exception badException)
			{
				WriteToErrorFile(badException.ToString());					
				return false;
			}			
		}


		#endregion

		private void ugResultTeller_AfterRowsDeleted(object sender, EventArgs e)
		{
			// This renumbers the first column from 1 so serial numbers stay contiguous after rows
			// are removed.
			for (int gridCount = 0; gridCount <= ugResultTeller.Rows.Count-1; gridCount++)
			{
				this.ugResultTeller.Rows[gridCount].Cells[0].Value = gridCount + 1;	
			}
		}

		private void ugResultTeller_EnterEditModeOnFirstCellInGrid(object sender, EventArgs e)
		{		
			ugResultTeller.Focus();
			// The first cell of the active row is selected before entering edit mode, so editing
			// starts in that cell.
			ugResultTeller.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.FirstCellInRow, false, false);
			ugResultTeller.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, false, false);
		}

		private void ugResultTeller_AfterSortChange(object sender, Infragistics.Win.UltraWinGrid.BandEventArgs e)
		{
			// After sorting, the first row is made active. An empty grid is skipped because
			// Rows[0] would not exist.
			if(ugResultTeller.Rows.Count > 0)
				ugResultTeller.ActiveRow = this.ugResultTeller.Rows[0];
		}
		public void SaveValidLinks()
		{	
			SaveAsTextFile("getValidLinks.xsl");
		}

		private void lnkOpenFromURL_Clicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				ProcessUserMenuChoices("OPENFROMURL",true);
			}
			catch(Exception badException)
			{
				WriteToErrorFile(badException.ToString());
			}
		}

		private void lnkOpenFromFile_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				ProcessUserMenuChoices("OPENFROMFILE",true);
			}
			catch(Exception badException)
			{
				WriteToErrorFile(badException.ToString());
			}
		}

		private void lnkOpenFromFolder_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{		
			try
			{
				ProcessUserMenuChoices("OPENFROMFOLDER",true);
			}
			catch(Exception badException)
			{
				WriteToErrorFile(badException.ToString());
			}

		}

		private void lnklblValidateURLs_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{		
			if(ugResultTeller.Rows.Count > 0)
			{
				SingleValidateClick(true);				
			}
		}

		private void frmURLChecker_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Load Component Settings (added to bind file loading)
				utmLinkManagerTools.LoadComponentSettings();

				tmrsettings.Tick += new EventHandler(tmrsettings_Tick);
				tmraddcredential.Tick += new EventHandler(tmraddcredential_Tick);

				Splash getsplash = new Splash();

				HPHelp.SetShowHelp(this, true);
				// The help file is looked up beside the executable, whatever the working directory.
				HPHelp.HelpNamespace = Application.StartupPath + helpPath;

				tmrthread.Interval = 100000000; 
				
				// The main form is hidden from the screen and the taskbar while the splash is
				// shown modally. Nothing below runs until the splash closes.
				this.Visible = false;
				this.ShowInTaskbar = false;
				getsplash.ShowDialog();
				getsplash.Dispose();   
				this.Visible=true;
				this.ShowInTaskbar = true;
				
				//check for the availability of the options.xml file
				Utilities.CheckOptionsXml();   
				LoadOptionsFromXMLFile();     
				
				greenrotate.Visible = false;
				picline.Visible = false;
				lblnextrun.Visible = false;
				this.imgvalidate.Enabled = true;
				this.imgrecvalidate.Enabled = true;

				// write to console
				WriteToActivityConsole("Started","Application Started");
				lbleveryrun.Text="";

				//created report copy images in xml while executing, 
				//so no harm if any of them are not found while formatting report.
				SaveHtmlReportImage("copy");
				
				// Resetting values before a new validation
				ResetValuesBeforeValidation();
				
				dsResult = new DataSet();
				//to synchronize the formatting with different culture systems
				dsResult.Locale= System.Globalization.CultureInfo.InvariantCulture;	
				dsResult.DataSetName = "URLCHECKER";

				// Create the structure of the result data table				
				CreateResultTableStructure();
				CreateMemoryTableStructure();
				
				//here the maximum number of threads is updated
				updatethreadvalue();
				
				// The result table must be built and added to the dataset before binding, because
				// the grid takes its band and columns from the bound dataset.
				dsResult.Tables.Add(urlResultData);  
				
				//4.2. Bind results to resultant grid
				this.ugResultTeller.Visible = true;
				this.ugResultTeller.DataSource = dsResult;
				this.ugResultTeller.DataBind();  			
				
				// Layout is set by column position, so it relies on the column order built by
				// CreateResultTableStructure. Reordering those columns changes which column each
				// width and alignment applies to, and fewer than nine columns throws into the
				// outer catch.
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[0].Header.Appearance.ImageHAlign = Infragistics.Win.HAlign.Center ;
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[0].Header.Appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[0].Header.ToolTipText = "";
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[0].Width = 45;
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[0].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

				this.ugResultTeller.DisplayLayout.Bands[0].Columns[1].Header.Appearance.ImageHAlign = Infragistics.Win.HAlign.Center ;
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[1].Header.Appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[1].Header.ToolTipText = "";
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[1].Width = 222;
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[1].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

				this.ugResultTeller.DisplayLayout.Bands[0].Columns[2].Header.Appearance.ImageHAlign = Infragistics.Win.HAlign.Center ;
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[2].Header.Appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[2].Width = 65;
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[2].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
				
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[3].Header.Appearance.ImageHAlign = Infragistics.Win.HAlign.Center ;
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[3].Header.Appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[3].Width = 95;
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[3].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
				
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[4].Header.Appearance.ImageHAlign = Infragistics.Win.HAlign.Center ;
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[4].Header.Appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[4].Width = 100;
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[4].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;			
			
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[5].Header.Appearance.ImageHAlign = Infragistics.Win.HAlign.Center;
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[5].Header.Appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[5].Width = 100;
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[5].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;	
			

				this.ugResultTeller.DisplayLayout.Bands[0].Columns[6].Header.Appearance.ImageHAlign = Infragistics.Win.HAlign.Center ;
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[6].Header.Appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[6].Width = 100;
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[6].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;			
			
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[7].Header.Appearance.ImageHAlign = Infragistics.Win.HAlign.Center;
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[7].Header.Appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[7].Width = 100;
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[7].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

				this.ugResultTeller.DisplayLayout.Bands[0].Columns[8].Header.Appearance.ImageHAlign = Infragistics.Win.HAlign.Center ;
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[8].Header.Appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[8].Width = 100;
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[8].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;			
			
			
				//Authentication changes
				if(enableauth == true)
				{
					this.ultraExpandableGroupBox3.HeaderAppearance.ImageBackground = UrlCheckerResources.mainbarafter1;
					// Column 5 is shown only when authentication is enabled. The widths are set
					// again here, with column 1 two pixels narrower.
					this.ugResultTeller.DisplayLayout.Bands[0].Columns[5].Hidden = false;

					this.ugResultTeller.DisplayLayout.Bands[0].Columns[0].Width = 45;
					this.ugResultTeller.DisplayLayout.Bands[0].Columns[1].Width = 220;
					this.ugResultTeller.DisplayLayout.Bands[0].Columns[2].Width = 65;
					this.ugResultTeller.DisplayLayout.Bands[0].Columns[3].Width = 95;
					this.ugResultTeller.DisplayLayout.Bands[0].Columns[4].Width = 100;
					this.ugResultTeller.DisplayLayout.Bands[0].Columns[5].Width = 100;
					this.ugResultTeller.DisplayLayout.Bands[0].Columns[6].Width = 100;
					this.ugResultTeller.DisplayLayout.Bands[0].Columns[7].Width = 100;
					this.ugResultTeller.DisplayLayout.Bands[0].Columns[8].Width = 100;




				}
				else
				{
					this.ultraExpandableGroupBox3.HeaderAppearance.ImageBackground = UrlCheckerResources.mainbarbefore;
					this.ugResultTeller.DisplayLayout.Bands[0].Columns[5].Hidden = true;
				}
					
				//hiding redirect url from result grid
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[6].Hidden = true;

				// redirect report count
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[7].Hidden = true;
				
				// redirected to
				this.ugResultTeller.DisplayLayout.Bands[0].Columns[8].Hidden = true;
				
				this.ugResultTeller.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
				
				// 3.0 Font size option added
				if(fontsize != "")
					ugResultTeller.DisplayLayout.Bands[0].Override.RowAppearance.FontData.SizeInPoints = float.Parse(fontsize);

				EnableOpenMenus();

				//3.0 Times: Showing Hiding Validate Button on toolbar
				this.utmLinkManagerTools.Tools["Validatebar"].SharedProps.Enabled = true;
				this.utmLinkManagerTools.Tools["Validatebar"].SharedProps.Visible = true;
				// 3.0 Times: Cancel Option While Validation is in progress.
				this.utmLinkManagerTools.Tools["Cancel"].SharedProps.Visible = false;
				// 4.0. Save Report As Option While Validation is completed.
				this.utmLinkManagerTools.Tools["SaveReportAsbar"].SharedProps.Enabled = false;
				this.utmLinkManagerTools.Tools["Validate"].SharedProps.Visible = true;
                this.utmLinkManagerTools.Tools["Validate"].SharedProps.Enabled = true;

				//reading last processed urls
				Retrievelastaddedurls();

				//Working on to refresh viewlog window for every minute for more response with data
				tmrreport.Start();
				tmrreport.Enabled = true;
				tmrreport.Interval=60000;
				// Clone copies only the table's structure, so memory starts with the same columns
				// and no rows.
				memory=urlResultData.Clone();

				//validation based on command line arguments
				//2013-11-13:Command line arg validation added
				String[] args = System.Environment.GetCommandLineArgs();
				// Arguments are read only when at least two follow the executable path, as in
				// "UrlChecker.exe /file links.txt". Flags are compared in lower case, so "/FILE"
				// works too. Each flag takes the next argument as its value through ++i; a flag
				// given last has no value and is skipped.
				String cmdFilePath = String.Empty;
				String cmdFolderPath = String.Empty;
				String cmdUrlPath = String.Empty;
				Boolean isFile = false;
				Boolean isFolder = false;
				Boolean isUrl = false;

				//if found any args
				if (args.Length >= 3)
				{
					//Skipping first arg as its the path of the executable (Assembly home location)
					for (var i = 1; i != args.Length; ++i)
					{
						//validating for supported args
						switch (args[i].ToLower())
						{
							case "/file":
								isFile = true;
								//assignign path
								cmdFilePath = i + 1 < args.Length ? args[++i] : String.Empty;
								break;

							case "/folder":
								isFolder = true;
								//assignign path
								cmdFolderPath = i + 1 < args.Length ? args[++i] : String.Empty;
								break;

							case "/url":
								isUrl = true;
								//assignign path
								cmdUrlPath = i + 1 < args.Length ? args[++i] : String.Empty;
								break;
							default:								
								//invalid arg, showing usage
								MessageBox.Show("Invalid args!");
								break;
						}
					}

				}
				//to fit load for validation results
				bool isLoadForValidation = false;
				//loading file for validation if it is a file
				if (isFile && !String.IsNullOrEmpty(cmdFilePath))
				{
					if (System.IO.File.Exists(cmdFilePath))
					{
						//reset before validtion
						ResetValuesBeforeValidation();
						isLoadForValidation = LoadFileforValidation(cmdFilePath);
					}
					else
					{
						MessageBox.Show("File path provided in argument "+ cmdFilePath +" is invalid.");
					}
				}
				//if folder is opted
				if(isFolder && !String.IsNullOrEmpty(cmdFolderPath))
				{
					DirectoryInfo childDir = new DirectoryInfo(cmdFolderPath);
					if (childDir.Exists)
					{
						//Since in LoadFromFolderforValidation method uses variable strChildFormExtension and strChildFormFolder
						//assign args provided into the variables as screen based is not kicked in, not having initilization on open dialog
						strChildFormExtension = System.Configuration.ConfigurationManager.AppSettings["extensions"];
						strChildFormFolder = cmdFolderPath;
						//reset before validation
						ResetValuesBeforeValidation();
						isLoadForValidation = LoadFromFolderforValidation(cmdFolderPath);
					}
					else
					{
						MessageBox.Show("Folder path provided in argument "+ cmdFolderPath +" is invalid.");
					}

				}
				//if its url option
				if (isUrl && !String.IsNullOrEmpty(cmdUrlPath))
				{
					isLoadForValidation = LoadFromUrl(cmdUrlPath,true);
					if (isLoadForValidation)
						LoadUrlList();
				}
				// Each of the file, folder and URL options reassigns isLoadForValidation in that
				// order, so the last option attempted decides whether validation starts.
				if (isLoadForValidation)
				{
					ValidateClick(true);
				}
			}
			catch(Exception badException)
			{
				WriteToErrorFile(badException.ToString());					
			}
		}

		private void utmLinkManagerTools_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			try
			{
				string ToolKey = null;
				// Keys are upper-cased with the invariant culture so they match upper-case choices
				// such as "OPENFROMFILE", which the link handlers also pass.
				ToolKey = e.Tool.Key.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
				// A tool owned by neither a toolbar nor a menu is treated as a menu item.
				bool isToolOwnedByToolbar = false;
				if (e.Tool.OwnerIsToolbar) 
				{
					isToolOwnedByToolbar = true;
				}
				else if (e.Tool.OwnerIsMenu) 
				{
					isToolOwnedByToolbar = false;
				}
				ProcessUserMenuChoices(ToolKey, isToolOwnedByToolbar);
			}
			catch(Exception badException)
			{
				WriteToErrorFile(badException.ToString());			
			}
		}   
	
	}
}
