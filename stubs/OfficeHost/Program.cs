// Stand-in for an Office host program (Word, Excel, PowerPoint, Access or Outlook) that can't be had
// here. It plays Office for the MelmeLin add-in: it makes the host application from its command line
// (a document that is open, or a folder with mails), creates the add-in by its ProgId, connects it to
// that application and clicks the named button, so that the add-in's own handler runs. It then keeps
// the windows the add-in opened running until they are closed.
//
//   OfficeHost word|excel|powerpoint|access Label|Bookmark|Comments [toolbar|ribbon] [file]
//   OfficeHost outlook Label|Bookmark|Comments explorer|inspector|ribbon folder [subject ...]
//
// A file that exists is opened at its full path; any other name with a folder part (such as a network
// path) is taken as saved there; a bare name such as Document1 is a new document never saved; no file
// means no document is open. In Outlook, the folder is shown
// in the main window with its mails made from the subjects; "explorer" selects them all, "inspector"
// and "ribbon" open the first one in its own window.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using AddinExpress.MSO;
using MelriNix.Classes.dbProviders;

namespace OfficeHost
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: OfficeHost word|excel|powerpoint|access Label|Bookmark|Comments [toolbar|ribbon] [file]");
                Console.Error.WriteLine("       OfficeHost outlook Label|Bookmark|Comments explorer|inspector|ribbon folder [subject ...]");
                return 2;
            }
            string host = args[0].ToLowerInvariant();
            string button = args[1];
            string place = args.Length > 2 ? args[2].ToLowerInvariant() : "toolbar";
            int next = place == "toolbar" || place == "ribbon" || place == "explorer" || place == "inspector" ? 3 : 2;
            if (next == 2)
            {
                place = "toolbar";
            }
            string[] rest = args.Skip(next).ToArray();

            object application = host == "outlook" ? MakeOutlook(place, rest) : MakeFileHost(host, rest.FirstOrDefault());

            // Office creates the add-in registered under this ProgId and connects it to itself.
            Type addinType = typeof(MelmeLin.AddinModule).Assembly.GetTypes().First(t => t.GetCustomAttributes(typeof(ProgIdAttribute), false).Cast<ProgIdAttribute>().Any(p => p.Value == "MelmeLin.AddinModule"));
            ADXAddinModule module = (ADXAddinModule)Activator.CreateInstance(addinType);
            module.OnConnection(application);

            Console.WriteLine("Database: " + DatabaseLayer_SQLite.DatabaseFile);
            if (!Click(module, place, button))
            {
                Console.Error.WriteLine("No button \"" + button + "\" in the " + place + " of " + host);
                return 1;
            }
            while (System.Windows.Forms.Application.OpenForms.Count > 0)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(20);
            }
            return 0;
        }

        static object MakeFileHost(string host, string file)
        {
            if (file != null && File.Exists(file))
            {
                file = Path.GetFullPath(file);
            }
            switch (host)
            {
                case "word":
                    Word.Application word = new Word.Application();
                    if (file != null) word.Open(file);
                    return word;
                case "excel":
                    Excel.Application excel = new Excel.Application();
                    if (file != null) excel.Open(file);
                    return excel;
                case "powerpoint":
                    PowerPoint.Application powerPoint = new PowerPoint.Application();
                    if (file != null) powerPoint.Open(file);
                    return powerPoint;
                case "access":
                    Access.Application access = new Access.Application();
                    if (file != null) access.OpenCurrentDatabase(file);
                    return access;
                default:
                    throw new ArgumentException("unknown host " + host);
            }
        }

        static object MakeOutlook(string place, string[] rest)
        {
            Outlook.Application outlook = new Outlook.Application();
            Outlook.MAPIFolder folder = new Outlook.MAPIFolder(rest.Length > 0 ? rest[0] : "Inbox");
            Outlook.Explorer explorer = outlook.ShowFolder(folder);
            Outlook.MailItem[] mails = rest.Skip(1).Select(subject => new Outlook.MailItem(subject, "")).ToArray();
            foreach (Outlook.MailItem mail in mails)
            {
                Console.WriteLine("Mail " + mail.EntryID + " \"" + mail.Subject + "\" in " + folder.Name + " (" + folder.EntryID + ")");
                if (place == "explorer")
                {
                    explorer.AddToSelection(mail);
                }
            }
            if (place != "explorer" && mails.Length > 0)
            {
                outlook.OpenItem(mails[0]);
            }
            return outlook;
        }

        /// <summary>Clicks the button with that caption in the bar or ribbon that the host shows.</summary>
        static bool Click(ADXAddinModule module, string place, string caption)
        {
            foreach (Component component in module.GetContainer().Components)
            {
                ADXCommandBar bar = component as ADXCommandBar;
                ADXRibbonTab tab = component as ADXRibbonTab;
                bool shown = place == "explorer" ? component is ADXOlExplorerCommandBar
                    : place == "inspector" ? component is ADXOlInspectorCommandBar
                    : place == "toolbar" ? bar != null && !(component is ADXOlExplorerCommandBar) && !(component is ADXOlInspectorCommandBar) && (bar.SupportedApps & module.HostType) != 0
                    : tab != null && !(tab is ADXRibbonGroup);
                if (!shown)
                {
                    continue;
                }
                if (bar != null)
                {
                    foreach (ADXCommandBarButton b in bar.Controls.OfType<ADXCommandBarButton>().Where(b => string.Equals(b.Caption, caption, StringComparison.OrdinalIgnoreCase)))
                    {
                        b.PerformClick();
                        return true;
                    }
                }
                else
                {
                    foreach (ADXRibbonButton b in tab.Controls.OfType<ADXRibbonGroup>().SelectMany(g => g.Controls.OfType<ADXRibbonButton>()).Where(b => string.Equals(b.Caption, caption, StringComparison.OrdinalIgnoreCase)))
                    {
                        b.PerformClick();
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
