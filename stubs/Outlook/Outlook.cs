// Stand-in for Outlook's object model (the Outlook interop), a host program that can't be had here.
// Only the members the code calls. Folders and mails are kept in memory; whoever plays the host adds them
// (NameSpace.Folders.Add makes a store, MAPIFolder.Folders.Add a folder, MAPIFolder.Items.Add a mail).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Outlook
{
    public enum OlDefaultFolders
    {
        olFolderInbox = 6
    }

    public enum OlItemType
    {
        olMailItem = 0
    }

    public interface _Application
    {
        NameSpace GetNamespace(string type);
        object CreateItem(OlItemType itemType);
        Inspector ActiveInspector();
        Explorer ActiveExplorer();
    }

    /// <summary>One Outlook runs per user: every Application sees the same session.</summary>
    public partial class Application : _Application
    {
        private static readonly NameSpace session = new NameSpace();

        public NameSpace GetNamespace(string type)
        {
            return session;
        }

        /// <summary>A new, unsaved mail.</summary>
        public object CreateItem(OlItemType itemType)
        {
            return new MailItem();
        }

        /// <summary>The mails shown in inspector windows (Display), latest last.</summary>
        public static readonly List<MailItem> Inspectors = new List<MailItem>();
    }

    public class ApplicationClass : Application
    {
    }

    public class NameSpace
    {
        private readonly Recipient currentUser = new Recipient();
        private readonly Folders folders = new Folders(null);

        /// <summary>The stores (top-level folders) of the profile.</summary>
        public Folders Folders
        {
            get { return folders; }
        }

        /// <summary>The first folder named Inbox, looked for store by store.</summary>
        public MAPIFolder GetDefaultFolder(OlDefaultFolders folderType)
        {
            // folderType is not read, and the folder is matched by its name, so a store whose
            // Inbox has another name, such as a translated one, fails; Outlook finds the default
            // Inbox by its role.
            foreach (MAPIFolder f in folders.All())
            {
                if (f.Name.ToLower() == "inbox")
                {
                    return f;
                }
            }
            throw new COMException("The default folder could not be found.");
        }

        public MAPIFolder GetFolderFromID(string entryIDFolder, string entryIDStore)
        {
            foreach (MAPIFolder f in folders.All())
            {
                if (f.EntryID == entryIDFolder && (entryIDStore == null || entryIDStore == "" || f.StoreID == entryIDStore))
                {
                    return f;
                }
            }
            throw new COMException("The folder could not be found: " + entryIDFolder);
        }

        public object GetItemFromID(string entryIDItem, string entryIDStore)
        {
            foreach (MAPIFolder f in folders.All())
            {
                foreach (MailItem m in f.Items.List)
                {
                    if (m.EntryID == entryIDItem && (entryIDStore == null || entryIDStore == "" || f.StoreID == entryIDStore))
                    {
                        return m;
                    }
                }
            }
            throw new COMException("The item could not be found: " + entryIDItem);
        }

        public NameSpace Session
        {
            get { return this; }
        }

        public Recipient CurrentUser
        {
            get { return currentUser; }
        }
    }

    public class Recipient
    {
        private readonly AddressEntry addressEntry = new Entry { Name = Environment.UserName };

        public AddressEntry AddressEntry
        {
            get { return addressEntry; }
        }

        private class Entry : AddressEntry
        {
            public string Name { get; set; }
        }
    }

    public class Folders
    {
        private readonly MAPIFolder parent;
        private readonly List<MAPIFolder> list = new List<MAPIFolder>();

        internal Folders(MAPIFolder parent)
        {
            this.parent = parent;
        }

        public int Count
        {
            get { return list.Count; }
        }

        /// <summary>1-based, as in Outlook.</summary>
        public MAPIFolder Item(int index)
        {
            return list[index - 1];
        }

        public MAPIFolder Add(string name)
        {
            MAPIFolder f = new MAPIFolder(name, parent);
            list.Add(f);
            return f;
        }

        internal IEnumerable<MAPIFolder> All()
        {
            foreach (MAPIFolder f in list)
            {
                yield return f;
                foreach (MAPIFolder c in f.Folders.All())
                {
                    yield return c;
                }
            }
        }
    }

    public partial class MAPIFolder
    {
        private readonly Folders folders;
        private readonly Items items = new Items();

        /// <summary>A folder of the user's store that the host shows on its own.</summary>
        public MAPIFolder(string name)
            : this(name, null)
        {
        }

        internal MAPIFolder(string name, MAPIFolder parent)
        {
            Name = name;
            EntryID = Guid.NewGuid().ToString("N").ToUpper();
            StoreID = parent == null ? EntryID : parent.StoreID;
            DefaultItemType = OlItemType.olMailItem;
            folders = new Folders(this);
            items.Folder = this;
        }

        public string Name { get; set; }
        public string EntryID { get; private set; }
        public string StoreID { get; private set; }
        public OlItemType DefaultItemType { get; set; }

        public Folders Folders
        {
            get { return folders; }
        }

        public Items Items
        {
            get { return items; }
        }
    }

    public class Items
    {
        internal readonly List<MailItem> List = new List<MailItem>();
        internal MAPIFolder Folder;

        public int Count
        {
            get { return List.Count; }
        }

        /// <summary>1-based, as in Outlook.</summary>
        public object Item(int index)
        {
            return List[index - 1];
        }

        /// <summary>Adds a new mail to the folder.</summary>
        public object Add(object type)
        {
            // The type is not read, and the mail joins the folder at once; in Outlook an added
            // item enters the folder only when it is saved.
            MailItem m = new MailItem();
            List.Add(m);
            return m;
        }

        /// <summary>
        /// The items that meet every "[Property] op value" clause of the filter (joined with And),
        /// for the properties ReceivedTime, CreationTime, LastModificationTime and Size.
        /// </summary>
        public Items Restrict(string filter)
        {
            Items result = new Items();
            result.Folder = Folder;
            MatchCollection clauses = Regex.Matches(filter, @"\[(\w+)\]\s*(<=|>=|<>|<|>|=)\s*'?([^'\]]*?)'?\s*(?=$|\s+and\s+)", RegexOptions.IgnoreCase);
            foreach (MailItem m in List)
            {
                bool ok = true;
                foreach (Match c in clauses)
                {
                    ok = ok && Compare(m, c.Groups[1].Value, c.Groups[2].Value, c.Groups[3].Value.Trim());
                }
                if (ok)
                {
                    result.List.Add(m);
                }
            }
            return result;
        }

        private static bool Compare(MailItem m, string property, string op, string value)
        {
            int cmp;
            // Both sides are cut to their day. A mail received at 10:00 fails "[ReceivedTime] > '…
            // 09:00'" for that same day, where Outlook, comparing to the minute, keeps it. An
            // unknown property falls to ReceivedTime, where Outlook raises an error.
            switch (property.ToLower())
            {
                case "size":
                    cmp = ((decimal)m.Size).CompareTo(decimal.Parse(value, CultureInfo.CurrentCulture));
                    break;
                case "creationtime":
                    cmp = m.CreationTime.Date.CompareTo(DateTime.Parse(value, CultureInfo.CurrentCulture).Date);
                    break;
                case "lastmodificationtime":
                    cmp = m.LastModificationTime.Date.CompareTo(DateTime.Parse(value, CultureInfo.CurrentCulture).Date);
                    break;
                default:
                    cmp = m.ReceivedTime.Date.CompareTo(DateTime.Parse(value, CultureInfo.CurrentCulture).Date);
                    break;
            }
            switch (op)
            {
                case "<": return cmp < 0;
                case "<=": return cmp <= 0;
                case ">": return cmp > 0;
                case ">=": return cmp >= 0;
                case "<>": return cmp != 0;
                default: return cmp == 0;
            }
        }
    }

    public interface _MailItem
    {
        string EntryID { get; }
        void Display(object modal);
    }

    public partial class MailItem : _MailItem
    {
        public MailItem()
        {
            // The ID exists from creation; in Outlook a new item has no EntryID until it is first
            // saved.
            EntryID = Guid.NewGuid().ToString("N").ToUpper();
            ReceivedTime = DateTime.Now;
            CreationTime = ReceivedTime;
            LastModificationTime = ReceivedTime;
        }

        /// <summary>A mail as it arrives: received and last changed now.</summary>
        public MailItem(string subject, string body)
            : this()
        {
            Subject = subject;
            Body = body;
        }

        public string EntryID { get; private set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public string SenderName { get; set; }
        public DateTime ReceivedTime { get; set; }
        public DateTime CreationTime { get; set; }
        public DateTime LastModificationTime { get; set; }

        /// <summary>The size Outlook reports: the bytes of subject and body (Unicode).</summary>
        public int Size
        {
            // For example, subject "Hi" and no body give 4; Outlook's Size also counts the item's
            // other properties and its attachments, which this leaves out.
            get { return 2 * ((Subject ?? "").Length + (Body ?? "").Length); }
        }

        public string To { get; set; }

        public Attachments Attachments
        {
            get { return attachments; }
        }

        private readonly Attachments attachments = new Attachments();

        /// <summary>Shows the mail: the stand-in has no window; it records it in Application.Inspectors.</summary>
        public void Display(object modal)
        {
            Application.Inspectors.Add(this);
        }
    }

    public class Attachments
    {
        private readonly List<string> files = new List<string>();

        public int Count
        {
            get { return files.Count; }
        }

        /// <summary>The file name of attachment index (1-based).</summary>
        public string Item(int index)
        {
            // Outlook returns an Attachment object here, whose FileName is this name; the stub
            // returns the name itself.
            return System.IO.Path.GetFileName(files[index - 1]);
        }

        /// <summary>Attaches a copy of the file as it is now.</summary>
        public object Add(object source)
        {
            if (!System.IO.File.Exists(source.ToString()))
            {
                throw new COMException("Cannot find this file: " + source);
            }
            files.Add(source.ToString());
            return source;
        }
    }
}
