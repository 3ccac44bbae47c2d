/*
 * Declares private delegate types nested in the partial readfiles_2 form; they define method
 * signatures only and hold no state or behavior of their own.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Security;
using System.Security.Permissions;
using LogicNP;
using System.Management;
using System.Data.SQLite;
using System.Linq.Expressions;    
using MelriNix;

namespace Taldalin
{
    public partial class readfiles_2 : Form
    {
        #region REGION DELGATES
        /// <summary>
        /// Takes a single string argument. The next two delegates have this same signature, so each
        /// of them can wrap the same kind of method.
        /// </summary>
        private delegate void SetCallback_DisplayInListView(string objects);
        private delegate void SetCallback_DisplayInListView_ClearSelection(string objects);
        private delegate void SetCallback_DisplayFileCount(string objects);
        /// <summary>
        /// This delegate and those that follow it with params object[] accept any number of loosely
        /// typed arguments. Their count, order and types are not checked at compile time, so they
        /// must match what the wrapped method reads.
        /// </summary>
        private delegate void SetCallbackAddRow(params object[] objects);
        private delegate void SetCallbackSort_DG_desc(params object[] objects);
        private delegate void SetCallbackClear_listView(params object[] objects);
        private delegate void SetCallbackBeginUpdate_listView(params object[] objects);
        private delegate void SetCallbackEndUpdate_listView(params object[] objects);
        private delegate void SetCallbackClearAllRow(params object[] objects);
        private delegate void SetCallbackSetColor(params object[] objects);
        private delegate void SetCallbackStatus(params object[] objects);
        /// <summary>
        /// Unlike the void delegates, this one returns a string derived from a node name.
        /// </summary>
        private delegate string OutlokStoreID(string nodename);
        private delegate void EnableCancel(bool enabled);
        private delegate void SetCallbackFolderStatus(params object[] objects);
        
        /// <summary>
        /// Carries label text together with an integer label id.
        /// </summary>
        private delegate void SetLabelChildDocCount(string labeltext, int label_id);
        #endregion
    }
}
