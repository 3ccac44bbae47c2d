/*
 * Property-only record that holds comment text for a path, together with a document type ID and
 * the entry and store IDs of an Outlook folder.
 */
namespace MelriNix.Classes.Entity
{
    public class Doc_Comments
    {
        public int ID { get; set; }
        public string strPath { get; set; }
        public string Comments { get; set; }
        public int Doc_Type_ID { get; set; }
        public string OutlookFolderEntryID { get; set; }
        public string OutlookFolderStoreID { get; set; }
    }
}
