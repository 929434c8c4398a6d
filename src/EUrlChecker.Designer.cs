using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using Appearance = Infragistics.Win.Appearance;

namespace UrlChecker
{
	public partial class EUrlChecker : System.Windows.Forms.Form
	{
		#region Windows Form Designer declarations

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utmLinkManagerTools;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugResultTeller;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmURLChecker_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmURLChecker_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmURLChecker_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmURLChecker_Toolbars_Dock_Area_Right;
		private System.Windows.Forms.Timer tmrMain;
		private System.Windows.Forms.Panel LinkManager_Fill_Panel;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox4;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
		private System.Windows.Forms.Label lblsystime;
		private System.Windows.Forms.Panel pnltop;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox3;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
		private System.Windows.Forms.Label lblLoading;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox2;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox1;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
		private System.Windows.Forms.Panel pnlResult;
		private System.Windows.Forms.Label lbleveryrun;
		private System.Windows.Forms.Label lbllastruntime;
		private System.Windows.Forms.PictureBox picline;
		private System.Windows.Forms.Label lblnextrun;
		private System.Windows.Forms.PictureBox greenrotate;
		private System.Windows.Forms.LinkLabel linkLabel4;
		private System.Windows.Forms.Label lblOthersbar;
		private System.Windows.Forms.Label lblNFoundbar;
		private System.Windows.Forms.Label lblOthersCount;
		private System.Windows.Forms.Label lblNotFoundCount;
		private System.Windows.Forms.Label lblFoundCount;
		private System.Windows.Forms.Label lblOthers;
		private System.Windows.Forms.Label lblNotFound;
		private System.Windows.Forms.Label lblFound;
		private System.Windows.Forms.Label lblFoundbar;
		private System.Windows.Forms.Label lblURLS2CHECKC;
		private System.Windows.Forms.Label lblURLS2CHECK;
		private System.Windows.Forms.Label lblURLSCheckedC;
		private System.Windows.Forms.Label lblURLSChecked;
		private System.Windows.Forms.Label lblTotalURLsC;
		private System.Windows.Forms.Label lblTotalURLs;
		private System.Windows.Forms.Panel pnlValidateTasks;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label lblvalidate;
		private System.Windows.Forms.Label lblselectfolder;
		private System.Windows.Forms.Label lblseleturl;
		private System.Windows.Forms.Label lblseletfiletext;
		private System.Windows.Forms.Label lbladdurltext;
		private System.Windows.Forms.Label lblor2;
		private System.Windows.Forms.PictureBox imgrecvalidate;
		private System.Windows.Forms.PictureBox imgvalidate;
		private System.Windows.Forms.PictureBox imgarrow2;
		private System.Windows.Forms.PictureBox imgarrow1;
		private System.Windows.Forms.PictureBox imgstep2;
		private System.Windows.Forms.PictureBox picStep1;
		private System.Windows.Forms.Label lblOr;
		private System.Windows.Forms.PictureBox imgfile;
		private System.Windows.Forms.PictureBox imgurl;
		private System.Windows.Forms.PictureBox imgfolder;
		private System.Windows.Forms.PictureBox imgadd;
		private System.Windows.Forms.PictureBox PictureBox8;
		private System.Windows.Forms.PictureBox PictureBox7;
		private System.Windows.Forms.PictureBox PictureBox9;
		private Infragistics.Win.UltraWinStatusBar.UltraStatusBar sbUSB;
		private System.Windows.Forms.HelpProvider HPHelp;
		private System.Windows.Forms.FolderBrowserDialog fbdOpenFolder;
		private System.Windows.Forms.Timer tmrthread;
		private System.Windows.Forms.FolderBrowserDialog fbdsaveloglocation;
		private System.Windows.Forms.Timer tmrreport;
		private System.Windows.Forms.Timer systimer;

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

		#endregion

