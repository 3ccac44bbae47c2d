using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MelriNix.Windows.Forms.Components
{
    /// <summary>
    /// Passes user check changes on ThreeStateTreeNode items to their Toggle method. Other node
    /// types behave as in a plain TreeView.
    /// </summary>
    public class ThreeStateTreeView : TreeView
    {
        public ThreeStateTreeView()
        {
        }

        private bool mUseThreeStateCheckBoxes = true;

        /// <summary>
        /// Flag. If false, behave exactly the same as normal TreeView control. 
        /// If true, apply Three State Checkbox behaviors for all nested TreeNodes that are 'ThreeStateTreeNode's.
        /// </summary>
        [Category("Three State TreeView"),
            Description("Flag. " +
                        "If true, use three state checkboxes, otherwise, use the default behavior of " +
                        "the TreeView and associated TreeNodes."),
            DefaultValue(true), TypeConverter(typeof(bool)),
            Editor("System.Boolean", typeof(bool))]
        public bool UseThreeStateCheckBoxes
        {
            get { return mUseThreeStateCheckBoxes; }
            set { mUseThreeStateCheckBoxes = value; }
        }

        /// <summary>
        /// Overridden to reset Node state (via ThreeStateTreeNode.Toggle()) after the associated checkbox
        /// has been set/unset. (Derived from TreeView)
        /// </summary>
        /// <param name="e"></param>
        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            // The base call comes first, so AfterCheck subscribers run before Toggle.
            base.OnAfterCheck(e);

            if (!UseThreeStateCheckBoxes)
                return;

            // Setting Checked from code raises AfterCheck with Unknown, so those changes never
            // reach Toggle and cannot re-enter it.
            switch (e.Action)
            {
                // ByMouse and ByKeyboard are only 2 cases we want to handle
                case TreeViewAction.ByMouse:
                case TreeViewAction.ByKeyboard:
                    if (e.Node is ThreeStateTreeNode)
                        ((ThreeStateTreeNode)e.Node).Toggle();
                    break;
                // We can ignore other events
                case TreeViewAction.Collapse:
                case TreeViewAction.Expand:
                case TreeViewAction.Unknown:
                default:
                    break;
            }
        }
    }
}
