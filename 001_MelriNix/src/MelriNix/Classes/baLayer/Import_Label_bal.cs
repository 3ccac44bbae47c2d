using System;
using System.Collections.Generic;
using System.Linq;
using MelriNix.Classes.dbLayer;
using System.Windows.Forms;
using MelriNix.Windows.Forms.Components.Enumerations;
using System.Data;
using System.Xml;
using MelriNix.Classes.Entity;
using System.ComponentModel;
using System.IO;

namespace MelriNix.Classes.baLayer
{
    /// <summary>
    /// Builds label trees from the database or from XML backups and keeps the IsSelected flags in
    /// lst_Label_Master in step with the tree checkboxes.
    /// </summary>
    public class Import_Label_bal : Label_dbl
    {
        #region Methods
        /// <summary>
        /// delegate function for TreeNode_Add_Async()
        /// </summary>
        /// <param name="treeName">tree view control</param>
        /// <param name="tree_Node">tree_node</param>
        /// <param name="label_Master">label_master Entity</param>
        /// <param name="IsXML_has_LabelCount">bool</param>
        public delegate void TreeNode_Add_Async_Delegate(TreeView treeName, TreeNodeCollection tree_Node, Entity.Label_Master label_Master, bool IsXML_has_LabelCount);

        /// <summary>
        /// sets the text and updates count for give treenode
        /// </summary>
        /// <param name="treeName">tree view control</param>
        /// <param name="tree_Node">tree_node</param>
        /// <param name="label_Master">label_master Entity</param>
        /// <param name="IsXML_has_LabelCount">bool</param>           
        private void TreeNode_Add_Async(TreeView treeName, TreeNodeCollection tree_Node, Entity.Label_Master label_Master, bool IsXML_has_LabelCount)
        {
            //Thread Safe operation
            if (treeName.InvokeRequired)
            {
                TreeNode_Add_Async_Delegate d = TreeNode_Add_Async;
                // Calls back into this method on the UI thread, where the else branch does the
                // work.
                treeName.Invoke(d, treeName, tree_Node, label_Master, IsXML_has_LabelCount);
            }
            else
            {
                // The node key is the label ID and Tag holds the bare name, so the count text can
                // be rebuilt later.
                if (IsXML_has_LabelCount)
                    tree_Node.Add(label_Master.Label_ID.ToString(), label_Master.Label_Name + "(" + label_Master.Count1.ToString() + ")").Tag = label_Master.Label_Name;
                else
                    tree_Node.Add(label_Master.Label_ID.ToString(), label_Master.Label_Name).Tag = label_Master.Label_Name;
            }
        }

        /// <summary>
        /// delegate function for TreeNode_Add_Top_Root_Async()
        /// </summary>
        /// <param name="treeName">tree view control</param>
        /// <param name="TotalCount">total count</param>
        public delegate void TreeNode_Add_Top_Root_Async_Delegate(TreeView treeName, int TotalCount);

        /// <summary>
        /// clears the treeview and adds label master total count as root node
        /// </summary>
        /// <param name="treeName">tree view control</param>
        /// <param name="TotalCount">total count</param>
        private void TreeNode_Add_Top_Root_Async(TreeView treeName, int TotalCount)
        {
            //Thread Safe operation
            if (treeName.InvokeRequired)
            {
                TreeNode_Add_Top_Root_Async_Delegate d = TreeNode_Add_Top_Root_Async;
                treeName.Invoke(d, treeName, TotalCount);
            }
            else
            {
                treeName.Nodes.Clear();
                // The root node always has key "0"; other methods use that key to recognise the
                // top of the tree.
                treeName.Nodes.Add("0", "Labels(" + TotalCount.ToString() + ")").Tag = "Labels";
            }
        }


        /// <summary>
        /// Removes the last "(...)" part from the node text, so "A(b)(5)" becomes "A(b)". With no
        /// "(" the text is left as it is.
        /// </summary>
        public void Label_Master_Remove_Count_On_Edit(TreeNode treeNode)
        {
            //check if label name exists
            if (treeNode.Text.Trim() != "")
            {
                //Split the String
                string[] str1 = treeNode.Text.Split('(');
                bool IsFound = false;

                //check label exists count
                if (str1.Length != 0)
                {
                    //clear text
                    treeNode.Text = "";
                    //loop through all strings except last
                    for (int i = 0; i <= str1.Length - 2; i++)
                    {
                        //Append strings
                        treeNode.Text += str1[i].ToString();
                        //Add a ( at the end
                        treeNode.Text += "(";

                        // Set only when there are at least two pieces, meaning the text held at
                        // least one "(".
                        IsFound = true;
                    }
                    //If string has ( at the end, remove the ( at the end
                    if (IsFound)
                        treeNode.Text = treeNode.Text.Substring(0, (treeNode.Text.Length - 1));
                }

                //if no count found
                if (!IsFound)
                    treeNode.Text = str1[0];
            }
        }

