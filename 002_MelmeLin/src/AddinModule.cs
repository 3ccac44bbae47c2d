/*
 * Adds one Office COM add-in, built on Add-in Express, that offers three commands (label,
 * bookmark, comments) in four places: a toolbar for Word, Excel, PowerPoint and Access, a ribbon
 * group, an Outlook inspector toolbar and an Outlook explorer toolbar. Ribbon clicks are forwarded
 * to the matching toolbar handlers. Those handlers switch on HostType and check that there is an
 * active, saved file, then pass its full path to a new cls_Addin with type code 1. In Outlook they
 * hand off to the inspector handlers, which pass the open mail item's EntryID with code 3 plus the
 * current folder's EntryID and StoreID. Explorer handlers work on the selection and send strings
 * shaped "itemId|3|folderId|storeId". The shared objaddin field is created at the start of each
 * handler and cleared in its finally block, so it only holds an instance during a click.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using AddinExpress.MSO;

namespace MelmeLin
{
	#region AddinExpress MSO Add-in Module

	/// <summary>
	/// ProgId and Guid identify this COM class to Office and to registration; changing either makes
	/// Office treat it as a different add-in.
	/// </summary>
	[ProgId("MelmeLin.AddinModule")]
	[Guid("C2D96ECA-C5BA-444D-9DFF-7B65D6ABDC37")]
	public class AddinModule : AddinExpress.MSO.ADXAddinModule
	{
		/// <summary>
		/// Toolbar holding buttons 1 to 3, limited by its own SupportedApps to Excel, Word,
		/// PowerPoint and Access.
		/// </summary>
		private AddinExpress.MSO.ADXCommandBar adxCommandBar1;
		private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton1;
        /// <summary>
        /// Shared by every bar and ribbon button: index 0 is the label icon, 1 the bookmark icon
        /// and 2 the comments icon, matching the Image values set in InitializeComponent.
        /// </summary>
        private ImageList imageList1;
		private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton2;
		private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton3;
		private AddinExpress.MSO.ADXAccessAppEvents adxAccessEvents;
		private AddinExpress.MSO.ADXExcelAppEvents adxExcelEvents;
		private AddinExpress.MSO.ADXPowerPointAppEvents adxPowerPointEvents;
		private AddinExpress.MSO.ADXWordAppEvents adxWordEvents;
        /// <summary>
        /// Ribbon tab with a single group that contains ribbon buttons 1 to 3; each of their
        /// OnClick handlers forwards to the toolbar handler with the same number.
        /// </summary>
        private AddinExpress.MSO.ADXRibbonTab TaldalinRebbonTab;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroup1;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton1;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton2;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton3;
        /// <summary>
        /// Toolbar shown in the Outlook inspector (the window for one open item); buttons 4 to 6
        /// act on that item and are marked Temporary like the bar.
        /// </summary>
        private AddinExpress.MSO.ADXOlInspectorCommandBar adxOlInspectorCommandBar1;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton4;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton5;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton6;
        /// <summary>
        /// Toolbar shown in the Outlook explorer (the folder view); buttons 7 to 9 act on the
        /// current selection, which may hold several items.
        /// </summary>
        private AddinExpress.MSO.ADXOlExplorerCommandBar adxOlExplorerCommandBar1;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton7;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton8;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton9;
        /// <summary>
        /// Owns every component created in InitializeComponent and is handed to Add-in Express
        /// through GetContainer.
        /// </summary>
        private IContainer components;

		#region Add-in Express automatic code
		// Required by Add-in Express - do not modify
		// the methods within this region

		public AddinModule()
		{
			// Every control and Click/OnClick subscription is created here; a button added to the
			// module must be created and wired in InitializeComponent or it will raise no events.
			InitializeComponent();
		}

		 /// <summary>
		 /// Creates each component inside this.components, then sets captions, image indexes, tags
		 /// or Ids, and event subscriptions. ControlTag, CommandBarTag and Id values tell the
		 /// controls apart, so a new control needs its own unique value. The module's SupportedApps
		 /// adds Outlook and FrontPage to the four hosts the first toolbar targets.
		 /// </summary>
		 private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddinModule));
            this.adxCommandBar1 = new AddinExpress.MSO.ADXCommandBar(this.components);
            this.adxCommandBarButton1 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.adxCommandBarButton2 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton3 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxAccessEvents = new AddinExpress.MSO.ADXAccessAppEvents(this.components);
            this.adxExcelEvents = new AddinExpress.MSO.ADXExcelAppEvents(this.components);
            this.adxPowerPointEvents = new AddinExpress.MSO.ADXPowerPointAppEvents(this.components);
            this.adxWordEvents = new AddinExpress.MSO.ADXWordAppEvents(this.components);
            this.TaldalinRebbonTab = new AddinExpress.MSO.ADXRibbonTab(this.components);
            this.adxRibbonGroup1 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxRibbonButton1 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButton2 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButton3 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxOlInspectorCommandBar1 = new AddinExpress.MSO.ADXOlInspectorCommandBar(this.components);
            this.adxCommandBarButton4 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton5 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton6 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxOlExplorerCommandBar1 = new AddinExpress.MSO.ADXOlExplorerCommandBar(this.components);
            this.adxCommandBarButton7 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton8 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton9 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            // 
            // adxCommandBar1
            // 
            this.adxCommandBar1.CommandBarName = "Quatelix File Manager";
            this.adxCommandBar1.CommandBarTag = "1765dc1a-e800-422d-9e19-f785988f7e17";
            this.adxCommandBar1.Controls.Add(this.adxCommandBarButton1);
            this.adxCommandBar1.Controls.Add(this.adxCommandBarButton2);
            this.adxCommandBar1.Controls.Add(this.adxCommandBarButton3);
            this.adxCommandBar1.SupportedApps = (AddinExpress.MSO.ADXOfficeHostApp)((((AddinExpress.MSO.ADXOfficeHostApp.ohaExcel | AddinExpress.MSO.ADXOfficeHostApp.ohaWord) 
            | AddinExpress.MSO.ADXOfficeHostApp.ohaPowerPoint) 
            | AddinExpress.MSO.ADXOfficeHostApp.ohaAccess));
            this.adxCommandBar1.UpdateCounter = 17;
            // 
            // adxCommandBarButton1
            // 
            this.adxCommandBarButton1.Caption = "Label";
            this.adxCommandBarButton1.ControlTag = "13c08574-4371-4a0c-b00e-962ff82ced0d";
            this.adxCommandBarButton1.Image = 0;
            this.adxCommandBarButton1.ImageList = this.imageList1;
            this.adxCommandBarButton1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton1.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonIconAndCaption;
            this.adxCommandBarButton1.UpdateCounter = 21;
            this.adxCommandBarButton1.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton1_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "office_TopBtn_Label.gif");
            this.imageList1.Images.SetKeyName(1, "office_bookmark.gif");
            this.imageList1.Images.SetKeyName(2, "office_TopBtn_Comment.gif");
            // 
            // adxCommandBarButton2
            // 
            this.adxCommandBarButton2.Caption = "Bookmark";
            this.adxCommandBarButton2.ControlTag = "c441a198-806b-418e-a00e-b49ad560b2df";
            this.adxCommandBarButton2.Image = 1;
            this.adxCommandBarButton2.ImageList = this.imageList1;
            this.adxCommandBarButton2.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton2.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonIconAndCaption;
            this.adxCommandBarButton2.UpdateCounter = 14;
            this.adxCommandBarButton2.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton2_Click);
            // 
            // adxCommandBarButton3
            // 
            this.adxCommandBarButton3.Caption = "Comments";
            this.adxCommandBarButton3.ControlTag = "d864e628-a167-4445-9865-03b541543dfb";
            this.adxCommandBarButton3.Image = 2;
            this.adxCommandBarButton3.ImageList = this.imageList1;
            this.adxCommandBarButton3.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton3.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonIconAndCaption;
            this.adxCommandBarButton3.UpdateCounter = 14;
            this.adxCommandBarButton3.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton3_Click);
            // 
            // TaldalinRebbonTab
            // 
            this.TaldalinRebbonTab.Caption = "Quatelix File Manager";
            this.TaldalinRebbonTab.Controls.Add(this.adxRibbonGroup1);
            this.TaldalinRebbonTab.Id = "adxRibbonTab_6a135fbe80b24ceca9e2443731dd59ba";
            // 
            // adxRibbonGroup1
            // 
            this.adxRibbonGroup1.Caption = "Taldalin Descriptors";
            this.adxRibbonGroup1.Controls.Add(this.adxRibbonButton1);
            this.adxRibbonGroup1.Controls.Add(this.adxRibbonButton2);
            this.adxRibbonGroup1.Controls.Add(this.adxRibbonButton3);
            this.adxRibbonGroup1.Id = "adxRibbonGroup_d5b3dc97805e4dbb827592bae72f6df6";
            this.adxRibbonGroup1.ImageTransparentColor = System.Drawing.Color.Transparent;
            // 
            // adxRibbonButton1
            // 
            this.adxRibbonButton1.Caption = "Label";
            this.adxRibbonButton1.Id = "adxRibbonButton_a9bbab510edf429da13389591332d768";
            this.adxRibbonButton1.Image = 0;
            this.adxRibbonButton1.ImageList = this.imageList1;
            this.adxRibbonButton1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton1.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton1_OnClick);
            // 
            // adxRibbonButton2
            // 
            this.adxRibbonButton2.Caption = "Bookmark";
            this.adxRibbonButton2.Id = "adxRibbonButton_5da10025b1314dadbfffdde2c74b2543";
            this.adxRibbonButton2.Image = 1;
            this.adxRibbonButton2.ImageList = this.imageList1;
            this.adxRibbonButton2.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton2.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton2_OnClick);
            // 
            // adxRibbonButton3
            // 
            this.adxRibbonButton3.Caption = "Comments";
            this.adxRibbonButton3.Id = "adxRibbonButton_08b75ee497ec4f6aa2127658b9fe46c2";
            this.adxRibbonButton3.Image = 2;
            this.adxRibbonButton3.ImageList = this.imageList1;
            this.adxRibbonButton3.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton3.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton3_OnClick);
            // 
            // adxOlInspectorCommandBar1
            // 
            this.adxOlInspectorCommandBar1.CommandBarName = "Quatelix File Manager";
            this.adxOlInspectorCommandBar1.CommandBarTag = "cdf3c0ae-7e93-4b62-a37b-250203281cf2";
            this.adxOlInspectorCommandBar1.Controls.Add(this.adxCommandBarButton4);
            this.adxOlInspectorCommandBar1.Controls.Add(this.adxCommandBarButton5);
            this.adxOlInspectorCommandBar1.Controls.Add(this.adxCommandBarButton6);
            this.adxOlInspectorCommandBar1.Temporary = true;
            this.adxOlInspectorCommandBar1.UpdateCounter = 12;
            // 
            // adxCommandBarButton4
            // 
            this.adxCommandBarButton4.Caption = "Label";
            this.adxCommandBarButton4.ControlTag = "bbe40d28-d179-4441-a4da-096772123d0d";
            this.adxCommandBarButton4.Image = 0;
            this.adxCommandBarButton4.ImageList = this.imageList1;
            this.adxCommandBarButton4.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton4.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonAutomatic;
            this.adxCommandBarButton4.Temporary = true;
            this.adxCommandBarButton4.UpdateCounter = 15;
            this.adxCommandBarButton4.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton4_Click);
            // 
            // adxCommandBarButton5
            // 
            this.adxCommandBarButton5.Caption = "Bookmark";
            this.adxCommandBarButton5.ControlTag = "383ef700-3d2d-49c9-9b31-63648ce4d87f";
            this.adxCommandBarButton5.Image = 1;
            this.adxCommandBarButton5.ImageList = this.imageList1;
            this.adxCommandBarButton5.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton5.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonAutomatic;
            this.adxCommandBarButton5.Temporary = true;
            this.adxCommandBarButton5.UpdateCounter = 15;
            this.adxCommandBarButton5.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton5_Click);
            // 
            // adxCommandBarButton6
            // 
            this.adxCommandBarButton6.Caption = "comments";
            this.adxCommandBarButton6.ControlTag = "bd6eb890-4b36-4bb4-ab6a-83f1a0fedf3d";
            this.adxCommandBarButton6.Image = 2;
            this.adxCommandBarButton6.ImageList = this.imageList1;
            this.adxCommandBarButton6.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton6.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonAutomatic;
            this.adxCommandBarButton6.Temporary = true;
            this.adxCommandBarButton6.UpdateCounter = 14;
            this.adxCommandBarButton6.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton6_Click);
            // 
            // adxOlExplorerCommandBar1
            // 
            this.adxOlExplorerCommandBar1.CommandBarName = "Quatelix File Manager";
            this.adxOlExplorerCommandBar1.CommandBarTag = "81280eaf-fce7-4921-ad77-a4bac002837b";
            this.adxOlExplorerCommandBar1.Controls.Add(this.adxCommandBarButton7);
            this.adxOlExplorerCommandBar1.Controls.Add(this.adxCommandBarButton8);
            this.adxOlExplorerCommandBar1.Controls.Add(this.adxCommandBarButton9);
            this.adxOlExplorerCommandBar1.Temporary = true;
            this.adxOlExplorerCommandBar1.UpdateCounter = 12;
            // 
            // adxCommandBarButton7
            // 
            this.adxCommandBarButton7.Caption = "Label";
            this.adxCommandBarButton7.ControlTag = "a3261101-d586-44a4-b599-e50ee5672128";
            this.adxCommandBarButton7.Image = 0;
            this.adxCommandBarButton7.ImageList = this.imageList1;
            this.adxCommandBarButton7.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton7.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonIconAndCaption;
            this.adxCommandBarButton7.Temporary = true;
            this.adxCommandBarButton7.UpdateCounter = 14;
            this.adxCommandBarButton7.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton7_Click);
            // 
            // adxCommandBarButton8
            // 
            this.adxCommandBarButton8.Caption = "Bookmark";
            this.adxCommandBarButton8.ControlTag = "791ba5a7-a537-436d-9176-4fa944cc675e";
            this.adxCommandBarButton8.Image = 1;
            this.adxCommandBarButton8.ImageList = this.imageList1;
            this.adxCommandBarButton8.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton8.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonIconAndCaption;
            this.adxCommandBarButton8.Temporary = true;
            this.adxCommandBarButton8.UpdateCounter = 16;
            this.adxCommandBarButton8.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton8_Click);
            // 
            // adxCommandBarButton9
            // 
            this.adxCommandBarButton9.Caption = "Comments";
            this.adxCommandBarButton9.ControlTag = "51bcadbd-5923-40f2-988f-41048ca6a3e3";
            this.adxCommandBarButton9.Image = 2;
            this.adxCommandBarButton9.ImageList = this.imageList1;
            this.adxCommandBarButton9.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton9.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonIconAndCaption;
            this.adxCommandBarButton9.Temporary = true;
            this.adxCommandBarButton9.UpdateCounter = 19;
            this.adxCommandBarButton9.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton9_Click);
            // 
            // AddinModule
            // 
            this.AddinName = "MelmeLin";
            this.RegisterForAllUsers = true;
            this.SupportedApps = ((AddinExpress.MSO.ADXOfficeHostApp)((((((AddinExpress.MSO.ADXOfficeHostApp.ohaExcel | AddinExpress.MSO.ADXOfficeHostApp.ohaWord) 
            | AddinExpress.MSO.ADXOfficeHostApp.ohaPowerPoint) 
            | AddinExpress.MSO.ADXOfficeHostApp.ohaAccess) 
            | AddinExpress.MSO.ADXOfficeHostApp.ohaOutlook) 
            | AddinExpress.MSO.ADXOfficeHostApp.ohaFrontPage)));

        }
		
		/// <summary>
		/// Creates the container lazily if it is still null, so Add-in Express never receives a
		/// null container.
		/// </summary>
		public override System.ComponentModel.IContainer GetContainer()
		{
			if (this.components == null)
				this.components = new System.ComponentModel.Container();
			return this.components;
		}

		/// <summary>
		/// Runs when the assembly is registered for COM and hands all registration work to
		/// ADXRegister.
		/// </summary>
		[ComRegisterFunction()]
		public static void AddinRegister(Type t)
		{
			AddinExpress.MSO.ADXAddinModule.ADXRegister(t);
		}

		/// <summary>
		/// Counterpart of AddinRegister, run when the assembly is unregistered for COM.
		/// </summary>
		[ComUnregisterFunction()]
		public static void AddinUnregister(Type t)
		{
			AddinExpress.MSO.ADXAddinModule.ADXUnregister(t);
		}

		/// <summary>
		/// Adds nothing of its own and only delegates to the base implementation.
		/// </summary>
		public override void UninstallControls()
		{
			base.UninstallControls();
		}
		#endregion
		#endregion
		
		#region Shortcut properties

        /// <summary>
        /// Each shortcut property casts HostApplication with 'as', so it returns null when a
        /// different Office application hosts the add-in. Handlers must only use the property that
        /// matches HostType.
        /// </summary>
        public Access._Application AccessApp
        {
            get
            { 
                return HostApplication as Access._Application;
            }
        }

        public Excel._Application ExcelApp
        {
            get
            {
                return HostApplication as Excel._Application;
            }
        }

        public Word._Application WordApp
        {
            get
            {
                return HostApplication as Word._Application;
            }
        }

        public Outlook._Application OutlookApp
        {
            get
            {
                return HostApplication as Outlook._Application;
            }
        }

        public PowerPoint._Application PowerPointApp
        {
            get
            {
                return HostApplication as PowerPoint._Application;
            }
        }

        public FrontPage._Application FrontPageApp
        {
            get
            {
                return HostApplication as FrontPage._Application;
            }
        }
		#endregion

        /// <summary>
        /// Set to a new instance at the start of each click handler and cleared in that handler's
        /// finally block; a handler that calls another handler gets a fresh instance from the
        /// callee, and both clear it afterwards.
        /// </summary>
        cls_Addin objaddin;

        /// <summary>
        /// The control and pressed arguments are ignored and only sender is forwarded, so a ribbon
        /// click behaves exactly like the toolbar button, including the Outlook branch.
        /// </summary>
        private void adxRibbonButton1_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            this.adxCommandBarButton1_Click(sender);
        }

        private void adxRibbonButton3_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            this.adxCommandBarButton3_Click(sender);
        }

        private void adxRibbonButton2_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            this.adxCommandBarButton2_Click(sender);
        }

        /// <summary>
        /// Label command: finds the active document for the current host and passes its full path
        /// to DoLabel with type code 1 and two empty strings. The empty strings sit where the
        /// Outlook handlers pass the folder EntryID and StoreID.
        /// </summary>
        private void adxCommandBarButton1_Click(object sender)
        {
            objaddin = new cls_Addin();
            try
            {
                // HostType decides which shortcut property is non-null; each case uses only that
                // host's property.
                switch (HostType)
                {
                    case ADXOfficeHostApp.ohaWord:
                        // A null ActiveWindow means nothing is open, so the user is told there is
                        // no active file.
                        if (WordApp.ActiveWindow != null)
                        {
                            // An empty Path means the document has never been saved. For example,
                            // a saved file C:\Docs\a.docx has Path "C:\Docs" and FullName
                            // "C:\Docs\a.docx", while a new unsaved document has Path "" and is
                            // rejected with a message.
                            if (WordApp.ActiveWindow.Selection.Document.Path != "")
                            {
                                objaddin.DoLabel(WordApp.ActiveWindow.Selection.Document.FullName, 1, "", "");
                            }
                            else
                            {
                                MessageBox.Show("Please save your document then attach label");
                            }
                        }
                        else
                        {
                            MessageBox.Show("There is no active file");
                        }
                        break;
                    case ADXOfficeHostApp.ohaExcel:
                        if (ExcelApp.ActiveWorkbook != null)
                        {
                            if (ExcelApp.ActiveWorkbook.Path != "")
                            {
                                objaddin.DoLabel(ExcelApp.ActiveWorkbook.FullName, 1, "", "");
                            }
                            else
                            {
                                MessageBox.Show("Please save your file then attach label");
                            }
                        }
                        else
                        {
                            MessageBox.Show("There is no active file");
                        }
                        break;
                    case ADXOfficeHostApp.ohaPowerPoint:
                        if (PowerPointApp.ActivePresentation != null)
                        {
                            if (PowerPointApp.ActivePresentation.Path != "")
                            {
                                objaddin.DoLabel(PowerPointApp.ActivePresentation.FullName, 1, "", "");
                            }
                            else
                            {
                                MessageBox.Show("Please save your file then attach label");
                            }
                        }
                        else
                        {
                            MessageBox.Show("There is no active file");
                        }
                        break;
                    case ADXOfficeHostApp.ohaAccess:
                        // Access has no document window here; its CurrentProject gives the path
                        // and full name instead.
                        if (AccessApp.CurrentProject != null)
                        {
                            if (AccessApp.CurrentProject.Path != "")
                            {
                                objaddin.DoLabel(AccessApp.CurrentProject.FullName, 1, "", "");
                            }
                            else
                            {

                                MessageBox.Show("Please save your file then attach label");
                            }
                        }
                        else
                        {
                            MessageBox.Show("There is no active file");
                        }
                        break;
                    // In Outlook the label command is handled by the inspector handler, which
                    // reads the item in the active inspector.
                    case ADXOfficeHostApp.ohaOutlook:
                        adxCommandBarButton4_Click(sender);
                        break;
                    // FrontPage is accepted by the module but this command does nothing there and
                    // shows no message.
                    case ADXOfficeHostApp.ohaFrontPage:
                        break;
                    default:
                        // Reached only for a HostType not listed in the cases above.
                        MessageBox.Show("default");
                        break;
                }
            }
            catch (Exception e)
            {
                // A COM or cls_Addin exception is shown to the user as a message instead of
                // escaping into the host application.
                MessageBox.Show(e.Message);
            }
            finally
            {
                objaddin = null;
            }
        }

        /// <summary>
        /// Bookmark command: uses the same host switch and saved-file checks as the label handler,
        /// but calls DoBookmark. The success message appears only when DoBookmark returns without
        /// throwing.
        /// </summary>
        private void adxCommandBarButton2_Click(object sender)
        {
            objaddin = new cls_Addin();
            try
            {
                switch (HostType)
                {
                    case ADXOfficeHostApp.ohaWord:
                        if (WordApp.ActiveWindow != null)
                        {
                            if (WordApp.ActiveWindow.Selection.Document.Path != "")
                            {
                                objaddin.DoBookmark(WordApp.ActiveWindow.Selection.Document.FullName, 1, "", "");
                                MessageBox.Show("Successfully bookmarked");
                            }
                            else
                            {
                                MessageBox.Show("Please save your file then attach bookmark");
                            }
                        }
                        else
                        {
                            MessageBox.Show("There is no active file");
                        }

                        break;
                    case ADXOfficeHostApp.ohaExcel:
                        if (ExcelApp.ActiveWorkbook != null)
                        {
                            if (ExcelApp.ActiveWorkbook.Path != "")
                            {
                                objaddin.DoBookmark(ExcelApp.ActiveWorkbook.FullName, 1, "", "");
                                MessageBox.Show("Successfully bookmarked");
                            }
                            else
                            {
                                MessageBox.Show("Please save your file then attach bookmark");
                            }
                        }
                        else
                        {
                            MessageBox.Show("There is no active file");
                        }
                        break;
                    case ADXOfficeHostApp.ohaPowerPoint:
                        if (PowerPointApp.ActivePresentation != null)
                        {
                            if (PowerPointApp.ActivePresentation.Path != "")
                            {
                                objaddin.DoBookmark(PowerPointApp.ActivePresentation.FullName, 1, "", "");
                                MessageBox.Show("Successfully bookmarked");
                            }
                            else
                            {
                                MessageBox.Show("Please save your file then attach bookmark");
                            }
                        }
                        else
                        {
                            MessageBox.Show("There is no active file");
                        }
                        break;
                    case ADXOfficeHostApp.ohaAccess:
                        if (AccessApp.CurrentProject != null)
                        {
                            if (AccessApp.CurrentProject.Path != "")
                            {
                                objaddin.DoBookmark(AccessApp.CurrentProject.FullName, 1, "", "");
                                MessageBox.Show("Successfully bookmarked");
                            }
                            else
                            {

                                MessageBox.Show("Please save your file then attach bookmark");
                            }
                        }
                        else
                        {
                            MessageBox.Show("There is no active file");
                        }
                        break;
                    case ADXOfficeHostApp.ohaFrontPage:
                        MessageBox.Show("FrontPage");
                        break;
                    case ADXOfficeHostApp.ohaOutlook:
                        adxCommandBarButton5_Click(sender);
                        break;
                    default:
                        MessageBox.Show("default");
                        break;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                objaddin = null;
            }
        }

        /// <summary>
        /// Comments command: same checks as the other file handlers. DoComments takes only the full
        /// path, with no type code or folder data.
        /// </summary>
        private void adxCommandBarButton3_Click(object sender)
        {
            objaddin = new cls_Addin();
            try
            {
                switch (HostType)
                {
                    case ADXOfficeHostApp.ohaWord:
                        if (WordApp.ActiveWindow != null)
                        {
                            if (WordApp.ActiveWindow.Selection.Document.Path != "")
                            {
                                objaddin.DoComments(WordApp.ActiveWindow.Selection.Document.FullName);
                            }
                            else
                            {
                                MessageBox.Show("Please save your file then write comments");
                            }
                        }
                        else
                        {
                            MessageBox.Show("There is no active file");
                        }
                        break;
                    case ADXOfficeHostApp.ohaExcel:
                        if (ExcelApp.ActiveWorkbook != null)
                        {
                            if (ExcelApp.ActiveWorkbook.Path != "")
                            {
                                objaddin.DoComments(ExcelApp.ActiveWorkbook.FullName);
                            }
                            else
                            {
                                MessageBox.Show("Please save your file then write comments");
                            }
                        }
                        else
                        {
                            MessageBox.Show("There is no active file");
                        }
                        break;
                    case ADXOfficeHostApp.ohaPowerPoint:
                        if (PowerPointApp.ActivePresentation != null)
                        {
                            if (PowerPointApp.ActivePresentation.Path != "")
                            {
                                objaddin.DoComments(PowerPointApp.ActivePresentation.FullName);
                            }
                            else
                            {
                                MessageBox.Show("Please save your file then write comments");
                            }
                        }
                        else
                        {
                            MessageBox.Show("There is no active file");
                        }
                        break;
                    case ADXOfficeHostApp.ohaAccess:
                        if (AccessApp.CurrentProject != null)
                        {
                            if (AccessApp.CurrentProject.Path != "")
                            {
                                objaddin.DoComments(AccessApp.CurrentProject.FullName);
                            }
                            else
                            {
                                MessageBox.Show("Please save your file then write comments");
                            }
                        }
                        else
                        {
                            MessageBox.Show("There is no active file");
                        }
                        break;
                    case ADXOfficeHostApp.ohaFrontPage:
                        MessageBox.Show("FrontPage");
                        break;
                    case ADXOfficeHostApp.ohaOutlook:
                        adxCommandBarButton6_Click(sender);
                        break;
                    default:
                        MessageBox.Show("default");
                        break;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                objaddin = null;
            }
        }
        /// <summary>
        /// Returns the EntryID of the mail item open in the active inspector, or "" on any failure.
        /// Failures include no open inspector or an item that is not a mail item, where the 'as'
        /// cast yields null and the member access throws. Callers treat "" as "Not allowed here".
        /// </summary>
        private string getOutlookEntryID()
        {
            try
            {
                return ((Outlook._MailItem)(OutlookApp.ActiveInspector().CurrentItem as Outlook.MailItem)).EntryID.ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Builds one string per selected explorer item: the item's EntryID, then "|3|", then the
        /// current folder's EntryID, "|" and its StoreID. For example, item A in folder F of store
        /// S gives "A|3|F|S". Selection is 1-based, so the loop runs from 1 to Count inclusive.
        /// </summary>
        private ArrayList getOutlookEntryIDs()
        {
            ArrayList details=new ArrayList();

            try
            {
                for (int i = 1; i <= OutlookApp.ActiveExplorer().Selection.Count; i++)
                {
                    details.Add(((Outlook._MailItem)(OutlookApp.ActiveExplorer().Selection[i] as Outlook.MailItem)).EntryID + "|3|" + OutlookApp.ActiveExplorer().CurrentFolder.EntryID + "|" + OutlookApp.ActiveExplorer().CurrentFolder.StoreID);
                }

                return details;
            }
            catch(Exception e)
            {
                // A non-mail item in the selection makes the cast fail. The exception is passed up
                // to the calling click handler, which shows its message.
                throw e;
            }
            finally
            {
                // Only clears the local variable; the list reference has already been taken as the
                // return value, so the caller still receives the full list.
                details = null;
            }
        }

        /// <summary>
        /// Inspector label command: passes the open item's EntryID with type code 3, plus the
        /// active explorer's current folder EntryID and StoreID.
        /// </summary>
        private void adxCommandBarButton4_Click(object sender)
        {
            objaddin = new cls_Addin();
            try
            {
                // "" means there is no usable open mail item, so the handler stops before touching
                // cls_Addin.
                string EntryID=getOutlookEntryID();

                if( EntryID==""){
                    MessageBox.Show("Not allowed here");
                    return;
                }

                // The folder EntryID and StoreID come from the active explorer's current folder,
                // not from the inspector item.
                objaddin.DoLabel(EntryID, 3, OutlookApp.ActiveExplorer().CurrentFolder.EntryID, OutlookApp.ActiveExplorer().CurrentFolder.StoreID);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                objaddin = null;
            }
        }

        /// <summary>
        /// Inspector bookmark command: same checks and arguments as the inspector label handler,
        /// followed by a success message once DoBookmark returns.
        /// </summary>
        private void adxCommandBarButton5_Click(object sender)
        {
            objaddin = new cls_Addin();
            try
            {
                string EntryID=getOutlookEntryID();

                if (EntryID == "")
                {
                    MessageBox.Show("Not allowed here");
                    return;
                }

                objaddin.DoBookmark(EntryID, 3, OutlookApp.ActiveExplorer().CurrentFolder.EntryID, OutlookApp.ActiveExplorer().CurrentFolder.StoreID);
                MessageBox.Show("Successfully bookmarked");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                objaddin = null;
            }
        }

        /// <summary>
        /// Inspector comments command: passes the mail item object itself along with the current
        /// folder's name, EntryID and StoreID.
        /// </summary>
        private void adxCommandBarButton6_Click(object sender)
        {
            objaddin = new cls_Addin();
            Outlook.MailItem objEmail;
            
            try
            {
                string EntryID=getOutlookEntryID();
                if (EntryID == "")
                {
                    MessageBox.Show("Not allowed here");
                    return;
                }

                // The direct cast relies on getOutlookEntryID having just read an EntryID through
                // a MailItem cast of this same CurrentItem.
                objEmail = (Outlook.MailItem)OutlookApp.ActiveInspector().CurrentItem;

                objaddin.DoComments_Outlook(objEmail, OutlookApp.ActiveExplorer().CurrentFolder.Name, OutlookApp.ActiveExplorer().CurrentFolder.EntryID, OutlookApp.ActiveExplorer().CurrentFolder.StoreID);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                objEmail = null;
                objaddin = null;
            }
        }

        /// <summary>
        /// Explorer label command: rejects an empty selection, then passes the whole list from
        /// getOutlookEntryIDs to the list overload of DoLabel.
        /// </summary>
        private void adxCommandBarButton7_Click(object sender)
        {
            objaddin = new cls_Addin();
            try
            {
                if (OutlookApp.ActiveExplorer().Selection.Count == 0)
                {
                    MessageBox.Show("Please select at least one email");
                    return;
                }

                objaddin.DoLabel(getOutlookEntryIDs());
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                objaddin = null;
            }
        }

        /// <summary>
        /// Explorer bookmark command: same selection check as the label handler, then passes the
        /// list overload of DoBookmark; unlike the file and inspector paths, it shows no success
        /// message.
        /// </summary>
        private void adxCommandBarButton8_Click(object sender)
        {
            objaddin = new cls_Addin();
            try
            {
                if (OutlookApp.ActiveExplorer().Selection.Count == 0)
                {
                    MessageBox.Show("Please select at least one email");
                    return;
                }

                objaddin.DoBookmark(getOutlookEntryIDs());
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                objaddin = null;
            }
        }

        /// <summary>
        /// Explorer comments command, with three cases: no selection shows a message; more than one
        /// item uses the list overload; exactly one item passes that item with the current folder's
        /// name, EntryID and StoreID.
        /// </summary>
        private void adxCommandBarButton9_Click(object sender)
        {
            objaddin = new cls_Addin();
            Outlook.MailItem objEmail;

            try
            {
                if (OutlookApp.ActiveExplorer().Selection.Count == 0)
                {
                    MessageBox.Show("Please select a email");
                    return;

                }
                else if (OutlookApp.ActiveExplorer().Selection.Count > 1)
                {
                    objaddin.DoComments_Outlook(getOutlookEntryIDs());
                }
                else
                {
                    // Selection is 1-based, so index 1 is the only selected item; 'as' yields null
                    // when that item is not a mail item.
                    objEmail = OutlookApp.ActiveExplorer().Selection[1] as Outlook.MailItem;
                    objaddin.DoComments_Outlook(objEmail, OutlookApp.ActiveExplorer().CurrentFolder.Name, OutlookApp.ActiveExplorer().CurrentFolder.EntryID, OutlookApp.ActiveExplorer().CurrentFolder.StoreID);
                }


            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                // objEmail is assigned on every path before this point because C# definite
                // assignment does not require it here; setting it to null releases the handler's
                // reference to the mail item.
                objEmail = null;
                objaddin = null;
            }

        }
	}
}
