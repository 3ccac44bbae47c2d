// Stand-in for the LogicNP FolderView control, a Windows shell component that can't be had here:
// a TreeView of the real drives and folders (loaded as they are expanded), with check boxes.
using System;
using System.IO;
using System.Windows.Forms;

namespace LogicNP.FolderViewControl
{
    public class FOVTreeNode : TreeNode
    {
        public FOVTreeNode(string path)
            : base(System.IO.Path.GetFileName(path.TrimEnd('\\', '/')) == "" ? path : System.IO.Path.GetFileName(path.TrimEnd('\\', '/')))
        {
            Path = path;
        }

        public string Path { get; set; }

        public new FOVTreeNode Parent
        {
            get { return base.Parent as FOVTreeNode; }
        }

        public new FOVTreeNode NextNode
        {
            get { return base.NextNode as FOVTreeNode; }
        }
    }

    public class FolderViewEventArgs : EventArgs
    {
        public FolderViewEventArgs(FOVTreeNode node)
        {
            Node = node;
        }

        public FOVTreeNode Node { get; private set; }
    }

    public delegate void AfterCheckHandler(object sender, FolderViewEventArgs e);

    public class FolderView : TreeView
    {
        private const string Dummy = "\u0001";

        public FolderView()
        {
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                if (drive.DriveType == DriveType.Fixed || drive.DriveType == DriveType.Removable || drive.DriveType == DriveType.Network)
                {
                    Nodes.Add(NewNode(drive.RootDirectory.FullName));
                }
            }
        }

        public bool ShowCheckBoxes
        {
            get { return CheckBoxes; }
            set { CheckBoxes = value; }
        }

        /// <summary>
        /// It is stored but never read, so it adds no special folders to the tree; in the library,
        /// this setting turns them on.
        /// </summary>
        public bool ShowSpecialFolders { get; set; }

        /// <summary>Raised when a folder's check box changes.</summary>
        public new event AfterCheckHandler AfterCheck;

        private static FOVTreeNode NewNode(string path)
        {
            FOVTreeNode node = new FOVTreeNode(path);
            node.Name = path;
            node.Nodes.Add(Dummy, "");
            return node;
        }

        /// <summary>Loads the sub folders of a node the first time it is expanded.</summary>
        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            FOVTreeNode node = e.Node as FOVTreeNode;
            if (node != null && node.Nodes.Count == 1 && node.Nodes[0].Name == Dummy)
            {
                node.Nodes.Clear();
                try
                {
                    string[] dirs = Directory.GetDirectories(node.Path);
                    Array.Sort(dirs, StringComparer.OrdinalIgnoreCase);
                    foreach (string dir in dirs)
                    {
                        if ((new DirectoryInfo(dir).Attributes & FileAttributes.Hidden) == 0)
                        {
                            node.Nodes.Add(NewNode(dir));
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            base.OnBeforeExpand(e);
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            if (AfterCheck != null && e.Node is FOVTreeNode)
            {
                AfterCheck(this, new FolderViewEventArgs((FOVTreeNode)e.Node));
            }
        }
    }
}