        /// <summary>
        /// Parent checked status
        /// </summary>
        /// <param name="treeNode"></param>
        /// <returns></returns>
        private bool IsParentChecked(TreeNode treeNode)
        {
            //This will return the structer of Parent
            if (treeNode.Parent.Checked)
                return true;
            else
            {
                // "0" is the root key; reaching it with no checked ancestor returns false.
                if (treeNode.Parent.Name != "0")
                    return IsParentChecked(treeNode.Parent);
                else
                    return false;
            }
            return false;
        }

        /// <summary>
        /// update parent count
        /// </summary>
        /// <param name="treeNode">treenode ptr</param>
        public void Treeview_Update_Count(TreeNode treeNode)
        {
            // The root shows the total label count; other nodes get their text from the database.
            if (treeNode.Name == "0")
            {
                Label_Master_Remove_Count_On_Edit(treeNode);
                treeNode.Text = treeNode.Text + "(" + this.Label_Master_Get_Total_Count().ToString() + ")";
            }
            else
            {
                treeNode.Text = this.Label_Master_Display_Single_Label_WithCount(treeNode.Name.Trim());
                // Walks up the parents until the root, so every ancestor's count is refreshed.
                Treeview_Update_Count(treeNode.Parent);
            }
        }


        /// <summary>
        /// Gets the count for each node
        /// </summary>
        /// <param name="treenodes">treenodes</param>
        public void Label_Tree_Node_Count_XML(TreeNodeCollection treenodes)
        {
            try
            {
                // Each top-level node shows the number of all its descendants, e.g. 3 children
                // with 2 grandchildren gives "Name (5)". Tag must be set on every node.
                foreach (TreeNode tn in treenodes)
                    tn.Text = tn.Tag.ToString().Trim() + " (" + tn.GetNodeCount(true).ToString() + ")";
            }
            catch (Exception ext)
            {
                throw ext;
            }
        }

        /// <summary>
        /// Generate Label master Tree using Queries
        /// </summary>
        /// <param name="ParentID">Label_ParentID</param>
        /// <param name="tree_Node">tree_Node</param>
        public void GetLables_inTree(int ParentID, TreeNodeCollection tree_Node)
        {
            DataSet ds = new DataSet();
            try
            {
                //Get all the LabelMaster Data
                ds = Label_Master_Display_With_Label_Count(ParentID);

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    //Add TreeNode to Search Result TreeView as per Parent ID
                    tree_Node.Add(dr["Label_ID"].ToString(),
                                                    dr["Label_Name"].ToString().Trim() + " (" + dr["ChildCount"].ToString() + ")");

                    //Find the Node and add a temp node so it give + sign to expand
                    TreeNode[] t_tree_node = tree_Node.Find(dr["Label_ID"].ToString().ToString().Trim(), true);
                    // A placeholder "Temp<ID>" child makes the expand sign show;
                    // GetLables_BeforeExpand replaces it with real children.
                    if ((t_tree_node != null) && (t_tree_node.Length > 0) && (dr["ChildCount"].ToString().Trim() != "0"))
                        t_tree_node[0].Nodes.Add("Temp" + dr["Label_ID"].ToString().Trim(), "");
                }
            }
            catch (Exception ext)
            {
                throw ext;
            }
            finally
            {
                ds.Dispose();
            }
        }

        /// <summary>
        /// Make the List_View Empty, Display the First Column Status and Generate Labels
        /// </summary>
        /// <param name="ParentID"></param>
        /// <param name="treeView"></param>
        public void GetLables_inTree(int ParentID, TreeView treeView)
        {
            //Clear the TreeView
            treeView.Nodes.Clear();

            //Add Default Title
            treeView.Nodes.Add("0", "Labels(" + Label_Master_Get_Total_Count().ToString() + ")");

            //Generate Labels
            GetLables_inTree(0, treeView.Nodes[treeView.Nodes.Count - 1].Nodes);

            //Expand TreeNode
            treeView.Nodes[0].Expand();
        }