		[DebuggerStepThrough()]private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Appearance appearance8 = new Appearance();
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EUrlChecker));
            UltraToolbar ultraToolbar1 = new UltraToolbar("File");
            Appearance appearance32 = new Appearance();
            PopupMenuTool popupMenuTool1 = new PopupMenuTool("File");
            PopupMenuTool popupMenuTool2 = new PopupMenuTool("Edit");
            PopupMenuTool popupMenuTool3 = new PopupMenuTool("Tools");
            PopupMenuTool popupMenuTool4 = new PopupMenuTool("Help");
            UltraToolbar ultraToolbar2 = new UltraToolbar("UTToolbar");
            Appearance appearance33 = new Appearance();
            PopupMenuTool popupMenuTool5 = new PopupMenuTool("Openbar");
            ButtonTool tmnuValidate = new ButtonTool("Validate");
            ButtonTool validatebar = new ButtonTool("Validatebar");
            ButtonTool tmnuCancel = new ButtonTool("Cancel");
            ButtonTool tmnuemail = new ButtonTool("EmailAlerts");
            PopupMenuTool popupMenuTool6 = new PopupMenuTool("SaveReportAsbar");
            ButtonTool tmnuSettings = new ButtonTool("Settings");
            ButtonTool tmnuActivity = new ButtonTool("Activity");
            ButtonTool helpbar = new ButtonTool("Helpbar");
            PopupMenuTool popupMenuTool7 = new PopupMenuTool("Help");
            ButtonTool tmnuGettingStarted = new ButtonTool("HelpTopics");
            ButtonTool tmnuRegister = new ButtonTool("Register");
            ButtonTool tmnuSupport = new ButtonTool("Support");
            ButtonTool tmnuAbout = new ButtonTool("About");
            ButtonTool tmnuExit = new ButtonTool("Exit");
            Appearance appearance34 = new Appearance();
            PopupMenuTool popupMenuTool8 = new PopupMenuTool("Edit");
            PopupMenuTool popupMenuTool9 = new PopupMenuTool("Openbar");
            ButtonTool copybar = new ButtonTool("Copybar");
            ButtonTool tmnuClear = new ButtonTool("Clear");
            PopupMenuTool popupMenuTool10 = new PopupMenuTool("Tools");
            ButtonTool tmnuOptions = new ButtonTool("Options");
            ButtonTool tmnutoolOptions = new ButtonTool("Options");
            Appearance appearance35 = new Appearance();
            ButtonTool tmnuRegister1 = new ButtonTool("Register");
            Appearance appearance36 = new Appearance();
            ButtonTool tmnuSupport1 = new ButtonTool("Support");
            Appearance appearance37 = new Appearance();
            ButtonTool tmnuAbout1 = new ButtonTool("About");
            Appearance appearance38 = new Appearance();
            PopupMenuTool openbar = new PopupMenuTool("Openbar");
            Appearance appearance39 = new Appearance();
            ButtonTool addnewbar = new ButtonTool("addnew");
            ButtonTool OpenFromFilebar = new ButtonTool("OpenFromFile");
            ButtonTool OpenFromURLbar = new ButtonTool("OpenFromURL");
            ButtonTool OpenFromFolderbar = new ButtonTool("OpenFromFolder");
            PopupMenuTool popupMenuTool11 = new PopupMenuTool("SaveReportAsbar");
            Appearance appearance40 = new Appearance();
            ButtonTool saveTextbar = new ButtonTool("TextFile");
            ButtonTool saveHTMLbar = new ButtonTool("HTMLbar");
            ButtonTool saveXMLbar = new ButtonTool("XMLbar");
            ButtonTool savePDFbar = new ButtonTool("PDF");
            ButtonTool XMLbar = new ButtonTool("XMLbar");
            Appearance appearance41 = new Appearance();
            ButtonTool HTMLbar = new ButtonTool("HTMLbar");
            Appearance appearance42 = new Appearance();
            ButtonTool tmnuCopy = new ButtonTool("Copybar");
            Appearance appearance43 = new Appearance();
            ButtonTool tmnuBrowseToFolder = new ButtonTool("BrowseTobar");
            Appearance appearance44 = new Appearance();
            ButtonTool tmnuValidate1 = new ButtonTool("Validatebar");
            Appearance appearance45 = new Appearance();
            ButtonTool helpbar1 = new ButtonTool("Helpbar");
            Appearance appearance46 = new Appearance();
            PopupMenuTool popupMenuTool12 = new PopupMenuTool("File");
            ButtonTool tmnuOpenProfile = new ButtonTool("OpenProfile");
            ButtonTool tmnuSaveProfiles = new ButtonTool("SaveProfiles");
            PopupMenuTool popupMenuTool13 = new PopupMenuTool("SaveReportAsbar");
            ButtonTool tmnuExit1 = new ButtonTool("Exit");
            ButtonTool tmnuOpenFromFile = new ButtonTool("OpenFromFile");
            Appearance appearance47 = new Appearance();
            Appearance appearance48 = new Appearance();
            ButtonTool tmnuOpenFromURL = new ButtonTool("OpenFromURL");
            Appearance appearance49 = new Appearance();
            ButtonTool saveTextbar1 = new ButtonTool("TextFile");
            Appearance appearance50 = new Appearance();
            PopupMenuTool UltraContextMenu = new PopupMenuTool("GridContextMenu");
            ButtonTool cmnuValidateSel = new ButtonTool("SpecificValidate");
            ButtonTool cmnuReport = new ButtonTool("Report");
            ButtonTool tmnuCopy1 = new ButtonTool("Copy");
            ButtonTool tmnuAddEditCrendentials = new ButtonTool("Add/EditCrendentials");
            ButtonTool tmnuBrowseToFolder1 = new ButtonTool("BrowseTobar");
            ButtonTool tmnuDelete = new ButtonTool("Delete");
            ButtonTool tmnuGettingStarted1 = new ButtonTool("HelpTopics");
            Appearance appearance51 = new Appearance();
            ButtonTool tmnuSettings1 = new ButtonTool("Settings");
            Appearance appearance52 = new Appearance();
            ButtonTool tmnuOpenFromFolder = new ButtonTool("OpenFromFolder");
            Appearance appearance53 = new Appearance();
            ButtonTool tmnuCancel1 = new ButtonTool("Cancel");
            Appearance appearance54 = new Appearance();
            ButtonTool tmnuAddNew = new ButtonTool("addnew");
            Appearance appearance55 = new Appearance();
            ButtonTool cmnureport = new ButtonTool("Report");
            Appearance appearance56 = new Appearance();
            Appearance appearance57 = new Appearance();
            ButtonTool tmnuValidate2 = new ButtonTool("Validate");
            Appearance appearance58 = new Appearance();
            ButtonTool tmnuSavePDF1 = new ButtonTool("PDF");
            Appearance appearance59 = new Appearance();
            ButtonTool tmnuDelete1 = new ButtonTool("Delete");
            Appearance appearance60 = new Appearance();
            ButtonTool tmnuAdd = new ButtonTool("AddUrl");
            Appearance appearance61 = new Appearance();
            ButtonTool tmnuCopy2 = new ButtonTool("Copy");
            Appearance appearance62 = new Appearance();
            ButtonTool cmnuValidateSel1 = new ButtonTool("SpecificValidate");
            Appearance appearance63 = new Appearance();
            ButtonTool tmnuClear1 = new ButtonTool("Clear");
            Appearance appearance64 = new Appearance();
            ButtonTool saveProfilesbar = new ButtonTool("SaveProfiles");
            Appearance appearance65 = new Appearance();
            ButtonTool tmnuAddEditCrendentials1 = new ButtonTool("Add/EditCrendentials");
            Appearance appearance66 = new Appearance();
            ButtonTool tmnuAct1 = new ButtonTool("Activity");
            Appearance appearance67 = new Appearance();
            ButtonTool openprofilebar = new ButtonTool("OpenProfile");
            Appearance appearance68 = new Appearance();
            PopupMenuTool popupMenuTool14 = new PopupMenuTool("AddNewUrl");
            ButtonTool tmnuAdd1 = new ButtonTool("AddUrl");
            ButtonTool tmnuemail1 = new ButtonTool("EmailAlerts");
            Appearance appearance69 = new Appearance();
            Appearance appearance70 = new Appearance();
            Appearance appearance71 = new Appearance();
            Appearance appearance72 = new Appearance();
            UltraGridBand ultraGridBand1 = new UltraGridBand("", -1);
            Appearance appearance73 = new Appearance();
            Appearance appearance74 = new Appearance();
            Appearance appearance75 = new Appearance();
            Appearance appearance76 = new Appearance();
            ColScrollRegion colScrollRegion1 = new ColScrollRegion(876);
            ColScrollRegion colScrollRegion2 = new ColScrollRegion(858);
            ColScrollRegion colScrollRegion3 = new ColScrollRegion(871);
            ColScrollRegion colScrollRegion4 = new ColScrollRegion(837);
            Appearance appearance77 = new Appearance();
            Appearance appearance78 = new Appearance();
            Appearance appearance79 = new Appearance();
            Appearance appearance80 = new Appearance();
            ScrollBarLook scrollBarLook1 = new ScrollBarLook();
            Appearance appearance81 = new Appearance();
            Appearance appearance82 = new Appearance();
            Appearance appearance83 = new Appearance();
            Appearance appearance84 = new Appearance();
            Appearance appearance85 = new Appearance();
            Appearance appearance86 = new Appearance();
            Appearance appearance87 = new Appearance();
            Appearance appearance88 = new Appearance();
            Appearance appearance89 = new Appearance();
            Appearance appearance90 = new Appearance();
            Appearance appearance91 = new Appearance();
            Appearance appearance92 = new Appearance();
            UltraStatusPanel ultraStatusPanel1 = new UltraStatusPanel();
            UltraStatusPanel ultraStatusPanel2 = new UltraStatusPanel();
            UltraStatusPanel ultraStatusPanel3 = new UltraStatusPanel();
            Appearance appearance93 = new Appearance();
            UltraStatusPanel ultraStatusPanel4 = new UltraStatusPanel();
            Appearance appearance94 = new Appearance("currenttime");
            UltraStatusPanel ultraStatusPanel5 = new UltraStatusPanel();
            Appearance appearance95 = new Appearance();
            UltraStatusPanel ultraStatusPanel6 = new UltraStatusPanel();
            Appearance appearance96 = new Appearance();
            UltraStatusPanel ultraStatusPanel7 = new UltraStatusPanel();
            Appearance appearance97 = new Appearance();
            UltraStatusPanel ultraStatusPanel8 = new UltraStatusPanel();
            Appearance appearance98 = new Appearance();
            UltraStatusPanel ultraStatusPanel9 = new UltraStatusPanel();
            Appearance appearance99 = new Appearance();
            this.utmLinkManagerTools = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.ugResultTeller = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._frmURLChecker_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmURLChecker_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmURLChecker_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmURLChecker_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tmrMain = new System.Windows.Forms.Timer(this.components);
            this.LinkManager_Fill_Panel = new System.Windows.Forms.Panel();
            this.ultraExpandableGroupBox4 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel4 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.lblsystime = new System.Windows.Forms.Label();
            this.pnltop = new System.Windows.Forms.Panel();
            this.ultraExpandableGroupBox3 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.lblLoading = new System.Windows.Forms.Label();
            this.ultraExpandableGroupBox2 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraExpandableGroupBox1 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.pnlResult = new System.Windows.Forms.Panel();
            this.lbleveryrun = new System.Windows.Forms.Label();
            this.lbllastruntime = new System.Windows.Forms.Label();
            this.picline = new System.Windows.Forms.PictureBox();
            this.lblnextrun = new System.Windows.Forms.Label();
            this.greenrotate = new System.Windows.Forms.PictureBox();
            this.linkLabel4 = new System.Windows.Forms.LinkLabel();
            this.lblOthersbar = new System.Windows.Forms.Label();
            this.lblNFoundbar = new System.Windows.Forms.Label();
            this.lblOthersCount = new System.Windows.Forms.Label();
            this.lblNotFoundCount = new System.Windows.Forms.Label();
            this.lblFoundCount = new System.Windows.Forms.Label();
            this.lblOthers = new System.Windows.Forms.Label();
            this.lblNotFound = new System.Windows.Forms.Label();
            this.lblFound = new System.Windows.Forms.Label();
            this.lblFoundbar = new System.Windows.Forms.Label();
            this.lblURLS2CHECKC = new System.Windows.Forms.Label();
            this.lblURLS2CHECK = new System.Windows.Forms.Label();
            this.lblURLSCheckedC = new System.Windows.Forms.Label();
            this.lblURLSChecked = new System.Windows.Forms.Label();
            this.lblTotalURLsC = new System.Windows.Forms.Label();
            this.lblTotalURLs = new System.Windows.Forms.Label();
            this.pnlValidateTasks = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.lblvalidate = new System.Windows.Forms.Label();
            this.lblselectfolder = new System.Windows.Forms.Label();
            this.lblseleturl = new System.Windows.Forms.Label();
            this.lblseletfiletext = new System.Windows.Forms.Label();
            this.lbladdurltext = new System.Windows.Forms.Label();
            this.lblor2 = new System.Windows.Forms.Label();
            this.imgrecvalidate = new System.Windows.Forms.PictureBox();
            this.imgvalidate = new System.Windows.Forms.PictureBox();
            this.imgarrow2 = new System.Windows.Forms.PictureBox();
            this.imgarrow1 = new System.Windows.Forms.PictureBox();
            this.imgstep2 = new System.Windows.Forms.PictureBox();
            this.picStep1 = new System.Windows.Forms.PictureBox();
            this.lblOr = new System.Windows.Forms.Label();
            this.imgfile = new System.Windows.Forms.PictureBox();
            this.imgurl = new System.Windows.Forms.PictureBox();
            this.imgfolder = new System.Windows.Forms.PictureBox();
            this.imgadd = new System.Windows.Forms.PictureBox();
            this.PictureBox8 = new System.Windows.Forms.PictureBox();
            this.PictureBox7 = new System.Windows.Forms.PictureBox();
            this.PictureBox9 = new System.Windows.Forms.PictureBox();
            this.sbUSB = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.HPHelp = new System.Windows.Forms.HelpProvider();
            this.fbdOpenFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.tmrthread = new System.Windows.Forms.Timer(this.components);
            this.fbdsaveloglocation = new System.Windows.Forms.FolderBrowserDialog();
            this.tmrreport = new System.Windows.Forms.Timer(this.components);
            this.systimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.utmLinkManagerTools)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugResultTeller)).BeginInit();
            this.LinkManager_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox4)).BeginInit();
            this.ultraExpandableGroupBox4.SuspendLayout();
            this.ultraExpandableGroupBoxPanel4.SuspendLayout();
            this.pnltop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox3)).BeginInit();
            this.ultraExpandableGroupBox3.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox2)).BeginInit();
            this.ultraExpandableGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).BeginInit();
            this.ultraExpandableGroupBox1.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.pnlResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.greenrotate)).BeginInit();
            this.pnlValidateTasks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgrecvalidate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgvalidate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgarrow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgarrow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgstep2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStep1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgurl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgfolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgadd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox9)).BeginInit();
            this.SuspendLayout();
            // 
            // utmLinkManagerTools
            // 
            this.utmLinkManagerTools.AlwaysShowMenusExpanded = Infragistics.Win.DefaultableBoolean.True;
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.FontData.Name = resources.GetString("resource.Name");
            this.utmLinkManagerTools.Appearance = appearance8;
            this.utmLinkManagerTools.DesignerFlags = 1;
            this.utmLinkManagerTools.DockWithinContainer = this;
            this.utmLinkManagerTools.ImageSizeSmall = new System.Drawing.Size(24, 25);
            this.utmLinkManagerTools.LockToolbars = true;
            this.utmLinkManagerTools.MenuSettings.IsSideStripVisible = Infragistics.Win.DefaultableBoolean.False;
            this.utmLinkManagerTools.SaveSettings = true;
            this.utmLinkManagerTools.SettingsKey = "EUrlChecker.utmLinkManagerTools123";
            this.utmLinkManagerTools.ShowFullMenusDelay = 500;
            this.utmLinkManagerTools.ShowQuickCustomizeButton = false;
            this.utmLinkManagerTools.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.FloatingLocation = new System.Drawing.Point(341, 366);
            ultraToolbar1.FloatingSize = new System.Drawing.Size(230, 22);
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance32.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance32.ImageBackground")));
            appearance32.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance32.ImageVAlign = Infragistics.Win.VAlign.Top;
            ultraToolbar1.Settings.Appearance = appearance32;
            ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.ShowInToolbarList = false;
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            popupMenuTool2,
            popupMenuTool3,
            popupMenuTool4});
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 1;
            ultraToolbar2.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance33.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance33.ImageBackground")));
            appearance33.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            ultraToolbar2.Settings.Appearance = appearance33;
            ultraToolbar2.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar2.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar2.ShowInToolbarList = false;
            resources.ApplyResources(ultraToolbar2, "ultraToolbar2");
            popupMenuTool5.InstanceProps.IsFirstInGroup = true;
            tmnuValidate.InstanceProps.IsFirstInGroup = true;
            validatebar.InstanceProps.IsFirstInGroup = true;
            tmnuCancel.InstanceProps.IsFirstInGroup = true;
            tmnuemail.InstanceProps.IsFirstInGroup = true;
            popupMenuTool6.InstanceProps.IsFirstInGroup = true;
            tmnuSettings.InstanceProps.IsFirstInGroup = true;
            tmnuActivity.InstanceProps.IsFirstInGroup = true;
            helpbar.InstanceProps.IsFirstInGroup = true;
            ultraToolbar2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool5,
            tmnuValidate,
            validatebar,
            tmnuCancel,
            tmnuemail,
            popupMenuTool6,
            tmnuSettings,
            tmnuActivity,
            helpbar});
            this.utmLinkManagerTools.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2});
            this.utmLinkManagerTools.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.BelowImage;
            popupMenuTool7.Settings.IsSideStripVisible = Infragistics.Win.DefaultableBoolean.False;
            popupMenuTool7.SharedProps.Caption = resources.GetString("resource.Caption1");
            popupMenuTool7.SharedProps.Category = resources.GetString("resource.Category");
            popupMenuTool7.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption");
            popupMenuTool7.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            tmnuGettingStarted,
            tmnuRegister,
            tmnuSupport,
            tmnuAbout});
            appearance34.Image = resources.GetObject("appearance34.Image");
            tmnuExit.SharedProps.AppearancesSmall.Appearance = appearance34;
            tmnuExit.SharedProps.Caption = resources.GetString("resource.Caption2");
            tmnuExit.SharedProps.Category = resources.GetString("resource.Category1");
            tmnuExit.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption1");
            popupMenuTool8.SharedProps.Caption = resources.GetString("resource.Caption3");
            popupMenuTool8.SharedProps.Category = resources.GetString("resource.Category2");
            popupMenuTool8.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption2");
            popupMenuTool8.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool9,
            copybar,
            tmnuClear});
            popupMenuTool10.SharedProps.Caption = resources.GetString("resource.Caption4");
            popupMenuTool10.SharedProps.Category = resources.GetString("resource.Category3");
            popupMenuTool10.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption3");
            popupMenuTool10.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            tmnuOptions});
            appearance35.Image = resources.GetObject("appearance35.Image");
            tmnutoolOptions.SharedProps.AppearancesSmall.Appearance = appearance35;
            tmnutoolOptions.SharedProps.Caption = resources.GetString("resource.Caption5");
            tmnutoolOptions.SharedProps.Category = resources.GetString("resource.Category4");
            tmnutoolOptions.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption4");
            tmnutoolOptions.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance36.Image = resources.GetObject("appearance36.Image");
            tmnuRegister1.SharedProps.AppearancesSmall.Appearance = appearance36;
            tmnuRegister1.SharedProps.Caption = resources.GetString("resource.Caption6");
            tmnuRegister1.SharedProps.Category = resources.GetString("resource.Category5");
            tmnuRegister1.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption5");
            appearance37.Image = resources.GetObject("appearance37.Image");
            tmnuSupport1.SharedProps.AppearancesSmall.Appearance = appearance37;
            tmnuSupport1.SharedProps.Caption = resources.GetString("resource.Caption7");
            tmnuSupport1.SharedProps.Category = resources.GetString("resource.Category6");
            tmnuSupport1.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption6");
            appearance38.Image = resources.GetObject("appearance38.Image");
            tmnuAbout1.SharedProps.AppearancesSmall.Appearance = appearance38;
            tmnuAbout1.SharedProps.Caption = resources.GetString("resource.Caption8");
            tmnuAbout1.SharedProps.Category = resources.GetString("resource.Category7");
            tmnuAbout1.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption7");
            appearance39.Image = resources.GetObject("appearance39.Image");
            openbar.SharedProps.AppearancesSmall.Appearance = appearance39;
            openbar.SharedProps.Caption = resources.GetString("resource.Caption9");
            openbar.SharedProps.Category = resources.GetString("resource.Category8");
            openbar.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption8");
            openbar.SharedProps.ToolTipText = resources.GetString("resource.ToolTipText");
            addnewbar.InstanceProps.IsFirstInGroup = true;
            OpenFromFilebar.InstanceProps.IsFirstInGroup = true;
            OpenFromURLbar.InstanceProps.IsFirstInGroup = true;
            OpenFromFolderbar.InstanceProps.IsFirstInGroup = true;
            openbar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            addnewbar,
            OpenFromFilebar,
            OpenFromURLbar,
            OpenFromFolderbar});
            popupMenuTool11.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            appearance40.Image = resources.GetObject("appearance40.Image");
            popupMenuTool11.SharedProps.AppearancesSmall.Appearance = appearance40;
            popupMenuTool11.SharedProps.Caption = resources.GetString("resource.Caption10");
            popupMenuTool11.SharedProps.Category = resources.GetString("resource.Category9");
            popupMenuTool11.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption9");
            popupMenuTool11.SharedProps.ToolTipText = resources.GetString("resource.ToolTipText1");
            popupMenuTool11.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            saveTextbar,
            saveHTMLbar,
            saveXMLbar,
            savePDFbar});
            appearance41.Image = resources.GetObject("appearance41.Image");
            XMLbar.SharedProps.AppearancesSmall.Appearance = appearance41;
            XMLbar.SharedProps.Caption = resources.GetString("resource.Caption11");
            XMLbar.SharedProps.Category = resources.GetString("resource.Category10");
            XMLbar.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption10");
            appearance42.Image = resources.GetObject("appearance42.Image");
            HTMLbar.SharedProps.AppearancesSmall.Appearance = appearance42;
            HTMLbar.SharedProps.Caption = resources.GetString("resource.Caption12");
            HTMLbar.SharedProps.Category = resources.GetString("resource.Category11");
            HTMLbar.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption11");
            appearance43.Image = resources.GetObject("appearance43.Image");
            tmnuCopy.SharedProps.AppearancesSmall.Appearance = appearance43;
            tmnuCopy.SharedProps.Caption = resources.GetString("resource.Caption13");
            tmnuCopy.SharedProps.Category = resources.GetString("resource.Category12");
            tmnuCopy.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption12");
            appearance44.Image = resources.GetObject("appearance44.Image");
            tmnuBrowseToFolder.SharedProps.AppearancesSmall.Appearance = appearance44;
            tmnuBrowseToFolder.SharedProps.Caption = resources.GetString("resource.Caption14");
            tmnuBrowseToFolder.SharedProps.Category = resources.GetString("resource.Category13");
            tmnuBrowseToFolder.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption13");
            appearance45.Image = resources.GetObject("appearance45.Image");
            tmnuValidate1.SharedProps.AppearancesSmall.Appearance = appearance45;
            tmnuValidate1.SharedProps.Caption = resources.GetString("resource.Caption15");
            tmnuValidate1.SharedProps.Category = resources.GetString("resource.Category14");
            tmnuValidate1.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption14");
            appearance46.Image = resources.GetObject("appearance46.Image");
            helpbar1.SharedProps.AppearancesSmall.Appearance = appearance46;
            helpbar1.SharedProps.Caption = resources.GetString("resource.Caption16");
            helpbar1.SharedProps.Category = resources.GetString("resource.Category15");
            helpbar1.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption15");
            helpbar1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            popupMenuTool12.SharedProps.Caption = resources.GetString("resource.Caption17");
            popupMenuTool12.SharedProps.Category = resources.GetString("resource.Category16");
            popupMenuTool12.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption16");
            popupMenuTool12.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            tmnuOpenProfile,
            tmnuSaveProfiles,
            popupMenuTool13,
            tmnuExit1});
            appearance47.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            tmnuOpenFromFile.SharedProps.AppearancesLarge.AppearanceOnMenu = appearance47;
            appearance48.Image = resources.GetObject("appearance48.Image");
            tmnuOpenFromFile.SharedProps.AppearancesSmall.Appearance = appearance48;
            tmnuOpenFromFile.SharedProps.Caption = resources.GetString("resource.Caption18");
            tmnuOpenFromFile.SharedProps.Category = resources.GetString("resource.Category17");
            tmnuOpenFromFile.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption17");
            appearance49.Image = resources.GetObject("appearance49.Image");
            tmnuOpenFromURL.SharedProps.AppearancesSmall.Appearance = appearance49;
            tmnuOpenFromURL.SharedProps.Caption = resources.GetString("resource.Caption19");
            tmnuOpenFromURL.SharedProps.Category = resources.GetString("resource.Category18");
            tmnuOpenFromURL.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption18");
            appearance50.Image = resources.GetObject("appearance50.Image");
            saveTextbar1.SharedProps.AppearancesSmall.Appearance = appearance50;
            saveTextbar1.SharedProps.Caption = resources.GetString("resource.Caption20");
            saveTextbar1.SharedProps.Category = resources.GetString("resource.Category19");
            saveTextbar1.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption19");
            UltraContextMenu.SharedProps.Caption = resources.GetString("resource.Caption21");
            UltraContextMenu.SharedProps.Category = resources.GetString("resource.Category20");
            UltraContextMenu.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            cmnuValidateSel,
            cmnuReport,
            tmnuCopy1,
            tmnuAddEditCrendentials,
            tmnuBrowseToFolder1,
            tmnuDelete});
            appearance51.Image = resources.GetObject("appearance51.Image");
            tmnuGettingStarted1.SharedProps.AppearancesSmall.Appearance = appearance51;
            tmnuGettingStarted1.SharedProps.Caption = resources.GetString("resource.Caption22");
            tmnuGettingStarted1.SharedProps.Category = resources.GetString("resource.Category21");
            tmnuGettingStarted1.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption20");
            tmnuGettingStarted1.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F1;
            appearance52.Image = resources.GetObject("appearance52.Image");
            tmnuSettings1.SharedProps.AppearancesSmall.Appearance = appearance52;
            tmnuSettings1.SharedProps.Caption = resources.GetString("resource.Caption23");
            tmnuSettings1.SharedProps.Category = resources.GetString("resource.Category22");
            tmnuSettings1.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption21");
            tmnuSettings1.SharedProps.ToolTipText = resources.GetString("resource.ToolTipText2");
            appearance53.Image = resources.GetObject("appearance53.Image");
            tmnuOpenFromFolder.SharedProps.AppearancesSmall.Appearance = appearance53;
            tmnuOpenFromFolder.SharedProps.Caption = resources.GetString("resource.Caption24");
            tmnuOpenFromFolder.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption22");
            appearance54.Image = resources.GetObject("appearance54.Image");
            tmnuCancel1.SharedProps.AppearancesSmall.Appearance = appearance54;
            tmnuCancel1.SharedProps.Caption = resources.GetString("resource.Caption25");
            appearance55.Image = resources.GetObject("appearance55.Image");
            tmnuAddNew.SharedProps.AppearancesSmall.Appearance = appearance55;
            tmnuAddNew.SharedProps.Caption = resources.GetString("resource.Caption26");
            tmnuAddNew.SharedProps.ToolTipText = resources.GetString("resource.ToolTipText3");
            appearance56.Image = resources.GetObject("appearance56.Image");
            cmnureport.SharedProps.AppearancesLarge.Appearance = appearance56;
            appearance57.Image = resources.GetObject("appearance57.Image");
            cmnureport.SharedProps.AppearancesSmall.Appearance = appearance57;
            cmnureport.SharedProps.Caption = resources.GetString("resource.Caption27");
            cmnureport.SharedProps.Category = resources.GetString("resource.Category23");
            appearance58.Image = resources.GetObject("appearance58.Image");
            tmnuValidate2.SharedProps.AppearancesSmall.Appearance = appearance58;
            tmnuValidate2.SharedProps.Caption = resources.GetString("resource.Caption28");
            tmnuValidate2.SharedProps.ToolTipText = resources.GetString("resource.ToolTipText4");
            appearance59.Image = resources.GetObject("appearance59.Image");
            tmnuSavePDF1.SharedProps.AppearancesSmall.Appearance = appearance59;
            tmnuSavePDF1.SharedProps.Caption = resources.GetString("resource.Caption29");
            tmnuSavePDF1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance60.Image = resources.GetObject("appearance60.Image");
            tmnuDelete1.SharedProps.AppearancesSmall.Appearance = appearance60;
            tmnuDelete1.SharedProps.Caption = resources.GetString("resource.Caption30");
            appearance61.Image = resources.GetObject("appearance61.Image");
            tmnuAdd.SharedProps.AppearancesSmall.Appearance = appearance61;
            tmnuAdd.SharedProps.Caption = resources.GetString("resource.Caption31");
            appearance62.Image = resources.GetObject("appearance62.Image");
            tmnuCopy2.SharedProps.AppearancesSmall.Appearance = appearance62;
            tmnuCopy2.SharedProps.Caption = resources.GetString("resource.Caption32");
            appearance63.Image = resources.GetObject("appearance63.Image");
            cmnuValidateSel1.SharedProps.AppearancesSmall.Appearance = appearance63;
            cmnuValidateSel1.SharedProps.Caption = resources.GetString("resource.Caption33");
            cmnuValidateSel1.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption23");
            appearance64.Image = resources.GetObject("appearance64.Image");
            tmnuClear1.SharedProps.AppearancesSmall.Appearance = appearance64;
            tmnuClear1.SharedProps.Caption = resources.GetString("resource.Caption34");
            appearance65.Image = resources.GetObject("appearance65.Image");
            saveProfilesbar.SharedProps.AppearancesSmall.Appearance = appearance65;
            saveProfilesbar.SharedProps.Caption = resources.GetString("resource.Caption35");
            appearance66.Image = resources.GetObject("appearance66.Image");
            tmnuAddEditCrendentials1.SharedProps.AppearancesSmall.Appearance = appearance66;
            tmnuAddEditCrendentials1.SharedProps.Caption = resources.GetString("resource.Caption36");
            tmnuAddEditCrendentials1.SharedProps.ToolTipText = resources.GetString("resource.ToolTipText5");
            appearance67.Image = resources.GetObject("appearance67.Image");
            tmnuAct1.SharedProps.AppearancesSmall.Appearance = appearance67;
            tmnuAct1.SharedProps.Caption = resources.GetString("resource.Caption37");
            appearance68.Image = resources.GetObject("appearance68.Image");
            openprofilebar.SharedProps.AppearancesSmall.Appearance = appearance68;
            openprofilebar.SharedProps.Caption = resources.GetString("resource.Caption38");
            popupMenuTool14.SharedProps.Caption = resources.GetString("resource.Caption39");
            popupMenuTool14.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            tmnuAdd1});
            appearance69.Image = resources.GetObject("appearance69.Image");
            tmnuemail1.SharedProps.AppearancesSmall.Appearance = appearance69;
            tmnuemail1.SharedProps.Caption = resources.GetString("resource.Caption40");
            this.utmLinkManagerTools.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool7,
            tmnuExit,
            popupMenuTool8,
            popupMenuTool10,
            tmnutoolOptions,
            tmnuRegister1,
            tmnuSupport1,
            tmnuAbout1,
            openbar,
            popupMenuTool11,
            XMLbar,
            HTMLbar,
            tmnuCopy,
            tmnuBrowseToFolder,
            tmnuValidate1,
            helpbar1,
            popupMenuTool12,
            tmnuOpenFromFile,
            tmnuOpenFromURL,
            saveTextbar1,
            UltraContextMenu,
            tmnuGettingStarted1,
            tmnuSettings1,
            tmnuOpenFromFolder,
            tmnuCancel1,
            tmnuAddNew,
            cmnureport,
            tmnuValidate2,
            tmnuSavePDF1,
            tmnuDelete1,
            tmnuAdd,
            tmnuCopy2,
            cmnuValidateSel1,
            tmnuClear1,
            saveProfilesbar,
            tmnuAddEditCrendentials1,
            tmnuAct1,
            openprofilebar,
            popupMenuTool14,
            tmnuemail1});
            this.utmLinkManagerTools.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.utmLinkManagerTools_ToolClick);
            // 
            // ugResultTeller
            // 
            this.ugResultTeller.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Standard;
            resources.ApplyResources(this.ugResultTeller, "ugResultTeller");
            this.utmLinkManagerTools.SetContextMenuUltra(this.ugResultTeller, "GridContextMenu");
            appearance70.AlphaLevel = ((short)(125));
            appearance70.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            this.ugResultTeller.DisplayLayout.AddNewBox.Appearance = appearance70;
            this.ugResultTeller.DisplayLayout.AddNewBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance71.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            appearance71.ForeColor = System.Drawing.Color.White;
            this.ugResultTeller.DisplayLayout.AddNewBox.ButtonAppearance = appearance71;
            this.ugResultTeller.DisplayLayout.AddNewBox.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.ugResultTeller.DisplayLayout.AddNewBox.Prompt = resources.GetString("ugResultTeller.DisplayLayout.AddNewBox.Prompt");
            this.ugResultTeller.DisplayLayout.AddNewBox.Style = Infragistics.Win.UltraWinGrid.AddNewBoxStyle.Compact;
            appearance72.BackColor = System.Drawing.Color.White;
            appearance72.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance72.BorderColor = System.Drawing.Color.Cyan;
            appearance72.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            appearance72.FontData.Name = resources.GetString("resource.Name1");
            appearance72.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
            appearance72.ForeColor = System.Drawing.Color.Black;
            this.ugResultTeller.DisplayLayout.Appearance = appearance72;
            this.ugResultTeller.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.AutoPreviewEnabled = true;
            ultraGridBand1.ColHeadersVisible = false;
            appearance73.BackColor = System.Drawing.Color.Red;
            appearance73.BackColor2 = System.Drawing.Color.Lime;
            appearance73.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            ultraGridBand1.Header.Appearance = appearance73;
            ultraGridBand1.Header.Caption = resources.GetString("resource.Caption");
            ultraGridBand1.Header.Enabled = false;
            ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGridBand1.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            ultraGridBand1.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            ultraGridBand1.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            ultraGridBand1.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand1.Override.AllowGroupMoving = Infragistics.Win.UltraWinGrid.AllowGroupMoving.NotAllowed;
            ultraGridBand1.Override.AllowGroupSwapping = Infragistics.Win.UltraWinGrid.AllowGroupSwapping.NotAllowed;
            ultraGridBand1.Override.AllowMultiCellOperations = ((Infragistics.Win.UltraWinGrid.AllowMultiCellOperation)(2147483600));
            ultraGridBand1.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand1.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridBand1.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            appearance74.BorderColor = System.Drawing.Color.Gray;
            ultraGridBand1.Override.CellAppearance = appearance74;
            ultraGridBand1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance75.BorderColor = System.Drawing.Color.Gray;
            ultraGridBand1.Override.RowAppearance = appearance75;
            ultraGridBand1.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand1.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            ultraGridBand1.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            ultraGridBand1.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugResultTeller.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugResultTeller.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ugResultTeller.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance76.FontData.BoldAsString = resources.GetString("resource.BoldAsString1");
            appearance76.FontData.Name = resources.GetString("resource.Name2");
            appearance76.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints1")));
            appearance76.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(73)))), ((int)(((byte)(124)))));
            appearance76.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Tiled;
            this.ugResultTeller.DisplayLayout.CaptionAppearance = appearance76;
            this.ugResultTeller.DisplayLayout.ColScrollRegions.Add(colScrollRegion1);
            this.ugResultTeller.DisplayLayout.ColScrollRegions.Add(colScrollRegion2);
            this.ugResultTeller.DisplayLayout.ColScrollRegions.Add(colScrollRegion3);
            this.ugResultTeller.DisplayLayout.ColScrollRegions.Add(colScrollRegion4);
            this.ugResultTeller.DisplayLayout.MaxRowScrollRegions = 1;
            appearance77.BorderColor = System.Drawing.Color.Transparent;
            this.ugResultTeller.DisplayLayout.Override.ActiveCellAppearance = appearance77;
            this.ugResultTeller.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugResultTeller.DisplayLayout.Override.BorderStyleHeader = Infragistics.Win.UIElementBorderStyle.None;
            this.ugResultTeller.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance78.BorderColor = System.Drawing.Color.White;
            this.ugResultTeller.DisplayLayout.Override.CellAppearance = appearance78;
            appearance79.FontData.SizeInPoints = (float)(resources.GetObject("resource.SizeInPoints2"));
            appearance79.ForeColor = System.Drawing.Color.FromArgb(255, 192, 192);
            appearance79.ForegroundAlpha = Alpha.Transparent;
            appearance79.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance79.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance79.ImageVAlign = Infragistics.Win.VAlign.Bottom;
            appearance79.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance79.ThemedElementAlpha = Alpha.UseAlphaLevel;
            this.ugResultTeller.DisplayLayout.Override.HeaderAppearance = appearance79;
            appearance80.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            appearance80.FontData.Name = resources.GetString("resource.Name3");
            appearance80.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints3")));
            this.ugResultTeller.DisplayLayout.Override.RowAppearance = appearance80;
            this.ugResultTeller.DisplayLayout.Override.RowSpacingAfter = 1;
            this.ugResultTeller.DisplayLayout.Override.RowSpacingBefore = 1;
            this.ugResultTeller.DisplayLayout.RowConnectorColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            appearance81.BackColor = System.Drawing.Color.White;
            scrollBarLook1.Appearance = appearance81;
            appearance82.BackColor = System.Drawing.Color.White;
            appearance82.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance82.ImageVAlign = Infragistics.Win.VAlign.Top;
            scrollBarLook1.ButtonAppearance = appearance82;
            scrollBarLook1.ShowMinMaxButtons = Infragistics.Win.DefaultableBoolean.True;
            appearance83.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(190)))), ((int)(((byte)(221)))));
            scrollBarLook1.ThumbAppearance = appearance83;
            appearance84.BackColor = System.Drawing.Color.Transparent;
            scrollBarLook1.TrackAppearance = appearance84;
            this.ugResultTeller.DisplayLayout.ScrollBarLook = scrollBarLook1;
            this.ugResultTeller.DisplayLayout.UseFixedHeaders = true;
            this.ugResultTeller.Name = "ugResultTeller";
            this.HPHelp.SetShowHelp(this.ugResultTeller, ((bool)(resources.GetObject("ugResultTeller.ShowHelp"))));
            this.ugResultTeller.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.ugResultTeller.AfterRowsDeleted += new System.EventHandler(this.ugResultTeller_AfterRowsDeleted);
            this.ugResultTeller.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugResultTeller_MouseDown);
            this.ugResultTeller.Leave += new System.EventHandler(this.ugResultTeller_Leave);
            this.ugResultTeller.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(this.ugResultTeller_AfterSortChange);
            this.ugResultTeller.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugResultTeller_DoubleClickRow);
            // 
            // _frmURLChecker_Toolbars_Dock_Area_Top
            // 
            this._frmURLChecker_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmURLChecker_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._frmURLChecker_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._frmURLChecker_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._frmURLChecker_Toolbars_Dock_Area_Top, "_frmURLChecker_Toolbars_Dock_Area_Top");
            this._frmURLChecker_Toolbars_Dock_Area_Top.Name = "_frmURLChecker_Toolbars_Dock_Area_Top";
            this.HPHelp.SetShowHelp(this._frmURLChecker_Toolbars_Dock_Area_Top, ((bool)(resources.GetObject("_frmURLChecker_Toolbars_Dock_Area_Top.ShowHelp"))));
            this._frmURLChecker_Toolbars_Dock_Area_Top.ToolbarsManager = this.utmLinkManagerTools;
            // 
            // _frmURLChecker_Toolbars_Dock_Area_Bottom
            // 
            this._frmURLChecker_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmURLChecker_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._frmURLChecker_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._frmURLChecker_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._frmURLChecker_Toolbars_Dock_Area_Bottom, "_frmURLChecker_Toolbars_Dock_Area_Bottom");
            this._frmURLChecker_Toolbars_Dock_Area_Bottom.Name = "_frmURLChecker_Toolbars_Dock_Area_Bottom";
            this.HPHelp.SetShowHelp(this._frmURLChecker_Toolbars_Dock_Area_Bottom, ((bool)(resources.GetObject("_frmURLChecker_Toolbars_Dock_Area_Bottom.ShowHelp"))));
            this._frmURLChecker_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utmLinkManagerTools;
            // 
            // _frmURLChecker_Toolbars_Dock_Area_Left
            // 
            this._frmURLChecker_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmURLChecker_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._frmURLChecker_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._frmURLChecker_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._frmURLChecker_Toolbars_Dock_Area_Left, "_frmURLChecker_Toolbars_Dock_Area_Left");
            this._frmURLChecker_Toolbars_Dock_Area_Left.Name = "_frmURLChecker_Toolbars_Dock_Area_Left";
            this.HPHelp.SetShowHelp(this._frmURLChecker_Toolbars_Dock_Area_Left, ((bool)(resources.GetObject("_frmURLChecker_Toolbars_Dock_Area_Left.ShowHelp"))));
            this._frmURLChecker_Toolbars_Dock_Area_Left.ToolbarsManager = this.utmLinkManagerTools;
            // 
            // _frmURLChecker_Toolbars_Dock_Area_Right
            // 
            this._frmURLChecker_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmURLChecker_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._frmURLChecker_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._frmURLChecker_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._frmURLChecker_Toolbars_Dock_Area_Right, "_frmURLChecker_Toolbars_Dock_Area_Right");
            this._frmURLChecker_Toolbars_Dock_Area_Right.Name = "_frmURLChecker_Toolbars_Dock_Area_Right";
            this.HPHelp.SetShowHelp(this._frmURLChecker_Toolbars_Dock_Area_Right, ((bool)(resources.GetObject("_frmURLChecker_Toolbars_Dock_Area_Right.ShowHelp"))));
            this._frmURLChecker_Toolbars_Dock_Area_Right.ToolbarsManager = this.utmLinkManagerTools;
            // 
            // tmrMain
            // 
            this.tmrMain.Interval = 100000;
            this.tmrMain.Tick += new System.EventHandler(this.tmrMain_Tick);
            // 
            // LinkManager_Fill_Panel
            // 
            this.LinkManager_Fill_Panel.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.LinkManager_Fill_Panel, "LinkManager_Fill_Panel");
            this.LinkManager_Fill_Panel.Controls.Add(this.ultraExpandableGroupBox4);
            this.LinkManager_Fill_Panel.Controls.Add(this.pnltop);
            this.LinkManager_Fill_Panel.Controls.Add(this.PictureBox8);
            this.LinkManager_Fill_Panel.Controls.Add(this.PictureBox7);
            this.LinkManager_Fill_Panel.Controls.Add(this.PictureBox9);
            this.LinkManager_Fill_Panel.Controls.Add(this.sbUSB);
            this.LinkManager_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.LinkManager_Fill_Panel.Name = "LinkManager_Fill_Panel";
            this.HPHelp.SetShowHelp(this.LinkManager_Fill_Panel, ((bool)(resources.GetObject("LinkManager_Fill_Panel.ShowHelp"))));
            // 
            // ultraExpandableGroupBox4
            // 
            resources.ApplyResources(this.ultraExpandableGroupBox4, "ultraExpandableGroupBox4");
            this.ultraExpandableGroupBox4.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Office2007RibbonBorder;
            this.ultraExpandableGroupBox4.Controls.Add(this.ultraExpandableGroupBoxPanel4);
            this.ultraExpandableGroupBox4.ExpandedSize = new System.Drawing.Size(0, 0);
            this.ultraExpandableGroupBox4.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.None;
            this.ultraExpandableGroupBox4.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraExpandableGroupBox4.Name = "ultraExpandableGroupBox4";
            this.HPHelp.SetShowHelp(this.ultraExpandableGroupBox4, ((bool)(resources.GetObject("ultraExpandableGroupBox4.ShowHelp"))));
            // 
            // ultraExpandableGroupBoxPanel4
            // 
            this.ultraExpandableGroupBoxPanel4.Controls.Add(this.lblsystime);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel4, "ultraExpandableGroupBoxPanel4");
            this.ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
            this.HPHelp.SetShowHelp(this.ultraExpandableGroupBoxPanel4, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel4.ShowHelp"))));
            // 
            // lblsystime
            // 
            resources.ApplyResources(this.lblsystime, "lblsystime");
            this.lblsystime.Name = "lblsystime";
            this.HPHelp.SetShowHelp(this.lblsystime, ((bool)(resources.GetObject("lblsystime.ShowHelp"))));
            // 
            // pnltop
            // 
            resources.ApplyResources(this.pnltop, "pnltop");
            this.pnltop.Controls.Add(this.ultraExpandableGroupBox3);
            this.pnltop.Controls.Add(this.ultraExpandableGroupBox2);
            this.pnltop.Controls.Add(this.ultraExpandableGroupBox1);
            this.pnltop.Name = "pnltop";
            // 
            // ultraExpandableGroupBox3
            // 
            appearance85.BorderColor = System.Drawing.Color.Cyan;
            this.ultraExpandableGroupBox3.Appearance = appearance85;
            this.ultraExpandableGroupBox3.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            appearance86.BorderColor = System.Drawing.Color.Cyan;
            this.ultraExpandableGroupBox3.ContentAreaAppearance = appearance86;
            this.ultraExpandableGroupBox3.Controls.Add(this.ultraExpandableGroupBoxPanel3);
            resources.ApplyResources(this.ultraExpandableGroupBox3, "ultraExpandableGroupBox3");
            this.ultraExpandableGroupBox3.ExpandedSize = new System.Drawing.Size(883, 360);
            this.ultraExpandableGroupBox3.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            appearance87.BorderColor = System.Drawing.Color.Cyan;
            appearance87.ImageBackground = UrlCheckerResources.mainbarbefore;
            appearance87.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Tiled;
            this.ultraExpandableGroupBox3.HeaderAppearance = appearance87;
            this.ultraExpandableGroupBox3.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1Etched;
            this.ultraExpandableGroupBox3.Name = "ultraExpandableGroupBox3";
            this.ultraExpandableGroupBox3.ExpandedStateChanged += new System.EventHandler(this.ultraExpandableGroupBox3_ExpandedStateChanged);
            this.ultraExpandableGroupBox3.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ultraExpandableGroupBox3_ExpandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this.lblLoading);
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ugResultTeller);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            // 
            // lblLoading
            // 
            resources.ApplyResources(this.lblLoading, "lblLoading");
            this.lblLoading.BackColor = System.Drawing.Color.White;
            this.lblLoading.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblLoading.Name = "lblLoading";
            // 
            // ultraExpandableGroupBox2
            // 
            this.ultraExpandableGroupBox2.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Office2007RibbonBorder;
            this.ultraExpandableGroupBox2.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            resources.ApplyResources(this.ultraExpandableGroupBox2, "ultraExpandableGroupBox2");
            this.ultraExpandableGroupBox2.ExpandedSize = new System.Drawing.Size(0, 0);
            this.ultraExpandableGroupBox2.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.None;
            this.ultraExpandableGroupBox2.Name = "ultraExpandableGroupBox2";
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            // 
            // ultraExpandableGroupBox1
            // 
            appearance88.BorderColor = System.Drawing.Color.Cyan;
            this.ultraExpandableGroupBox1.Appearance = appearance88;
            this.ultraExpandableGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            appearance89.BorderColor = System.Drawing.Color.Cyan;
            this.ultraExpandableGroupBox1.ContentAreaAppearance = appearance89;
            this.ultraExpandableGroupBox1.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            resources.ApplyResources(this.ultraExpandableGroupBox1, "ultraExpandableGroupBox1");
            this.ultraExpandableGroupBox1.ExpandedSize = new System.Drawing.Size(883, 260);
            this.ultraExpandableGroupBox1.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            appearance90.BorderColor = System.Drawing.Color.Cyan;
            appearance90.ImageBackground = UrlCheckerResources.bar1;
            appearance90.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Tiled;
            this.ultraExpandableGroupBox1.HeaderAppearance = appearance90;
            this.ultraExpandableGroupBox1.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1Etched;
            this.ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";
            this.ultraExpandableGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            this.ultraExpandableGroupBox1.ExpandedStateChanged += new System.EventHandler(this.ultraExpandableGroupBox1_ExpandedStateChanged);
            this.ultraExpandableGroupBox1.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ultraExpandableGroupBox1_ExpandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.pnlResult);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.pnlValidateTasks);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            // 
            // pnlResult
            // 
            resources.ApplyResources(this.pnlResult, "pnlResult");
            this.pnlResult.BackColor = System.Drawing.Color.Transparent;
            this.pnlResult.Controls.Add(this.lbleveryrun);
            this.pnlResult.Controls.Add(this.lbllastruntime);
            this.pnlResult.Controls.Add(this.picline);
            this.pnlResult.Controls.Add(this.lblnextrun);
            this.pnlResult.Controls.Add(this.greenrotate);
            this.pnlResult.Controls.Add(this.linkLabel4);
            this.pnlResult.Controls.Add(this.lblOthersbar);
            this.pnlResult.Controls.Add(this.lblNFoundbar);
            this.pnlResult.Controls.Add(this.lblOthersCount);
            this.pnlResult.Controls.Add(this.lblNotFoundCount);
            this.pnlResult.Controls.Add(this.lblFoundCount);
            this.pnlResult.Controls.Add(this.lblOthers);
            this.pnlResult.Controls.Add(this.lblNotFound);
            this.pnlResult.Controls.Add(this.lblFound);
            this.pnlResult.Controls.Add(this.lblFoundbar);
            this.pnlResult.Controls.Add(this.lblURLS2CHECKC);
            this.pnlResult.Controls.Add(this.lblURLS2CHECK);
            this.pnlResult.Controls.Add(this.lblURLSCheckedC);
            this.pnlResult.Controls.Add(this.lblURLSChecked);
            this.pnlResult.Controls.Add(this.lblTotalURLsC);
            this.pnlResult.Controls.Add(this.lblTotalURLs);
            this.pnlResult.Name = "pnlResult";
            // 
            // lbleveryrun
            // 
            resources.ApplyResources(this.lbleveryrun, "lbleveryrun");
            this.lbleveryrun.Name = "lbleveryrun";
            this.HPHelp.SetShowHelp(this.lbleveryrun, ((bool)(resources.GetObject("lbleveryrun.ShowHelp"))));
            // 
            // lbllastruntime
            // 
            resources.ApplyResources(this.lbllastruntime, "lbllastruntime");
            this.lbllastruntime.Name = "lbllastruntime";
            // 
            // picline
            // 
            resources.ApplyResources(this.picline, "picline");
            this.picline.BackColor = System.Drawing.Color.Cyan;
            this.picline.Name = "picline";
            this.picline.TabStop = false;
            // 
            // lblnextrun
            // 
            resources.ApplyResources(this.lblnextrun, "lblnextrun");
            this.lblnextrun.Name = "lblnextrun";
            // 
            // greenrotate
            // 
            resources.ApplyResources(this.greenrotate, "greenrotate");
            this.greenrotate.Name = "greenrotate";
            this.greenrotate.TabStop = false;
            // 
            // linkLabel4
            // 
            resources.ApplyResources(this.linkLabel4, "linkLabel4");
            this.linkLabel4.Name = "linkLabel4";
            // 
            // lblOthersbar
            // 
            this.lblOthersbar.BackColor = System.Drawing.Color.Maroon;
            resources.ApplyResources(this.lblOthersbar, "lblOthersbar");
            this.lblOthersbar.Name = "lblOthersbar";
            // 
            // lblNFoundbar
            // 
            this.lblNFoundbar.BackColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblNFoundbar, "lblNFoundbar");
            this.lblNFoundbar.Name = "lblNFoundbar";
            // 
            // lblOthersCount
            // 
            this.lblOthersCount.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblOthersCount, "lblOthersCount");
            this.lblOthersCount.Name = "lblOthersCount";
            // 
            // lblNotFoundCount
            // 
            this.lblNotFoundCount.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblNotFoundCount, "lblNotFoundCount");
            this.lblNotFoundCount.Name = "lblNotFoundCount";
            // 
            // lblFoundCount
            // 
            this.lblFoundCount.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblFoundCount, "lblFoundCount");
            this.lblFoundCount.Name = "lblFoundCount";
            // 
            // lblOthers
            // 
            this.lblOthers.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblOthers, "lblOthers");
            this.lblOthers.Name = "lblOthers";
            // 
            // lblNotFound
            // 
            this.lblNotFound.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblNotFound, "lblNotFound");
            this.lblNotFound.Name = "lblNotFound";
            // 
            // lblFound
            // 
            this.lblFound.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblFound, "lblFound");
            this.lblFound.Name = "lblFound";
            // 
            // lblFoundbar
            // 
            this.lblFoundbar.BackColor = System.Drawing.Color.Lime;
            resources.ApplyResources(this.lblFoundbar, "lblFoundbar");
            this.lblFoundbar.Name = "lblFoundbar";
            // 
            // lblURLS2CHECKC
            // 
            this.lblURLS2CHECKC.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblURLS2CHECKC, "lblURLS2CHECKC");
            this.lblURLS2CHECKC.Name = "lblURLS2CHECKC";
            // 
            // lblURLS2CHECK
            // 
            this.lblURLS2CHECK.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblURLS2CHECK, "lblURLS2CHECK");
            this.lblURLS2CHECK.Name = "lblURLS2CHECK";
            // 
            // lblURLSCheckedC
            // 
            this.lblURLSCheckedC.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblURLSCheckedC, "lblURLSCheckedC");
            this.lblURLSCheckedC.Name = "lblURLSCheckedC";
            // 
            // lblURLSChecked
            // 
            this.lblURLSChecked.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblURLSChecked, "lblURLSChecked");
            this.lblURLSChecked.Name = "lblURLSChecked";
            // 
            // lblTotalURLsC
            // 
            this.lblTotalURLsC.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblTotalURLsC, "lblTotalURLsC");
            this.lblTotalURLsC.Name = "lblTotalURLsC";
            // 
            // lblTotalURLs
            // 
            this.lblTotalURLs.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblTotalURLs, "lblTotalURLs");
            this.lblTotalURLs.Name = "lblTotalURLs";
            // 
            // pnlValidateTasks
            // 
            resources.ApplyResources(this.pnlValidateTasks, "pnlValidateTasks");
            this.pnlValidateTasks.BackColor = System.Drawing.Color.Transparent;
            this.pnlValidateTasks.Controls.Add(this.label8);
            this.pnlValidateTasks.Controls.Add(this.lblvalidate);
            this.pnlValidateTasks.Controls.Add(this.lblselectfolder);
            this.pnlValidateTasks.Controls.Add(this.lblseleturl);
            this.pnlValidateTasks.Controls.Add(this.lblseletfiletext);
            this.pnlValidateTasks.Controls.Add(this.lbladdurltext);
            this.pnlValidateTasks.Controls.Add(this.lblor2);
            this.pnlValidateTasks.Controls.Add(this.imgrecvalidate);
            this.pnlValidateTasks.Controls.Add(this.imgvalidate);
            this.pnlValidateTasks.Controls.Add(this.imgarrow2);
            this.pnlValidateTasks.Controls.Add(this.imgarrow1);
            this.pnlValidateTasks.Controls.Add(this.imgstep2);
            this.pnlValidateTasks.Controls.Add(this.picStep1);
            this.pnlValidateTasks.Controls.Add(this.lblOr);
            this.pnlValidateTasks.Controls.Add(this.imgfile);
            this.pnlValidateTasks.Controls.Add(this.imgurl);
            this.pnlValidateTasks.Controls.Add(this.imgfolder);
            this.pnlValidateTasks.Controls.Add(this.imgadd);
            this.pnlValidateTasks.Name = "pnlValidateTasks";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // lblvalidate
            // 
            resources.ApplyResources(this.lblvalidate, "lblvalidate");
            this.lblvalidate.Name = "lblvalidate";
            // 
            // lblselectfolder
            // 
            resources.ApplyResources(this.lblselectfolder, "lblselectfolder");
            this.lblselectfolder.Name = "lblselectfolder";
            // 
            // lblseleturl
            // 
            resources.ApplyResources(this.lblseleturl, "lblseleturl");
            this.lblseleturl.Name = "lblseleturl";
            // 
            // lblseletfiletext
            // 
            resources.ApplyResources(this.lblseletfiletext, "lblseletfiletext");
            this.lblseletfiletext.Name = "lblseletfiletext";
            // 
            // lbladdurltext
            // 
            resources.ApplyResources(this.lbladdurltext, "lbladdurltext");
            this.lbladdurltext.Name = "lbladdurltext";
            // 
            // lblor2
            // 
            this.lblor2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblor2, "lblor2");
            this.lblor2.Name = "lblor2";
            // 
            // imgrecvalidate
            // 
            this.imgrecvalidate.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.imgrecvalidate, "imgrecvalidate");
            this.imgrecvalidate.Name = "imgrecvalidate";
            this.imgrecvalidate.TabStop = false;
            this.imgrecvalidate.Click += new System.EventHandler(this.imgrecvalidate_Click);
            // 
            // imgvalidate
            // 
            this.imgvalidate.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.imgvalidate, "imgvalidate");
            this.imgvalidate.Name = "imgvalidate";
            this.imgvalidate.TabStop = false;
            this.imgvalidate.Click += new System.EventHandler(this.imgvalidate_Click);
            // 
            // imgarrow2
            // 
            resources.ApplyResources(this.imgarrow2, "imgarrow2");
            this.imgarrow2.Name = "imgarrow2";
            this.imgarrow2.TabStop = false;
            // 
            // imgarrow1
            // 
            resources.ApplyResources(this.imgarrow1, "imgarrow1");
            this.imgarrow1.Name = "imgarrow1";
            this.imgarrow1.TabStop = false;
            // 
            // imgstep2
            // 
            resources.ApplyResources(this.imgstep2, "imgstep2");
            this.imgstep2.Name = "imgstep2";
            this.imgstep2.TabStop = false;
            // 
            // picStep1
            // 
            resources.ApplyResources(this.picStep1, "picStep1");
            this.picStep1.Name = "picStep1";
            this.picStep1.TabStop = false;
            // 
            // lblOr
            // 
            this.lblOr.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblOr, "lblOr");
            this.lblOr.Name = "lblOr";
            // 
            // imgfile
            // 
            this.imgfile.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.imgfile, "imgfile");
            this.imgfile.Name = "imgfile";
            this.imgfile.TabStop = false;
            this.imgfile.Click += new System.EventHandler(this.imgfile_Click);
            // 
            // imgurl
            // 
            this.imgurl.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.imgurl, "imgurl");
            this.imgurl.Name = "imgurl";
            this.imgurl.TabStop = false;
            this.imgurl.Click += new System.EventHandler(this.imgurl_Click);
            // 
            // imgfolder
            // 
            this.imgfolder.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.imgfolder, "imgfolder");
            this.imgfolder.Name = "imgfolder";
            this.imgfolder.TabStop = false;
            this.imgfolder.Click += new System.EventHandler(this.imgfolder_Click);
            // 
            // imgadd
            // 
            this.imgadd.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.imgadd, "imgadd");
            this.imgadd.Name = "imgadd";
            this.imgadd.TabStop = false;
            this.imgadd.Click += new System.EventHandler(this.imgadd_Click);
            // 
            // PictureBox8
            // 
            resources.ApplyResources(this.PictureBox8, "PictureBox8");
            this.PictureBox8.BackColor = System.Drawing.Color.Transparent;
            this.PictureBox8.Name = "PictureBox8";
            this.HPHelp.SetShowHelp(this.PictureBox8, ((bool)(resources.GetObject("PictureBox8.ShowHelp"))));
            this.PictureBox8.TabStop = false;
            // 
            // PictureBox7
            // 
            resources.ApplyResources(this.PictureBox7, "PictureBox7");
            this.PictureBox7.Name = "PictureBox7";
            this.HPHelp.SetShowHelp(this.PictureBox7, ((bool)(resources.GetObject("PictureBox7.ShowHelp"))));
            this.PictureBox7.TabStop = false;
            // 
            // PictureBox9
            // 
            resources.ApplyResources(this.PictureBox9, "PictureBox9");
            this.PictureBox9.Name = "PictureBox9";
            this.HPHelp.SetShowHelp(this.PictureBox9, ((bool)(resources.GetObject("PictureBox9.ShowHelp"))));
            this.PictureBox9.TabStop = false;
            // 
            // sbUSB
            // 
            appearance91.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance91.FontData.SizeInPoints = (float)(resources.GetObject("resource.SizeInPoints4"));
            appearance91.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.sbUSB.Appearance = appearance91;
            this.sbUSB.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.sbUSB.BorderStylePanel = Infragistics.Win.UIElementBorderStyle.None;
            this.sbUSB.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.sbUSB, "sbUSB");
            this.sbUSB.InterPanelSpacing = 1;
            this.sbUSB.Name = "sbUSB";
            appearance92.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance92.FontData.SizeInPoints = (float)(resources.GetObject("resource.SizeInPoints5"));
            this.sbUSB.PanelAppearance = appearance92;
            ultraStatusPanel1.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            ultraStatusPanel2.Width = 30;
            appearance93.FontData.Name = resources.GetString("resource.Name4");
            appearance93.FontData.SizeInPoints = (float)(resources.GetObject("resource.SizeInPoints6"));
            appearance93.ForeColor = System.Drawing.Color.Black;
            ultraStatusPanel3.Appearance = appearance93;
            ultraStatusPanel3.Key = "label1";
            ultraStatusPanel3.Visible = false;
            ultraStatusPanel3.Width = 400;
            appearance94.FontData.Name = resources.GetString("resource.Name5");
            appearance94.FontData.SizeInPoints = (float)(resources.GetObject("resource.SizeInPoints7"));
            appearance94.ForeColor = System.Drawing.Color.Black;
            ultraStatusPanel4.Appearance = appearance94;
            appearance95.FontData.Name = resources.GetString("resource.Name6");
            appearance95.FontData.SizeInPoints = (float)(resources.GetObject("resource.SizeInPoints8"));
            ultraStatusPanel5.Appearance = appearance95;
            ultraStatusPanel5.Key = "currenttime";
            ultraStatusPanel5.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.DateTime;
            ultraStatusPanel5.Visible = false;
            ultraStatusPanel5.Width = 200;
            appearance96.FontData.SizeInPoints = (float)(resources.GetObject("resource.SizeInPoints9"));
            ultraStatusPanel6.Appearance = appearance96;
            ultraStatusPanel6.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.KeyState;
            ultraStatusPanel6.Visible = false;
            ultraStatusPanel6.Width = 50;
            appearance97.FontData.SizeInPoints = (float)(resources.GetObject("resource.SizeInPoints10"));
            ultraStatusPanel7.Appearance = appearance97;
            ultraStatusPanel7.KeyStateInfo.Key = Infragistics.Win.UltraWinStatusBar.KeyState.CapsLock;
            ultraStatusPanel7.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.KeyState;
            ultraStatusPanel7.Visible = false;
            ultraStatusPanel7.Width = 50;
            appearance98.FontData.SizeInPoints = (float)(resources.GetObject("resource.SizeInPoints11"));
            ultraStatusPanel8.Appearance = appearance98;
            ultraStatusPanel8.KeyStateInfo.Key = Infragistics.Win.UltraWinStatusBar.KeyState.ScrollLock;
            ultraStatusPanel8.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.KeyState;
            ultraStatusPanel8.Visible = false;
            ultraStatusPanel8.Width = 50;
            appearance99.FontData.SizeInPoints = (float)(resources.GetObject("resource.SizeInPoints12"));
            ultraStatusPanel9.Appearance = appearance99;
            ultraStatusPanel9.KeyStateInfo.Key = Infragistics.Win.UltraWinStatusBar.KeyState.Insert;
            ultraStatusPanel9.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.KeyState;
            ultraStatusPanel9.Visible = false;
            ultraStatusPanel9.Width = 50;
            this.sbUSB.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel2,
            ultraStatusPanel3,
            ultraStatusPanel4,
            ultraStatusPanel5,
            ultraStatusPanel6,
            ultraStatusPanel7,
            ultraStatusPanel8,
            ultraStatusPanel9});
            this.sbUSB.ResizeStyle = Infragistics.Win.UltraWinStatusBar.ResizeStyle.None;
            this.HPHelp.SetShowHelp(this.sbUSB, ((bool)(resources.GetObject("sbUSB.ShowHelp"))));
            this.sbUSB.SizeGripVisible = Infragistics.Win.DefaultableBoolean.False;
            this.sbUSB.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // HPHelp
            // 
            resources.ApplyResources(this.HPHelp, "HPHelp");
            // 
            // tmrthread
            // 
            this.tmrthread.Interval = 10000000;
            // 
            // tmrreport
            // 
            this.tmrreport.Interval = 10000000;
            this.tmrreport.Tick += new System.EventHandler(this.tmrreport_Tick);
            // 
            // systimer
            // 
            this.systimer.Enabled = true;
            this.systimer.Tick += new System.EventHandler(this.systimer_Tick);
            // 
            // EUrlChecker
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.LinkManager_Fill_Panel);
            this.Controls.Add(this._frmURLChecker_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmURLChecker_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmURLChecker_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._frmURLChecker_Toolbars_Dock_Area_Bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HPHelp.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.HPHelp.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "EUrlChecker";
            this.HPHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.frmURLChecker_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.EUrlChecker_MouseClick);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EUrlChecker_FormClosing);
            this.Resize += new System.EventHandler(this.EUrlChecker_Resize);
            ((System.Configuration.IPersistComponentSettings)(this.utmLinkManagerTools)).LoadComponentSettings();
            ((System.ComponentModel.ISupportInitialize)(this.utmLinkManagerTools)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugResultTeller)).EndInit();
            this.LinkManager_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox4)).EndInit();
            this.ultraExpandableGroupBox4.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel4.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel4.PerformLayout();
            this.pnltop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox3)).EndInit();
            this.ultraExpandableGroupBox3.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox2)).EndInit();
            this.ultraExpandableGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).EndInit();
            this.ultraExpandableGroupBox1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.pnlResult.ResumeLayout(false);
            this.pnlResult.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.greenrotate)).EndInit();
            this.pnlValidateTasks.ResumeLayout(false);
            this.pnlValidateTasks.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgrecvalidate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgvalidate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgarrow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgarrow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgstep2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStep1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgurl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgfolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgadd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox9)).EndInit();
            this.ResumeLayout(false);

		}
	}
}
