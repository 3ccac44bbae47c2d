/*
 * Turns user selections into label, bookmark and comment records, and drives a WinForms TreeView
 * of labels on top of the inherited data layer. Selected items arrive as pipe-separated strings.
 * The SetValue helpers parse them into entity objects, and the Attach and Detach wrappers collect
 * those objects into lists before passing each list to the list-taking overload; on a network path
 * they stop or ask first. The tree handlers use each node's Name as its label ID, with 0 for the
 * root and "New node" for a child not yet saved, so Add, AfterLabelEdit, Edit and Delete all
 * depend on that key. The remaining members format sizes, log errors, read the extension list and
 * open files on a worker thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using System.Data.SQLite;
using System.Diagnostics;
using System.Windows.Forms;
using LogicNP;
using MelriNix.Classes.Entity;

namespace MelriNix.Classes
{
    /// <summary>
    /// Inherits Label_dbl, whose insert, update, delete, display and list-taking attach and detach
    /// methods the members below call directly.
    /// </summary>
    public class cls_Label : MelriNix.Classes.dbLayer.Label_dbl
    {

        #region "function SetValue"

        /// <summary>
        /// Builds one Label_Documents row from an encoded item string and appends it to the
        /// caller's list. Items whose type field is 3 take their Outlook folder entry and store IDs
        /// from fields 2 and 3; any other type gets empty strings there.
        /// </summary>
        public void SetValue_Label_Documents(List<Label_Documents> lst_label_Documents, string strPath, string strLabelID)
        {
           
            Label_Documents oLabel_Documents = new Label_Documents();
            if (MelriNix.Classes.Functions.Get_Item_Type_ID(strPath).ToString().Trim() != "3")
            {
                // A non-numeric label ID makes Convert.ToInt32 throw a FormatException before
                // anything is added to the list.
                oLabel_Documents.Label_ID = Convert.ToInt32(strLabelID.Trim());
                oLabel_Documents.strPath  = Functions.Get_path_OR_EntryID(strPath).ToString().Trim();
                oLabel_Documents.Doc_Type_ID = Convert.ToInt32(Functions.Get_Item_Type_ID(strPath).ToString().Trim());
                oLabel_Documents.OutlookFolderEntryID = "";
                oLabel_Documents.OutlookFolderStoreID = "";
            }
            else
            {
                oLabel_Documents.Label_ID = Convert.ToInt32(strLabelID.Trim());
                oLabel_Documents.strPath = Functions.Get_path_OR_EntryID(strPath).ToString().Trim();
                oLabel_Documents.Doc_Type_ID = Convert.ToInt32(Functions.Get_Item_Type_ID(strPath).ToString().Trim());
                oLabel_Documents.OutlookFolderEntryID = Functions.Get_path_OR_EntryID(strPath,2).ToString().Trim();
                oLabel_Documents.OutlookFolderStoreID = Functions.Get_path_OR_EntryID(strPath,3).ToString().Trim();
            }
            // The list is only appended to; the same path and label added twice give two rows.
            lst_label_Documents.Add(oLabel_Documents);

        }


        /// <summary>
        /// Same parsing as SetValue_Label_Documents, but for a bookmark row, which carries no label
        /// ID.
        /// </summary>
        public void SetValue_Bookmarks_doc(List<Bookmarks_doc> lst_Bookmarks_doc, string strPath)
        {
            Bookmarks_doc oBookmarks_doc = new Bookmarks_doc();
            if (MelriNix.Classes.Functions.Get_Item_Type_ID(strPath).ToString().Trim() != "3")
            {
                oBookmarks_doc.strPath = Functions.Get_path_OR_EntryID(strPath).ToString().Trim();
                oBookmarks_doc.Doc_Type_ID = Convert.ToInt32(Functions.Get_Item_Type_ID(strPath).ToString().Trim());
                oBookmarks_doc.OutlookFolderEntryID = "";
                oBookmarks_doc.OutlookFolderStoreID = "";
            }
            else
            {
                oBookmarks_doc.strPath = Functions.Get_path_OR_EntryID(strPath).ToString().Trim();
                oBookmarks_doc.Doc_Type_ID = Convert.ToInt32(Functions.Get_Item_Type_ID(strPath).ToString().Trim());
                oBookmarks_doc.OutlookFolderEntryID = Functions.Get_path_OR_EntryID(strPath, 2).ToString().Trim();
                oBookmarks_doc.OutlookFolderStoreID = Functions.Get_path_OR_EntryID(strPath, 3).ToString().Trim();
            }
            lst_Bookmarks_doc.Add(oBookmarks_doc);
        }

        /// <summary>
        /// Same parsing again for a comment row; the comment text is trimmed but not otherwise
        /// checked, so an empty comment is stored as an empty string.
        /// </summary>
        public void SetValue_Doc_Comments(List<Doc_Comments> lst_Doc_Comments, string strPath, string strComments)
        {
            Doc_Comments oDoc_Comments = new Doc_Comments();
            if (MelriNix.Classes.Functions.Get_Item_Type_ID(strPath).ToString().Trim() != "3")
            {
                oDoc_Comments.strPath = Functions.Get_path_OR_EntryID(strPath).ToString().Trim();
                oDoc_Comments.Comments = strComments.Trim();
                oDoc_Comments.Doc_Type_ID = Convert.ToInt32(Functions.Get_Item_Type_ID(strPath).ToString().Trim());
                oDoc_Comments.OutlookFolderEntryID = "";
                oDoc_Comments.OutlookFolderStoreID = "";
            }
            else
            {
                oDoc_Comments.strPath = Functions.Get_path_OR_EntryID(strPath).ToString().Trim();
                oDoc_Comments.Comments = strComments.Trim();
                oDoc_Comments.Doc_Type_ID = Convert.ToInt32(Functions.Get_Item_Type_ID(strPath).ToString().Trim());
                oDoc_Comments.OutlookFolderEntryID = Functions.Get_path_OR_EntryID(strPath, 2).ToString().Trim();
                oDoc_Comments.OutlookFolderStoreID = Functions.Get_path_OR_EntryID(strPath, 3).ToString().Trim();
            }
            lst_Doc_Comments.Add(oDoc_Comments);
        }


        /// <summary>
        /// Overload for callers that already know the type: the path is stored trimmed without any
        /// pipe parsing, and the Outlook folder IDs are always empty.
        /// </summary>
        public void SetValue_Label_Documents(List<Label_Documents> lst_label_Documents, string strPath, string strLabelID,int Item_Type_ID)
        {
            Label_Documents oLabel_Documents = new Label_Documents();
            oLabel_Documents.Label_ID = Convert.ToInt32(strLabelID.Trim());
            oLabel_Documents.strPath = strPath.ToString().Trim();
            oLabel_Documents.Doc_Type_ID = Item_Type_ID;
            oLabel_Documents.OutlookFolderEntryID = "";
            oLabel_Documents.OutlookFolderStoreID = "";
            lst_label_Documents.Add(oLabel_Documents);
        }


        /// <summary>
        /// Bookmark version of the known-type overload; the path is not split and the folder IDs
        /// are empty.
        /// </summary>
        public void SetValue_Bookmarks_doc(List<Bookmarks_doc> lst_Bookmarks_doc, string strPath, int Item_Type_ID)
        {
            Bookmarks_doc oBookmarks_doc = new Bookmarks_doc();
           
            oBookmarks_doc.strPath = strPath.ToString().Trim();
            oBookmarks_doc.Doc_Type_ID = Item_Type_ID;
            oBookmarks_doc.OutlookFolderEntryID = "";
            oBookmarks_doc.OutlookFolderStoreID = "";
            lst_Bookmarks_doc.Add(oBookmarks_doc);
        }

        /// <summary>
        /// Comment version of the known-type overload; the path is taken whole and only the comment
        /// and path are trimmed.
        /// </summary>
        public void SetValue_Doc_Comments(List<Doc_Comments> lst_Doc_Comments, string strPath, string strComments,int Item_Type_ID)
        {
            Doc_Comments oDoc_Comments = new Doc_Comments();
            oDoc_Comments.strPath = strPath.ToString().Trim();
            oDoc_Comments.Comments = strComments.Trim();
            oDoc_Comments.Doc_Type_ID = Item_Type_ID;
            oDoc_Comments.OutlookFolderEntryID = "";
            oDoc_Comments.OutlookFolderStoreID = "";
            lst_Doc_Comments.Add(oDoc_Comments);
        }
        #endregion
        
        #region "Label_Master"

        /// <summary>
        /// Label_Name is trimmed; both IDs are copied unchanged.
        /// </summary>
        public void SetValue_Label_Master(List<Label_Master> lst_Label_Master, int Label_ID, string Label_Name, int P_Label_ID)
        {
            Label_Master oLabel_Master = new Label_Master();
            oLabel_Master.Label_ID = Label_ID;
            oLabel_Master.Label_Name = Label_Name.Trim();
            oLabel_Master.P_Label_ID = P_Label_ID;
            lst_Label_Master.Add(oLabel_Master);
        }

        #endregion
               
        #region "function Attach"
        
        /// <summary>
        /// Builds the cross product of items and labels, so 2 items and 3 labels yield 6 rows, and
        /// saves them through the list overload. It returns that overload's result, or 0 when
        /// either input is empty. A network path shows a message and then throws
        /// Msg_NetworkNotAllowd; nothing from the call is saved, even if earlier items were valid,
        /// because saving happens only after the loop.
        /// </summary>
        public int Attach_Personal_Label(ArrayList arrAttachmentFiles,
            System.Collections.ArrayList arrLabellist)
        {

          
            List<Label_Documents> lst_label_Documents = new List<Label_Documents>();
                      
            foreach (string s_arrAttachmentFiles in arrAttachmentFiles)
            {
                // The network test is applied to the path part returned by Get_path_OR_EntryID,
                // not to the whole encoded string.
                if (IsNetworkPath_Manage_file(Functions.Get_path_OR_EntryID(s_arrAttachmentFiles)))
                {
                    MessageBox.Show("This action is allowed across a network only in the enterprise version");
                    throw new Exception(MelriNix.Classes.Functions.Msg_NetworkNotAllowd);
                }
                foreach (string s_arrLabellist in arrLabellist)
                {
                    SetValue_Label_Documents(lst_label_Documents, s_arrAttachmentFiles, s_arrLabellist);
                }
            }
            if (lst_label_Documents.Count > 0)
            {
                return Attach_Personal_Label(lst_label_Documents);
            }

            return 0;
        }

        /// <summary>
        /// Mirror of Attach_Personal_Label for removal, except that a network path asks OK/Cancel
        /// instead of throwing. Cancel returns 0 and discards the rows built so far, while OK keeps
        /// that item and carries on.
        /// </summary>
        public int Detach_Personal_Label(ArrayList arrAttachmentFiles,
            System.Collections.ArrayList arrLabellist)
        {
            List<Label_Documents> lst_label_Documents = new List<Label_Documents>();


            foreach (string s_arrAttachmentFiles in arrAttachmentFiles)
            {
                if (IsNetworkPath_Manage_file(Functions.Get_path_OR_EntryID(s_arrAttachmentFiles)))
                {
                    if (MessageBox.Show("This action is allowed across a network only in the enterprise version", "", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        return 0;
                    }
                }
                foreach (string s_arrLabellist in arrLabellist)
                {
                    SetValue_Label_Documents(lst_label_Documents, s_arrAttachmentFiles, s_arrLabellist);
                }
            }
            if (lst_label_Documents.Count > 0)
            {
                return Detach_Personal_Label(lst_label_Documents);
            }

            return 0;
        }


        /// <summary>
        /// Bookmarks each item. On the first network path it warns and returns 0, so items
        /// collected before that one are not saved either.
        /// </summary>
        public int Attach_Bookmarks(ArrayList arrAttachmentFiles)
        {
            List<Bookmarks_doc> lst_Bookmarks_doc = new List<Bookmarks_doc>();


            foreach (string s_arrAttachmentFiles in arrAttachmentFiles)
            {
                if (IsNetworkPath_Manage_file(Functions.Get_path_OR_EntryID(s_arrAttachmentFiles)))
                {
                    MessageBox.Show("This action is allowed across a network only in the enterprise version");
                    return 0;
                }
                SetValue_Bookmarks_doc(lst_Bookmarks_doc, s_arrAttachmentFiles);
            }
            if (lst_Bookmarks_doc.Count > 0)
            {
                return Attach_Bookmarks(lst_Bookmarks_doc);
            }

            return 0;
        }


        /// <summary>
        /// OK on the network prompt keeps the item in the list; Cancel returns 0 with nothing
        /// removed.
        /// </summary>
        public int Detach_Bookmarks(ArrayList arrAttachmentFiles)
        {
            List<Bookmarks_doc> lst_Bookmarks_doc = new List<Bookmarks_doc>();


            foreach (string s_arrAttachmentFiles in arrAttachmentFiles)
            {
                if (IsNetworkPath_Manage_file(Functions.Get_path_OR_EntryID(s_arrAttachmentFiles)))
                {
                    if (MessageBox.Show("This action is allowed across a network only in the enterprise version", "", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        return 0;
                    }
                }
                SetValue_Bookmarks_doc(lst_Bookmarks_doc, s_arrAttachmentFiles);
            }
            if (lst_Bookmarks_doc.Count > 0)
            {
                return Detach_Bookmarks(lst_Bookmarks_doc);
            }

            return 0;
        }

        /// <summary>
        /// Attaches the same comment text to every item, throwing on a network path just as
        /// Attach_Personal_Label does.
        /// </summary>
        public int Attach_Personal_Comments(ArrayList arrAttachmentFiles,
           string strComments)
        {

            List<Doc_Comments> lst_Doc_Comments = new List<Doc_Comments>();

            foreach (string s_arrAttachmentFiles in arrAttachmentFiles)
            {
                if (IsNetworkPath_Manage_file(Functions.Get_path_OR_EntryID(s_arrAttachmentFiles)))
                {
                    MessageBox.Show("This action is allowed across a network only in the enterprise version");
                    throw new Exception(MelriNix.Classes.Functions.Msg_NetworkNotAllowd);
                }
                SetValue_Doc_Comments(lst_Doc_Comments, s_arrAttachmentFiles, strComments);
            }
            if (lst_Doc_Comments.Count > 0)
            {
                return Attach_Personal_Comments(lst_Doc_Comments);
            }

            return 0;
        }

        #endregion
        #region "Events"
        /// <summary>
        /// Only shows a message for TopNode, the first node visible in the control. It does not set
        /// e.CancelEdit itself.
        /// </summary>
        public void TreeViewPersonalLabel_BeforeLabelEdit(TreeView TreeView_labels, NodeLabelEditEventArgs e)
        {
            if (e.Node == TreeView_labels.TopNode)
            {
                
                MessageBox.Show("The ‘edit’ command does not apply to the ‘Labels’ root node.");
                return;
            }
        }

        /// <summary>
        /// Commits a tree edit to the database. A node still keyed "New node" is inserted under its
        /// parent's ID and rekeyed with the returned ID; any other node is updated in place.
        /// e.CancelEdit is set to true so the TreeView does not apply e.Label itself. The text is
        /// then set by hand to the trimmed label, so the shown name matches the stored one.
        /// </summary>
        public void TreeViewPersonalLabel_AfterLabelEdit(TreeView TreeView_labels, NodeLabelEditEventArgs e)
        {
            string strLabel = "";
            int ID = 0;

            try
            {
                e.CancelEdit = false;
                if (e.Node.Name == "New node")
                {

                    if (e.Label != null)
                    {
                        strLabel = e.Label.ToString();
                    }

                    // e.Label is null when the edit ends without new text, so a new node committed
                    // without typing also lands here. Tag holds a small state. An empty Tag
                    // prompts the user: Cancel removes the node, and OK sets Tag to 1 and reopens
                    // the editor. The next empty commit sees 1, clears it and reopens without
                    // prompting, so the prompt appears on every other empty commit.
                    if (strLabel == "")
                    {
                        if (e.Node.Tag == null)
                            e.Node.Tag = "";
                        if (e.Node.Tag.ToString() == "" && MessageBox.Show("Please enter label name", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                        {
                            e.Node.Remove();
                            return;
                        }
                        else if (e.Node.Tag.ToString() == "1")
                        {
                            e.Node.Tag = "";
                            e.CancelEdit = true;
                            e.Node.BeginEdit();
                            return;
                        }
                        else
                        {
                            e.Node.Checked = false;
                            e.Node.Tag = 1;
                            e.CancelEdit = true;
                            e.Node.BeginEdit();
                            return;
                        }
                    }

                    //insert in database
                    ID = Label_Master_Insert(strLabel, Convert.ToInt32(e.Node.Parent.Name.ToString()));
                    // The node's key becomes the new database ID, which Edit, Delete and later
                    // updates read back through Name; a child of the root was inserted with parent
                    // 0, the root's Name.
                    e.Node.Name = ID.ToString();
                    e.CancelEdit = true;
                    e.Node.Text = strLabel.Trim();
                }
                else
                {
                    // For an existing node, the Name is its label ID and the parent's Name is its
                    // parent ID, both converted with Convert.ToInt32.
                    e.CancelEdit = true;
                    if (e.Label != null)
                    {

                        // A blank rename reopens the editor instead of saving anything.
                        if (e.Label.Trim() == "")
                        {
                            MessageBox.Show("Please enter label name");
                            e.CancelEdit = true;
                            e.Node.BeginEdit();
                            return;
                        }
                        Label_Master_Update(Convert.ToInt32(e.Node.Name.ToString()), e.Label.ToString(), Convert.ToInt32(e.Node.Parent.Name.ToString().Trim()));
                        strLabel = e.Label.ToString();
                        e.CancelEdit = true;
                        e.Node.Text = strLabel.Trim();
                    }
                    else
                    {
                        // No new text, so the node keeps its current text, only trimmed. This also
                        // removes the trailing space left by the count stripping in
                        // TreeViewPersonalLabel_Edit.
                        strLabel = e.Node.Text;
                        e.Node.Text = strLabel.Trim();
                    }
                }
                // Switches editing off again after a successful commit; Add and Edit switch it
                // back on before each edit.
                TreeView_labels.LabelEdit = false;
            }
            catch (Exception ex)
            {
                // On a duplicate name, a node whose edit produced no label text is removed;
                // otherwise the editor reopens so another name can be typed. Any other exception
                // is only shown.
                if (ex.Message == MelriNix.Classes.Functions.Msg_AlreadyExist)
                {
                    MessageBox.Show("Label already exist, please add with another name.");
                    if (e.Label == null)
                    {
                        e.Node.Remove();
                    }
                    else
                    {
                        e.CancelEdit = true;
                        e.Node.Text = e.Node.Text.Trim();
                        e.Node.BeginEdit();
                    }
                }
                else
                {
                    MessageBox.Show(ex.Message);
                }

            }
            finally
            {
                // Keeps the edited node selected so follow-up commands act on it.
                TreeView_labels.SelectedNode = e.Node;
            }
        }

        /// <summary>
        /// Deletes the selected label after a Yes/No confirmation, and refuses the root, keyed 0.
        /// The node is removed from the tree only after Label_Master_Delete returns, so a database
        /// error leaves the tree unchanged and is shown in a message box.
        /// </summary>
        public void TreeViewPersonalLabel_Delete(TreeView TreeView_labels, EventArgs e)
        {
            {

                try
                {
                    if (TreeView_labels.SelectedNode == null)
                    {
                        MessageBox.Show("Please slected node");
                        return;
                    }
                    if (TreeView_labels.SelectedNode.Name.ToString().Trim() == "0")
                    {
                        MessageBox.Show("The ‘delete’ command does not apply to the ‘Labels’ root node.");
                        return;
                    }
                    if (MessageBox.Show("Warning:\n\n1. Deleting the label (" + TreeView_labels.SelectedNode.Text.ToString() + ") will result in the deletion of sub-labels.\n2. Also, this label may be attached to many files / folders. Deleting the label will permanently detach the label from the files / folders.\n\n Are you sure you want to delete?", "Lable"
                         , MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Label_Master_Delete(Convert.ToInt32(TreeView_labels.SelectedNode.Name.ToString()));
                        TreeView_labels.SelectedNode.Remove();
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Starts renaming the selected node. LabelEdit is switched on before the checks, so it
        /// stays on even when they return early.
        /// </summary>
        public void TreeViewPersonalLabel_Edit(TreeView TreeView_labels, EventArgs e, bool IsRemoveCount)
        {
            {
                try
                {
                    TreeView_labels.LabelEdit = true;
                    if (TreeView_labels.SelectedNode == null)
                    {
                        MessageBox.Show("Please slected node");
                        return;
                    }
                    if (TreeView_labels.SelectedNode.Name.ToString().Trim() == "0")
                    {
                        MessageBox.Show("The ‘edit’ command does not apply to the ‘Labels’ root node.");
                        return;
                    }

                    // When IsRemoveCount is set, the trailing count added by the display methods
                    // is stripped so it is not edited into the name. The text is split on '(' and
                    // every piece but the last is rejoined with '(', then the final '(' is
                    // dropped. So 'Work (3)' becomes 'Work ' and 'A(b) (3)' becomes 'A(b) '. Text
                    // without '(' is left whole.
                    if ((IsRemoveCount) && (TreeView_labels.SelectedNode.Text.Trim() != ""))
                    {
                        string[] strArryLabel = TreeView_labels.SelectedNode.Text.Split(new char[] { '(' });
                        bool IsLabelHaveBrace = false;
                        if (strArryLabel.Length != 0)
                        {
                            TreeView_labels.SelectedNode.Text = "";
                            for (int i = 0; i <= strArryLabel.Length - 2; i++)
                            {
                                TreeView_labels.SelectedNode.Text = TreeView_labels.SelectedNode.Text + strArryLabel[i].ToString();
                                TreeView_labels.SelectedNode.Text = TreeView_labels.SelectedNode.Text + "(";
                                IsLabelHaveBrace = true;
                            }
                            if (IsLabelHaveBrace)
                            {
                                TreeView_labels.SelectedNode.Text = TreeView_labels.SelectedNode.Text.Substring(0, TreeView_labels.SelectedNode.Text.Length - 1);
                            }
                        }
                        if (!IsLabelHaveBrace)
                        {
                            TreeView_labels.SelectedNode.Text = strArryLabel[0];
                        }
                    }

                    // BeginEdit is skipped if the node is already in edit mode.
                    if (!TreeView_labels.SelectedNode.IsEditing)
                    {
                        if (TreeView_labels.SelectedNode == null)
                        {
                            MessageBox.Show("Please slected node");
                            return;
                        }
                        TreeView_labels.SelectedNode.BeginEdit();
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Adds a child keyed and titled "New node" under the selected node and opens its editor;
        /// Nodes.Add appends, so LastNode is the new child. AfterLabelEdit recognises that key and
        /// inserts the node as a new label.
        /// </summary>
        public void TreeViewPersonalLabel_Add(TreeView TreeView_labels )
        {
            {

                try
                {
                    if (TreeView_labels.SelectedNode == null)
                    {
                        MessageBox.Show("Please slected node");
                        return;
                    }

                    TreeView_labels.SelectedNode.Expand();
                    TreeView_labels.LabelEdit = true;
                    TreeNode anode;
                    anode = TreeView_labels.SelectedNode;
                    TreeView_labels.SelectedNode.Nodes.Add("New node", "New node");
                    anode.Expand();
                    TreeView_labels.SelectedNode.LastNode.BeginEdit();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        #endregion
        #region "function common"

        /// <summary>
        /// Fills the control with a flat list, one node per row of Label_Master_Display, keyed by
        /// Label_ID and shown as 'Name (Count1)'. Lines and expand markers are hidden because
        /// nothing is nested. Errors are shown, not thrown.
        /// </summary>
        public void GetLables_ListView(TreeView tv_labels)
        {
            DataSet dsLableList = new DataSet();

            try
            {
                dsLableList = Label_Master_Display();

                tv_labels.Nodes.Clear();
                tv_labels.ShowLines = false;
                tv_labels.ShowPlusMinus = false;
                tv_labels.ShowRootLines = false;

                foreach (DataRow sr in dsLableList.Tables[0].Rows)
                {
                    tv_labels.Nodes.Add(sr["Label_ID"].ToString().Trim(),
                      sr["Label_Name"].ToString().Trim() + " (" + sr["Count1"].ToString().Trim() + ")");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Disposes the DataSet even when loading failed.
                dsLableList.Dispose();
            }

        }


        /// <summary>
        /// Loads the whole subtree under ParentID depth first. Each row becomes a node, and the
        /// method recurses into that node's Nodes, found as the entry just added at the end. One
        /// database query runs per node, and keys are the untrimmed Label_ID text.
        /// </summary>
        public void GetLables_inTree(int ParentID, TreeNodeCollection tree_Node)
        {

            try
            {
                DataSet dsLableList = new DataSet();
              
                dsLableList = Label_Master_Display(ParentID);

                foreach (DataRow sr in dsLableList.Tables[0].Rows)
                {
                    tree_Node.Add(sr["Label_ID"].ToString(), sr["Label_Name"].ToString().Trim());
                    GetLables_inTree(Convert.ToInt32(sr["Label_ID"]), tree_Node[tree_Node.Count - 1].Nodes);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Loads only one level under ParentID. A row whose isChild is not '0' gets an empty
        /// placeholder child keyed 'Temp' plus its ID, so the TreeView draws it as expandable
        /// without its children being loaded.
        /// </summary>
        public void GetLables_inTree_Parents(int ParentID, TreeNodeCollection tree_Node)
        {
            DataSet dsLableList = new DataSet();
          
            try
            {
                dsLableList = Label_Master_Display(ParentID);

                foreach (DataRow sr in dsLableList.Tables[0].Rows)
                {
                    tree_Node.Add(sr["Label_ID"].ToString().Trim(),
                       sr["Label_Name"].ToString().Trim());

                    // Find with true also searches child collections; the first node with that key
                    // is taken.
                    TreeNode[] tn = tree_Node.Find(sr["Label_ID"].ToString().Trim(), true);

                    if ((tn != null) && (tn.Length > 0) && (sr["isChild"].ToString().Trim() !="0"))
                    {
                        tn[0].Nodes.Add("Temp" + sr["Label_ID"].ToString().Trim(), "");
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dsLableList.Dispose();
            }

        }


        #region "Lable display WITH Document Count"
        /// <summary>
        /// Recursive loader like GetLables_inTree, but the node text carries both counts, for
        /// example 'Work (3, 1)'.
        /// </summary>
        public void GetLables_inTree_DocumentCount(int ParentID, TreeNodeCollection tree_Node)
        {

            try
            {
                DataSet dsLableList = new DataSet();
                dsLableList = Label_Master_Display_With_DocumentCount(ParentID);

                foreach (DataRow sr in dsLableList.Tables[0].Rows)
                {
                    tree_Node.Add(sr["Label_ID"].ToString(), sr["Label_Name"].ToString().Trim()
                        + " (" + sr["Count1"].ToString().Trim() + ", " + sr["Count2"].ToString().Trim() + ")");
                    GetLables_inTree_DocumentCount(Convert.ToInt32(sr["Label_ID"]),
                        tree_Node[tree_Node.Count - 1].Nodes);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// One-level loader with placeholders like GetLables_inTree_Parents, with node text in the
        /// form 'Name (Count1, Count2)'.
        /// </summary>
        public void GetLables_inTree_Parents_DocumentCount(int ParentID, TreeNodeCollection tree_Node)
        {
            DataSet dsLableList = new DataSet();

            try
            {
                dsLableList = Label_Master_Display_With_DocumentCount(ParentID);

                foreach (DataRow sr in dsLableList.Tables[0].Rows)
                {
                    tree_Node.Add(sr["Label_ID"].ToString(),
                       sr["Label_Name"].ToString().Trim()
                        + " (" + sr["Count1"].ToString().Trim() + ", " + sr["Count2"].ToString().Trim() + ")");

                    TreeNode[] tn = tree_Node.Find(sr["Label_ID"].ToString().Trim(), true);
                    if ((tn != null) && (tn.Length > 0) && (sr["isChild"].ToString().Trim() != "0"))
                    {
                        tn[0].Nodes.Add("Temp" + sr["Label_ID"].ToString().Trim(), "");
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dsLableList.Dispose();
            }

        }

        #endregion


        /// <summary>
        /// Returns the first '|'-separated field, trimmed, so 'a.txt|1' gives 'a.txt'. A string
        /// without '|' is returned whole, and a null input throws.
        /// </summary>
        public string Get_path_OR_EntryID(string strPath)
        {
            ArrayList arrPathArray = new ArrayList();

            try
            {
                arrPathArray.AddRange(strPath.Split(new char[] { '|' }));
                return arrPathArray[0].ToString().Trim();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                arrPathArray = null;
            }
        }

      
        /// <summary>
        /// Returns the field at index, so index 2 of 'x|3|y|z' is 'y'. An index past the last field
        /// makes the ArrayList throw ArgumentOutOfRangeException, which is rethrown.
        /// </summary>
        public string Get_path_OR_EntryID(string strPath, int index)
        {
            ArrayList arrPathArray = new ArrayList();

            try
            {
                arrPathArray.AddRange(strPath.Split(new char[] { '|' }));
                return arrPathArray[index].ToString().Trim();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                arrPathArray = null;
            }
        }

        /// <summary>
        /// Returns the second field, the item type, so 'a.txt|1' gives '1'. A string with no '|'
        /// throws because field 1 does not exist.
        /// </summary>
        public string Get_Item_Type_ID(string strPath)
        {
            ArrayList arrPathArray = new ArrayList();

            try
            {
                arrPathArray.AddRange(strPath.Split(new char[] { '|' }));
                return arrPathArray[1].ToString().Trim();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                arrPathArray = null;
            }
        }



        /// <summary>
        /// Returns the constant "1" on every call.
        /// </summary>
        public string Get_UserID()
        {
            return "1";
        }


        #region "cls_Comman"


        public void ErrorReport(string s)
        {
            //Parameter & Description      :String     The string to be displayed in the Report.       
            //Parameter Purpose            :To store system error and print them in a text file.
            System.IO.FileStream fs;
            // Error.log is a relative path, resolved against the process's current directory and
            // created on first append. Each entry is followed by a blank line, and any exception
            // is swallowed so a logging failure does not reach the caller.
            System.IO.StreamWriter sw;

            try
            {
                fs = new System.IO.FileStream("Error.log", System.IO.FileMode.Append);
                sw = new System.IO.StreamWriter(fs);

                sw.WriteLine(s);
                sw.WriteLine("");

                sw.Close();
                fs.Close();
            }
            catch (Exception)
            {

            }
        }

        //The Following program returns the size of the folder:

        public long DirSize(System.IO.DirectoryInfo d)
        {
            //Parameter & Description      :DirectoryInfo     
            //Parameter Purpose            :Calculate the Size of the Directory.

            long Size = 0;

            // Sums the file lengths in d and, through recursion, in every subdirectory. An
            // unreadable directory throws out of the whole call.
            foreach (System.IO.FileInfo fi in d.GetFiles())
            {
                Size += fi.Length;
            }

            //Add subdirectory sizes.
            foreach (System.IO.DirectoryInfo di in d.GetDirectories())
            {
                Size += DirSize(di);
            }
            return (Size);
        }
        // The Following program returns the size of the file:
        public double getFileSizeInKB(long filesizeinByte)
        {
            // Converts bytes to KB rounded to two decimals, then reads the first decimal digit of
            // that text: 5 or more rounds to a whole number, lower keeps two decimals. 3584 bytes
            // is 3.5 KB, digit 5, so 4 is returned; 1100 bytes is 1.07 KB, digit 0, so 1.07.
            // Math.Round rounds halves to even, so 2560 bytes (2.5) gives 2. Zero, negatives and
            // values rounding to 0.00 KB return 0.
            double size = 0;


            string[] strdecmeal = null;

            try
            {
                double i = filesizeinByte + 0d;

                if (Math.Round((i / 1024), 2) > 0d)
                {
                    double j = Convert.ToDouble(Convert.ToString(Math.Round((i / 1024), 2)));
                    // j.ToString() uses the current culture. Where the decimal separator is not
                    // '.', the split gives one piece, size stays 0 and the two-decimal value is
                    // returned.
                    strdecmeal = j.ToString().Split(new char[] { '.' });
                    if (strdecmeal.Length > 1)
                    {
                        size = Convert.ToDouble(strdecmeal[1].ToString().Substring(0, 1));
                    }
                    if (size >= 5)
                    {
                        size = Math.Round((i / 1024), 0);
                    }
                    else
                    {
                        size = Math.Round((i / 1024), 2);
                    }

                }
            }
            catch
            {
            }
            finally
            {
                strdecmeal = null;
            }

            return size;
        }
        /// <summary>
        /// Picks the unit by range. Up to and including 1024 bytes stays in bytes, so 1024 gives
        /// '1024 Bytes'; 1536 falls in the KB branch as 1536/1024 = 1.5. The format string has
        /// separate sections for positive, negative and zero values.
        /// </summary>
        public string FileSize_Convert(long sizeinbytes)
        {
            if (sizeinbytes <= 1024)
            {
                return sizeinbytes.ToString() + " Bytes";
            }
            else if (sizeinbytes >= 1024 && sizeinbytes < 1024 * 1024)
            {
                return string.Format("{0:##.## ; -##.# ; 0.0#}", Convert.ToDouble(sizeinbytes) / 1024) + " KB";
            }
            else if (sizeinbytes >= 1048576 && sizeinbytes < 1073741824)
            {
                return string.Format("{0:##.## ; -##.# ; 0.0#}", Convert.ToDouble(sizeinbytes) / 1048576) + " MB";
            }
            else
            {
                return string.Format("{0:##.## ; -##.# ; 0.0#}", Convert.ToDouble(sizeinbytes) / 1073741824) + " GB";
            }
        }

        #endregion

        #region "function common"
        /// <param name="arrPath">Collection of Path</param>
        public void DoBookmark(ArrayList arrPath)
        {
            // The return value of Attach_Bookmarks is not checked. The success message appears
            // whenever it returns without throwing, including its 0 return after the network
            // warning; exceptions are shown instead.
            try
            {

                Attach_Bookmarks(arrPath);
                MessageBox.Show("Successfully bookmarked");
             
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }



        public void DoBookmark_OutLook(ArrayList arrPath)
        {
            try
            {
                // DoBookmark catches its own exceptions, so this catch only sees failures raised
                // outside it.
                DoBookmark(arrPath);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region "function Common"
        /// <summary>
        /// Builds a label's ancestry name, child first, joined with 'µ'. DT is filtered on column
        /// param_filter; in the matching row, column 1 is the name and column 2 the parent ID, with
        /// 0 meaning no parent. For label 5 'Work' whose parent 2 'Projects' has parent 0, the
        /// result is 'WorkµProjects'. An unknown label_id returns an empty string.
        /// </summary>
        public string GetLables_inHilarcy_2(string label_id, DataTable DT, string param_filter)
        {
            DataView oDataView = new DataView();
            DataView oDataView2 = new DataView();

            string strLabelID = "";
            string strLabelName = "";
            try
            {


                oDataView.Table = DT;
                // The filter compares as text, for example Label_ID='5' when param_filter is
                // Label_ID.
                oDataView.RowFilter = param_filter + "='" + label_id + "'";

                if (oDataView.Count > 0)
                {
                    strLabelName = oDataView[0][1].ToString().Trim();

                    if (oDataView[0][2].ToString() != "0")
                    {
                        strLabelID = oDataView[0][2].ToString().Trim();

                        // The foreach only bounds the walk to one step per row of DT, so a chain
                        // of parents that loops back cannot run forever.
                        foreach (DataRow dr in DT.Rows)
                        {
                            oDataView.Table = DT;
                            oDataView.RowFilter = param_filter + "='" + strLabelID + "'";
                            // If a parent ID has no row, the name is not extended and the loop
                            // runs its remaining iterations unchanged.
                            if (oDataView.Count > 0)
                            {
                                strLabelName = strLabelName + "µ" + oDataView[0][1].ToString();
                                oDataView2.Table = DT;
                                strLabelID = oDataView[0][2].ToString().Trim();
                                if (strLabelID == "0")
                                {
                                    break;
                                }
                            }
                        }
                    }
                }

                return strLabelName;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                oDataView.Dispose();
                oDataView = null;
                oDataView2.Dispose();
                oDataView2 = null;
            }


        }


        #region "Common Function"

        /// <summary>
        /// Reads File_Extension_list.xml from the application folder and treats each entry of
        /// arrfileType as a column name of its first row, joining those cells with commas, so
        /// values 'a' and 'b' give 'a,b'. An empty list gives an empty string, and an unknown
        /// column name throws.
        /// </summary>
        public string GetSelected_FileExtention(ArrayList arrfileType)
        {
            DataSet dsFile_Extension_list = new DataSet();


            try
            {
                dsFile_Extension_list.ReadXml(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "File_Extension_list.xml"));

                string strType = "";

                foreach (string strFileType in arrfileType)
                {
                    strType = strType + "," + dsFile_Extension_list.Tables[0].Rows[0][strFileType].ToString();

                }

                // Removes the comma placed before the first value.
                if (strType.StartsWith(","))
                {
                    strType = strType.Substring(1);
                }


                return strType.ToString().Trim();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dsFile_Extension_list.Dispose();
            }

        }

        /// <summary>
        /// Passes the command text to the LogicNP ShellUtils recent-list call and disposes the
        /// helper afterwards, also when the call fails.
        /// </summary>
        public void AddToWindowsRecent(object command)
        {
            LogicNP.ShellObjects.ShellUtils shellUtils1 = new LogicNP.ShellObjects.ShellUtils();
            try
            {

                shellUtils1.AddToRecentList(command.ToString());
              
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                shellUtils1.Dispose();
            }
        }

        #endregion


        #region "cls_Common"

        /// <summary>
        /// Starts the open on a new thread and returns at once. Exceptions inside that thread are
        /// logged by OpenFileFolder_ProcessThread, not thrown to the caller.
        /// </summary>
        public void OpenFileFolder(string command)
        {
            try
            {
                System.Threading.Thread objOpenFileFolder_ProcessThread = new System.Threading.Thread(OpenFileFolder_ProcessThread);
                objOpenFileFolder_ProcessThread.Start(command);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

      

        /// <summary>
        /// Runs on the worker thread. It starts the file, folder or command with ErrorDialog set,
        /// so a failed launch can show the system error dialog. The item is added to the recent
        /// list only after a start that did not throw, and failures go to ErrorReport.
        /// </summary>
        public void OpenFileFolder_ProcessThread(object command)
        {
            LogicNP.ShellObjects.ShellUtils shellUtils1 = new LogicNP.ShellObjects.ShellUtils();

            try
            {
                Process.Start(new ProcessStartInfo(command.ToString()) { ErrorDialog = true });
                shellUtils1.AddToRecentList(command.ToString());

            }
            catch (Exception ex)
            {
                ErrorReport(ex.ToString());
            }
            finally
            {
                shellUtils1.Dispose();
            }
        }
        #endregion
        #endregion
        #endregion

        /// <summary>
        /// Only forwards to the base class's Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

    }
}
