/*
 * Checks ThreeStateTreeView. A click-like tick spreads down to a node's children and shows
 * Checked, Unchecked or Indeterminate on each parent. A check set from code, or a click with
 * UseThreeStateCheckBoxes off, changes only the node itself. ClickedTreeView reproduces a click by
 * raising AfterCheck with ByMouse after flipping the box.
 */
using System.Windows.Forms;
using MelriNix.Windows.Forms.Components;
using MelriNix.Windows.Forms.Components.Enumerations;
using Xunit;

namespace Taldalin.Tests.LibraryJobs
{
    public class ThreeStateTreeViewTests
    {
        /// <summary>Ticks a node the way a click on its box does: the box flips, then AfterCheck comes ByMouse.</summary>
        private class ClickedTreeView : ThreeStateTreeView
        {
            public void Click(TreeNode node)
            {
                node.Checked = !node.Checked;
                OnAfterCheck(new TreeViewEventArgs(node, TreeViewAction.ByMouse));
            }
        }

        private static ThreeStateTreeNode Node(TreeNodeCollection nodes, string text)
        {
            ThreeStateTreeNode node = new ThreeStateTreeNode(text);
            nodes.Add(node);
            return node;
        }

        [Fact]
        public void Ticking_a_node_ticks_its_children_and_shows_its_parents_state()
        {
            using (ClickedTreeView tree = new ClickedTreeView { CheckBoxes = true })
            {
                ThreeStateTreeNode root = Node(tree.Nodes, "root");
                ThreeStateTreeNode a = Node(root.Nodes, "a");
                ThreeStateTreeNode a1 = Node(a.Nodes, "a1");
                ThreeStateTreeNode a2 = Node(a.Nodes, "a2");
                ThreeStateTreeNode b = Node(root.Nodes, "b");

                tree.Click(a1);
                // Only a1 is ticked, so a has one of two children checked, and a and root show
                // Indeterminate while a2 is untouched.
                Assert.Equal(new[] { CheckBoxState.Indeterminate, CheckBoxState.Indeterminate, CheckBoxState.Checked, CheckBoxState.Unchecked }, new[] { root.State, a.State, a1.State, a2.State });
                tree.Click(a2);
                // With a2 ticked as well, a is fully Checked; root stays Indeterminate because b
                // is not.
                Assert.Equal(new[] { CheckBoxState.Indeterminate, CheckBoxState.Checked }, new[] { root.State, a.State });
                tree.Click(b);
                // Ticking b completes root, and its State and Checked flag agree.
                Assert.Equal(CheckBoxState.Checked, root.State);
                Assert.True(root.Checked);
                // Clicking the Checked root unticks it and pushes Unchecked to every node below
                // it.
                tree.Click(root);
                Assert.Equal(new[] { CheckBoxState.Unchecked, CheckBoxState.Unchecked, CheckBoxState.Unchecked }, new[] { a.State, a1.State, b.State });
                Assert.False(a2.Checked);
            }
        }

        [Fact]
        public void Checks_from_code_or_with_three_states_off_do_not_spread()
        {
            using (ClickedTreeView tree = new ClickedTreeView { CheckBoxes = true })
            {
                ThreeStateTreeNode root = Node(tree.Nodes, "root");
                ThreeStateTreeNode a = Node(root.Nodes, "a");
                // Checked set from code does not spread, so a's State stays Unchecked.
                root.Checked = true;
                Assert.Equal(CheckBoxState.Unchecked, a.State);
                // With three states off, the click still flips a's box but sets no State on a or
                // on root.
                tree.UseThreeStateCheckBoxes = false;
                tree.Click(a);
                Assert.True(a.Checked);
                Assert.Equal(CheckBoxState.Unchecked, a.State);
                Assert.Equal(CheckBoxState.Unchecked, root.State);
            }
        }
    }
}
