/*
 * Property-only record that pairs an ID and a path with a document type ID and the entry and store
 * IDs of an Outlook folder.
 */
namespace MelriNix.Classes.Entity
{
    public class Bookmarks_doc
    {
        public int ID { get; set; }
        public string strPath { get; set; }
        public int Doc_Type_ID { get; set; }
        public string OutlookFolderEntryID { get; set; }
        public string OutlookFolderStoreID { get; set; }
    }
}
