// Stand-in for the part of Outlook's object model (the Outlook interop) that the Office add-in
// MelmeLin reads in its host: the main window (Explorer) with its folder and selected mails, and an
// open mail window (Inspector). Outlook itself can't be had here; whoever plays the host makes the
// folder and mails, shows the folder, selects mails or opens one.
using System;
using System.Collections;

namespace Outlook
{
    public partial class Application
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
}