        /// <summary>
        /// Generate the Label per Parent ID
        /// </summary>
        /// <param name="ParentID">Parent ID</param>
        /// <param name="tree_Node">tree_Node</param>
        private void GetLables_inTree(DataSet ds, int ParentID, TreeNodeCollection tree_Node)
        {
            // Table selection: when there are several tables, use "LabelMaster", falling back to
            // "Table7"; otherwise use the single table.
            try
            {
                DataView dv = new DataView();
                if (ds.Tables.Count > 1)
                {
                    if (ds.Tables["LabelMaster"] != null)
                        dv.Table = ds.Tables["LabelMaster"];
                    else
                        dv.Table = ds.Tables["Table7"];
                }
                else
                {
                    dv.Table = ds.Tables[0];
                }

                if ((dv.Table != null) && (dv.Table.Columns.Contains("p_label_id")))
                {
                    // Columns 0 and 1 of each row are used as the label ID and the name.
                    dv.RowFilter = " p_label_id=" + ParentID.ToString();
                    try
                    {
                        //for each element
                        for (int i = 0; i <= dv.Count - 1; i++)
                        {
                            //Add Data to Node collection
                            tree_Node.Add(dv[i][0].ToString(), dv[i][1].ToString().Trim());
                            //make a recursive call
                            GetLables_inTree(ds,
                                                        Convert.ToInt32(dv[i][0]),
                                                        tree_Node[tree_Node.Count - 1].Nodes);

                        }
                    }
                    catch (Exception ext)
                    {
                        throw ext;
                    }
                    finally
                    {
                        dv.Dispose();
                        // The DataSet is disposed by the first call to reach this point, even
                        // while outer recursion levels are still using it.
                        ds.Dispose();
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Not a valid backup file.");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Recurcive Function for Gerating List of Labels in Tree View
        /// </summary>
        /// <param name="ParentID">Label ParentID</param>
        /// <param name="tree_Node">Tree Nodes</param>
        public void GetLables_inTree(int ParentID, TreeNodeCollection tree_Node, List<Label_Master> lst_Label_Master, bool IsXML_has_LabelCount)
        {
            try
            {
                // Children are matched by P_Label_ID; top-level labels must have parent 0. A label
                // that is its own ancestor recurses without end.
                foreach (Label_Master label_Master in lst_Label_Master.Where(p => p.P_Label_ID == ParentID))
                {
                    if (IsXML_has_LabelCount)
                        tree_Node.Add(label_Master.Label_ID.ToString(), label_Master.Label_Name + "(" + label_Master.Count1.ToString() + ")").Tag = label_Master.Label_Name;
                    else
                        tree_Node.Add(label_Master.Label_ID.ToString(), label_Master.Label_Name).Tag = label_Master.Label_Name;

                    //Recursive Function call
                    GetLables_inTree(label_Master.Label_ID,
                                                tree_Node[tree_Node.Count - 1].Nodes,
                                                lst_Label_Master,
                                                IsXML_has_LabelCount);
                }
            }
            catch (Exception ext)
            {
                throw ext;
            }
        }

        /// <summary>
        /// Generate Label Information on a Specific Control, Clear other present Value
        /// </summary>
        /// <param name="ParentID">Label ParentID</param>
        /// <param name="treeView">Tree View to Display Labels</param>
        public void GetLables_inTree(int ParentID, TreeView treeView, List<Label_Master> lst_Label_Master, bool IsXML_has_LabelCount)
        {
            try
            {
                //Clear the TreeView
                treeView.Nodes.Clear();

                //Add Default Title
                treeView.Nodes.Add("0", "Labels(" + lst_Label_Master.Count.ToString() + ")").Tag = "Labels";

                // Top-level labels are loaded with parent 0 whatever ParentID is passed in.
                GetLables_inTree(0,
                                            treeView.Nodes[treeView.Nodes.Count - 1].Nodes,
                                            lst_Label_Master,
                                            IsXML_has_LabelCount);

                //Expand TreeNode
                treeView.Nodes[0].Expand();
            }
            catch (Exception ext)
            {
                throw ext;
            }
        }

        /// <summary>
        /// Recurcive Function for Gerating List of Labels in Tree View
        /// </summary>
        /// <param name="ParentID">Label ParentID</param>
        /// <param name="tree_Node">Tree Nodes</param>
        public void GetLables_inTree_Recursive_Async(int ParentID, TreeView treeView, TreeNodeCollection tree_Node, List<Label_Master> lst_Label_Master, bool IsXML_has_LabelCount, BackgroundWorker backgroundWorker_LoadXML)
        {
            try
            {
                IEnumerable<MelriNix.Classes.Entity.Label_Master> label_Master_grp_P_Label_ID = lst_Label_Master.Where(p => p.P_Label_ID == ParentID);

                // Any integer mod 1 is 0, so progress is reported on every call.
                if ((GetPercentage(lst_Label_Master.Count) % 1) == 0)
                    backgroundWorker_LoadXML.ReportProgress(GetPercentage(lst_Label_Master.Count));
                
                foreach (MelriNix.Classes.Entity.Label_Master label_master_grp in label_Master_grp_P_Label_ID)
                {
                    // The counter grows for every child visited, even after cancellation, because
                    // it runs before the cancel check.
                    _Inserted_Count++;

                    if (!backgroundWorker_LoadXML.CancellationPending)
                    {
                        // The node is added on the UI thread, then the last node in the collection
                        // is taken as the parent for the recursive call.
                        TreeNode_Add_Async(treeView, tree_Node, label_master_grp, IsXML_has_LabelCount);

                        /// get recursive ParentID call
                        GetLables_inTree_Recursive_Async(label_master_grp.Label_ID,
                                                                                treeView,
                                                                                tree_Node[tree_Node.Count - 1].Nodes,
                                                                                lst_Label_Master,
                                                                                IsXML_has_LabelCount,
                                                                                backgroundWorker_LoadXML);
                    }
                }
            }
            catch (Exception ext)
            {
                throw ext;
            }
        }

        /// <summary>
        /// Generate Label Information on a Specific Control, Clear other present Value
        /// </summary>
        /// <param name="ParentID">Label ParentID</param>
        /// <param name="treeView">Tree View to Display Labels</param>
        public void GetLables_inTree_Async(int ParentID, TreeView treeView, List<Label_Master> lst_Label_Master, bool IsXML_has_LabelCount, BackgroundWorker backgroundWorker_LoadXML)
        {
            try
            {
                //Clear the TreeView
                TreeNode_Add_Top_Root_Async(treeView, lst_Label_Master.Count);/// add top view
                
                // TreeNode_Add_Top_Root_Async must run first so that the last root node is the
                // freshly added "Labels" node.
                GetLables_inTree_Recursive_Async(0,
                                                                        treeView,
                                                                        treeView.Nodes[treeView.Nodes.Count - 1].Nodes,
                                                                        lst_Label_Master,
                                                                        IsXML_has_LabelCount,
                                                                        backgroundWorker_LoadXML);
            }
            catch (Exception ext)
            {
                throw ext;
            }
        }

        /// <summary>
        /// Generate Label Information When expanding a Node
        /// </summary>
        /// <param name="e">Tree View Cancel Event</param>
        /// <param name="treeView">Tree View Ref</param>
        public void GetLables_BeforeExpand(TreeViewCancelEventArgs e, TreeView treeView)
        {
            TreeNode[] t_tree_node;
            try
            {
                // Only nodes with no children or a single child are loaded; one child may be the
                // placeholder.
                if (e.Node.Nodes.Count <= 1) //if there is no number or one item
                {
                    t_tree_node = treeView.Nodes.Find("Temp" + e.Node.Name.Trim(), true);

                    //Find the Temp Node and remove it
                    if ((t_tree_node != null) && (t_tree_node.Length > 0))
                    {
                        // The placeholder is removed before loading, so that loading happens only
                        // once per node.
                        t_tree_node[0].Remove();

                        //Find the Child Node and Add Child Node
                        GetLables_inTree(Convert.ToInt32(e.Node.Name),
                                                    e.Node.Nodes);
                    }
                }
            }
            catch (Exception ext)
            {
                MessageBox.Show(ext.Message);
            }
            finally
            {
                t_tree_node = null;
            }
        }

        /// <summary>
        /// Set Xml file values into data set
        /// </summary>
        /// <param name="Path">XML Path</param>
        /// <param name="lst_Label_Master">ref list</param>
        /// <returns>bool</returns>
        public bool Label_Master_SetData_FromXML(string path, List<Label_Master> lst_Label_Master)
        {
            DataSet ds = new DataSet();
            bool IsXML_has_LabelCount = false;
            try
            {
                if (path.ToString().Trim() != "")
                {
                    ds.ReadXml(path);
                    // ds.Tables[0] throws when the file contains no tables; the exception is
                    // rethrown.
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        lst_Label_Master.Clear();
                        // A Count1 column marks a backup that includes counts; the return value
                        // tells the caller which text format to use.
                        if (ds.Tables[0].Columns["Count1"] != null)
                        {
                            IsXML_has_LabelCount = true;
                            foreach (DataRow _ROW in ds.Tables[0].Rows)
                            {
                                lst_Label_Master.Add(new Label_Master()
                                {
                                    Label_ID = Convert.ToInt32(_ROW["Label_ID"]),
                                    Label_Name = _ROW["Label_Name"].ToString().Trim(),
                                    P_Label_ID = Convert.ToInt32(_ROW["P_Label_ID"]),
                                    IsSelected = 0,
                                    Count1 = Convert.ToInt32(_ROW["Count1"]),
                                });

                            }
                        }
                        else
                        {
                            IsXML_has_LabelCount = false;

                            foreach (DataRow _ROW in ds.Tables[0].Rows)
                            {
                                lst_Label_Master.Add(new Label_Master()
                                {
                                    Label_ID = Convert.ToInt32(_ROW["Label_ID"]),
                                    Label_Name = _ROW["Label_Name"].ToString().Trim(),
                                    P_Label_ID = Convert.ToInt32(_ROW["P_Label_ID"]),
                                    IsSelected = 0,
                                    Count1 = 0,
                                });

                            }
                        }
                    }
                }
                else
                {
                    // With an empty path the list is left unchanged and false is returned.
                    MessageBox.Show("Please select the XML file to import labels", "Taldalin", MessageBoxButtons.OK, MessageBoxIcon.Information);  

                }

                return IsXML_has_LabelCount;
            }
            catch (Exception ex)
            {
                //capture error while loading xml / empty xml
                throw ex;
            }
        }

        /// <summary>
        /// Set Xml file values into data set
        /// </summary>
        /// <param name="Path">XML Path</param>
        /// <param name="lst_Label_Master">ref list</param>
        /// <returns>bool</returns>
        public bool Label_Master_SetData_FromXML_Async(string path, List<Label_Master> lst_Label_Master, BackgroundWorker backgroundWorker)
        {
            DataSet ds = new DataSet();
            bool IsXML_has_LabelCount = false;
            try
            {
                if (path.ToString().Trim() != "")
                {
                    ds.ReadXml(path);
                    // Uses the same table choice as the database loader; when a named table is
                    // missing, dv.Table stays null.
                    if (ds != null)
                    {
                        DataView dv = new DataView();
                        if (ds.Tables.Count > 1)
                        {
                            if (ds.Tables["LabelMaster"] != null)
                                dv.Table = ds.Tables["LabelMaster"];
                            else
                                dv.Table = ds.Tables["Table7"];
                        }
                        else
                        {
                            dv.Table = ds.Tables[0];
                        }

                        if (dv.Table != null)
                        {
                            if (dv.Table.Rows.Count > 0)
                            {
                                lst_Label_Master.Clear();
                                if (dv.Table.Columns.Contains("Count1"))
                                {
                                    // Cancellation is checked only once, before filling; the list
                                    // has already been cleared by then.
                                    if (backgroundWorker.CancellationPending)
                                        return false;

                                    IsXML_has_LabelCount = true;
                                    foreach (DataRow _ROW in dv.Table.Rows)
                                    {
                                        lst_Label_Master.Add(new Label_Master()
                                        {
                                            Label_ID = Convert.ToInt32(_ROW["Label_ID"]),
                                            Label_Name = _ROW["Label_Name"].ToString().Trim(),
                                            P_Label_ID = Convert.ToInt32(_ROW["P_Label_ID"]),
                                            IsSelected = 0,
                                            Count1 = Convert.ToInt32(_ROW["Count1"]),
                                        });
                                    }

                                }
                                else
                                {
                                    if (backgroundWorker.CancellationPending)
                                        return false;

                                    IsXML_has_LabelCount = false;

                                    foreach (DataRow _ROW in dv.Table.Rows)
                                    {
                                        lst_Label_Master.Add(new Label_Master()
                                        {
                                            Label_ID = Convert.ToInt32(_ROW["Label_ID"]),
                                            Label_Name = _ROW["Label_Name"].ToString().Trim(),
                                            P_Label_ID = Convert.ToInt32(_ROW["P_Label_ID"]),
                                            IsSelected = 0,
                                            Count1 = 0,
                                        });

                                    }
                                }
                            }
                        }
                        else
                        {
                            // Every failure, including this one and bad XML, reaches the catch
                            // below and comes out as the same message.
                            throw new Exception("Please select a valid backup file to import labels");
                        }

                    }
                }
                else
                {
                    throw new Exception("Please select the XML file to import labels");
                }

                return IsXML_has_LabelCount;
            }
            catch
            {
                /// captures empty xml and invalid xml files
                //capture error while loading xml 
                throw new Exception("Please select a valid backup file to import labels");
            }
        }

        /// <summary>
        /// updates the selected status for particular label id
        /// </summary>
        /// <param name="Label_ID">label id</param>
        /// <param name="CheckedStatus">checked status</param>
        public void List_Label_Master_Update_Selection(int Label_ID, List<Label_Master> lst_Label_Master, int CheckedStatus)
        {
            // Every entry with a matching Label_ID is updated; if none match, nothing changes.
            try
            {
                //search the label id in ref list (lst_Label_Master) thru ling
                lst_Label_Master.Where(X => X.Label_ID == Label_ID)
                                       //for each label id do:
                                       .ToList().ForEach(S =>
                                       {
                                           //update the check status
                                           S.IsSelected = CheckedStatus;
                                       });

            }
            catch (Exception Ex)
            {
                MessageBox.Show("List_Label_Master_Update_Selection: " + Ex.Message);
            }
        }

        #region Recursive Check and Update Check Functions

        /// <summary>
        /// Applies the checked state to every descendant and mirrors it into IsSelected: a checked
        /// descendant goes along inside its checked ancestor (Indeterminate). Node names must parse
        /// as integers.
        /// </summary>
        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked, List<Label_Master> lst_Label_Master)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                node.Checked = nodeChecked;
                if (node.Checked)
                {
                    //update counts for labels
                    List_Label_Master_Update_Selection(Convert.ToInt32(node.Name), lst_Label_Master, (int)CheckBoxState.Indeterminate);
                }
                else
                {
                    //update counts for labels
                    List_Label_Master_Update_Selection(Convert.ToInt32(node.Name), lst_Label_Master, (int)CheckBoxState.Unchecked);
                }

                if (node.Nodes.Count > 0)
                {
                    // If the current node has child nodes, call the CheckAllChildsNodes method recursively.
                    this.CheckAllChildNodes(node, nodeChecked, lst_Label_Master);
                }
            }
        }

