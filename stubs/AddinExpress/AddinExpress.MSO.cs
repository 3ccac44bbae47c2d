// Stand-in for Add-in Express's AddinExpress.MSO (the loader and base classes of an Office COM add-in),
// which can't be had here. Only what MelmeLin's AddinModule uses. The host that plays Office calls
// OnConnection with its application object (HostType follows from that object, as ADX reads it from
// the host) and clicks a button through PerformClick, which raises the button's own event.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AddinExpress.MSO
{
    [Flags]
    public enum ADXOfficeHostApp
    {
        ohaNone = 0,
        ohaExcel = 1,
        ohaWord = 2,
        ohaOutlook = 4,
        ohaPowerPoint = 8,
        ohaAccess = 16,
        ohaFrontPage = 32
    }

    public enum ADXMsoButtonStyle
    {
        adxMsoButtonAutomatic = 0,
        adxMsoButtonIconAndCaption = 3
    }

    public delegate void ADXClick_EventHandler(object sender);

    public delegate void ADXRibbonOnAction_EventHandler(object sender, IRibbonControl control, bool pressed);

    public interface IRibbonControl
    {
    }

    public class ADXAddinModule : Component
    {
        private object hostApplication;
        private ADXOfficeHostApp hostType;

        public string AddinName { get; set; }

        public bool RegisterForAllUsers { get; set; }

        public ADXOfficeHostApp SupportedApps { get; set; }

        public object HostApplication
        {
            get { return hostApplication; }
        }

        public ADXOfficeHostApp HostType
        {
            get { return hostType; }
        }

        /// <summary>What the host does on loading the add-in (IDTExtensibility2.OnConnection).</summary>
        public void OnConnection(object application)
        {
            ADXOfficeHostApp type = ADXOfficeHostApp.ohaNone;
            if (application is Word._Application) type = ADXOfficeHostApp.ohaWord;
            else if (application is Excel._Application) type = ADXOfficeHostApp.ohaExcel;
            else if (application is PowerPoint._Application) type = ADXOfficeHostApp.ohaPowerPoint;
            else if (application is Access._Application) type = ADXOfficeHostApp.ohaAccess;
            else if (application is Outlook._Application) type = ADXOfficeHostApp.ohaOutlook;
            else if (application is FrontPage._Application) type = ADXOfficeHostApp.ohaFrontPage;
            hostApplication = application;
            hostType = type;
        }

        public virtual IContainer GetContainer()
        {
            return null;
        }

        public virtual void UninstallControls()
        {
        }

        /// <summary>COM registration (regasm) is Windows-only; here the host creates the module itself.</summary>
        public static void ADXRegister(Type t)
        {
        }

        public static void ADXUnregister(Type t)
        {
        }
    }

    public class ADXComponent : Component
    {
        public ADXComponent(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
        }
    }

    public class ADXCommandBar : ADXComponent
    {
        private readonly ArrayList controls = new ArrayList();

        public ADXCommandBar(IContainer container) : base(container)
        {
        }

        public string CommandBarName { get; set; }

        public string CommandBarTag { get; set; }

        public ADXOfficeHostApp SupportedApps { get; set; }

        public bool Temporary { get; set; }

        public int UpdateCounter { get; set; }

        public ArrayList Controls
        {
            get { return controls; }
        }
    }

    public class ADXOlInspectorCommandBar : ADXCommandBar
    {
        public ADXOlInspectorCommandBar(IContainer container) : base(container)
        {
            SupportedApps = ADXOfficeHostApp.ohaOutlook;
        }
    }

    public class ADXOlExplorerCommandBar : ADXCommandBar
    {
        public ADXOlExplorerCommandBar(IContainer container) : base(container)
        {
            SupportedApps = ADXOfficeHostApp.ohaOutlook;
        }
    }

    public class ADXCommandBarButton : ADXComponent
    {
        public ADXCommandBarButton(IContainer container) : base(container)
        {
        }

        public event ADXClick_EventHandler Click;

        public string Caption { get; set; }

        public string ControlTag { get; set; }

        public int Image { get; set; }

        public ImageList ImageList { get; set; }

        public Color ImageTransparentColor { get; set; }

        public ADXMsoButtonStyle Style { get; set; }

        public bool Temporary { get; set; }

        public int UpdateCounter { get; set; }

        /// <summary>What Office does when the user clicks the button.</summary>
        public void PerformClick()
        {
            if (Click != null)
            {
                Click(this);
            }
        }
    }

    public class ADXRibbonTab : ADXComponent
    {
        private readonly ArrayList controls = new ArrayList();

        public ADXRibbonTab(IContainer container) : base(container)
        {
        }

        public string Caption { get; set; }

        public string Id { get; set; }

        public ArrayList Controls
        {
            get { return controls; }
        }
    }

    public class ADXRibbonGroup : ADXRibbonTab
    {
        public ADXRibbonGroup(IContainer container) : base(container)
        {
        }

        public Color ImageTransparentColor { get; set; }
    }

    public class ADXRibbonButton : ADXComponent
    {
        public ADXRibbonButton(IContainer container) : base(container)
        {
        }

        public event ADXRibbonOnAction_EventHandler OnClick;

        public string Caption { get; set; }

        public string Id { get; set; }

        public int Image { get; set; }

        public ImageList ImageList { get; set; }

        public Color ImageTransparentColor { get; set; }

        /// <summary>What Office does when the user clicks the ribbon button (its onAction).</summary>
        public void PerformClick()
        {
            if (OnClick != null)
            {
                // This stub passes a null control and pressed as false, whereas Office hands the
                // handler the clicked ribbon control.
                OnClick(this, null, false);
            }
        }
    }

    public class ADXAccessAppEvents : ADXComponent
    {
        public ADXAccessAppEvents(IContainer container) : base(container)
        {
        }
    }

    public class ADXExcelAppEvents : ADXComponent
    {
        public ADXExcelAppEvents(IContainer container) : base(container)
        {
        }
    }

    public class ADXPowerPointAppEvents : ADXComponent
    {
        public ADXPowerPointAppEvents(IContainer container) : base(container)
        {
        }
    }

    public class ADXWordAppEvents : ADXComponent
    {
        public ADXWordAppEvents(IContainer container) : base(container)
        {
        }
    }
}
