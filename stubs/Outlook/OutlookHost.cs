// Stand-in for the part of Outlook's object model (the Outlook interop) that the Office add-in
// MelmeLin reads in its host: the main window (Explorer) with its folder and selected mails, and an
// open mail window (Inspector). Outlook itself can't be had here; whoever plays the host makes the
// folder and mails, shows the folder, selects mails or opens one. Entry IDs are made as the store
// makes them: a new unique hex string per folder and mail; the store ID is that of the user's store.
using System;
using System.Collections;
using System.Text;

namespace Outlook
{
    public interface _Application
    {
        NameSpace GetNamespace(string type);

        Inspector ActiveInspector();

        Explorer ActiveExplorer();
    }

    public partial class Application : _Application
    {
        private Explorer activeExplorer;
        private Inspector activeInspector;

        public Inspector ActiveInspector()
        {
            return activeInspector;
        }

        public Explorer ActiveExplorer()
        {
            return activeExplorer;
        }

        /// <summary>Shows a folder in the main window, which becomes the active explorer.</summary>
        public Explorer ShowFolder(MAPIFolder folder)
        {
            activeExplorer = new Explorer(folder);
            return activeExplorer;
        }

        /// <summary>Opens an item in its own window, which becomes the active inspector.</summary>
        public Inspector OpenItem(object item)
        {
            activeInspector = new Inspector(item);
            return activeInspector;
        }
    }

    public class Explorer
    {
        private readonly Selection selection = new Selection();

        public Explorer(MAPIFolder folder)
        {
            CurrentFolder = folder;
        }

        public MAPIFolder CurrentFolder { get; private set; }

        public Selection Selection
        {
            get { return selection; }
        }

        public void AddToSelection(object item)
        {
            selection.Add(item);
        }
    }

    public class Selection
    {
        private readonly ArrayList items = new ArrayList();

        public int Count
        {
            get { return items.Count; }
        }

        /// <summary>Outlook collections count from 1.</summary>
        public object this[int index]
        {
            get { return items[index - 1]; }
        }

        internal void Add(object item)
        {
            items.Add(item);
        }
    }

    public class Inspector
    {
        public Inspector(object item)
        {
            CurrentItem = item;
        }

        public object CurrentItem { get; private set; }
    }

    public partial class MAPIFolder
    {
        public MAPIFolder(string name)
        {
            Name = name;
            EntryID = Store.NewEntryID();
            StoreID = Store.StoreID;
        }

        public string Name { get; private set; }

        public string EntryID { get; private set; }

        public string StoreID { get; private set; }
    }

    public interface _MailItem
    {
        string EntryID { get; }

        string Subject { get; }

        int Size { get; }

        DateTime ReceivedTime { get; }

        DateTime LastModificationTime { get; }
    }

    public partial class MailItem : _MailItem
    {
        /// <summary>A mail as it arrives: its size is that of its subject and body, received and last changed now.</summary>
        public MailItem(string subject, string body)
        {
            EntryID = Store.NewEntryID();
            Subject = subject;
            Size = Encoding.UTF8.GetByteCount(subject + body);
            ReceivedTime = DateTime.Now;
            LastModificationTime = ReceivedTime;
        }

        public string EntryID { get; private set; }

        public string Subject { get; private set; }

        public int Size { get; private set; }

        public DateTime ReceivedTime { get; private set; }

        public DateTime LastModificationTime { get; private set; }
    }

    internal static class Store
    {
        /// <summary>The user's store: its ID is the hex of the store's name.</summary>
        public static readonly string StoreID = BitConverter.ToString(Encoding.UTF8.GetBytes("Outlook:" + Environment.UserName)).Replace("-", "");

        public static string NewEntryID()
        {
            return Guid.NewGuid().ToString("N").ToUpperInvariant();
        }
    }
}
