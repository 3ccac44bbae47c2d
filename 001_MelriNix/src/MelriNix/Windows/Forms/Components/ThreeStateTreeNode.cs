using System;
using System.Windows.Forms;
using MelriNix.Windows.Forms.Components.Enumerations;

namespace MelriNix.Windows.Forms.Components
{
    /// <summary>
    /// A tree node with three check states: ticking or clearing it sets all its children the same
    /// way, and each parent becomes Checked, Unchecked or Indeterminate after its children.
    /// </summary>
    public class ThreeStateTreeNode : TreeNode
    {
        public ThreeStateTreeNode(string text)
            : base(text)
        {
        }

        public CheckBoxState State { get; private set; } = CheckBoxState.Unchecked;

        /// <summary>Called after the user ticked or cleared the box: spreads the state down and up.</summary>
        public void Toggle()
        {
            SetState(Checked ? CheckBoxState.Checked : CheckBoxState.Unchecked, true);
            ThreeStateTreeNode parent = Parent as ThreeStateTreeNode;
            while (parent != null)
            {
                parent.UpdateStateFromChildren();
                parent = parent.Parent as ThreeStateTreeNode;
            }
        }

        private void SetState(CheckBoxState state, bool isDownwards)
        {
            State = state;
            Checked = state == CheckBoxState.Checked;
            if (isDownwards)
            {
                foreach (TreeNode child in Nodes)
                {
                    if (child is ThreeStateTreeNode)
                    {
                        ((ThreeStateTreeNode)child).SetState(state, true);
                    }
                }
            }
        }

        private void UpdateStateFromChildren()
        {
            bool hasChecked = false;
            bool hasUnchecked = false;
            foreach (TreeNode child in Nodes)
            {
                CheckBoxState childState = child is ThreeStateTreeNode ? ((ThreeStateTreeNode)child).State : (child.Checked ? CheckBoxState.Checked : CheckBoxState.Unchecked);
                hasChecked |= childState != CheckBoxState.Unchecked;
                hasUnchecked |= childState != CheckBoxState.Checked;
            }
            SetState(hasChecked && hasUnchecked ? CheckBoxState.Indeterminate : (hasChecked ? CheckBoxState.Checked : CheckBoxState.Unchecked), false);
        }
    }
}