        #endregion

        /// <summary>
        /// Only user actions are handled; setting Checked in code raises AfterCheck with Unknown,
        /// so the recursive updates do not loop.
        /// </summary>
        public void treeViewXML_AfterCheck(TreeViewEventArgs e, List<Label_Master> lst_Label_Master)
        {
            if (e.Action == TreeViewAction.ByKeyboard
                   || e.Action == TreeViewAction.ByMouse)
            {
                //recursively select the checked status
                if (e.Node.Parent != null)
                {
                    //if selected check the 
                    if (e.Node.Checked)
                    {
                        //parent is checked do not make children checked
                        if (this.IsParentChecked(e.Node) == true)
                            List_Label_Master_Update_Selection(Convert.ToInt32(e.Node.Name), lst_Label_Master, (int)CheckBoxState.Indeterminate);
                        else
                            List_Label_Master_Update_Selection(Convert.ToInt32(e.Node.Name), lst_Label_Master, (int)CheckBoxState.Checked);
                    }
                    else
                    {
                        //update counts for labels
                        List_Label_Master_Update_Selection(Convert.ToInt32(e.Node.Name), lst_Label_Master, (int)CheckBoxState.Unchecked);
                    }

                    //at any point children always related to checked status
                    //if leaf child is in consideration (try access its child)
                    if (e.Node.Nodes.Count > 0)
                    {
                        // Call the CheckAllChildNodes method recursively.
                        this.CheckAllChildNodes(e.Node, e.Node.Checked, lst_Label_Master);
                    }
                }
            }
        }

        #endregion
    }
}
