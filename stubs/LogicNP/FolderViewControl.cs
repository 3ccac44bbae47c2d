// Stand-in for the LogicNP FolderView control's node and event types, a Windows shell component that can't be had here.
using System;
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
}
