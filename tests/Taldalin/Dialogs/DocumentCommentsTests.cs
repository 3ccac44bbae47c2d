/*
 * Drives the Document_Comments dialog on the temporary database and reads back what it stored
 * through cls_Label.Commenct_Dispaly. Before Show, each test gives the dialog one kind of target:
 * a FileInfo in file_doc, an ArrayList in arrEmail, "path|type" strings in
 * arlistFiles_Folder_Email, or a ListViewItem in lvi_doc. The test then types into txtComments and
 * clicks btnSave through Write. The base class timer answers and records every message box, so a
 * refusal shows up in Messages instead of blocking the test.
 */
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using MelriNix.Classes;
using Xunit;

namespace Taldalin.Tests.Dialogs
{
    public class DocumentCommentsTests : DialogTest
    {
        /// <summary>
        /// Reads the comments stored for a path or mail key from the first table of the DataSet,
        /// one row per comment, oldest first as the assertions read them.
        /// </summary>
        private static DataTable Stored(string path)
        {
            using (cls_Label labels = new cls_Label())
            {
                return labels.Commenct_Dispaly(path).Tables[0];
            }
        }

        /// <summary>
        /// Saving goes through the button, so the dialog's own click handler checks the text and
        /// stores it.
        /// </summary>
        private static void Write(Document_Comments frm, string text)
        {
            Find<TextBox>(frm, "txtComments").Text = text;
            Find<Button>(frm, "btnSave").PerformClick();
        }

        [Fact]
        public void Save_list_and_delete_a_comment_on_a_file()
        {
            string file = NewFile("report.docx");
            Document_Comments frm = new Document_Comments();
            frm.file_doc = new FileInfo(file);
            frm.Show();

            // The padded text is expected back trimmed in row 0.
            Write(frm, "  first draft  ");
            Write(frm, "sent to Anna");

            DataTable rows = Stored(file);
            Assert.Equal(2, rows.Rows.Count);
            Assert.Equal("first draft", rows.Rows[0]["Comments"]);
            // Doc_Type_ID comes back as a long; in these tests 1 goes with files, 2 with folders
            // and 3 with mails, matching the "|type" suffixes.
            Assert.Equal(1L, rows.Rows[0]["Doc_Type_ID"]);
            ListView list = Find<ListView>(frm, "listView_comments");
            Assert.Equal(2, list.Items.Count);
            // The list puts the newest comment first, so its index 0 is the second save, while
            // stored row 0 is the first.
            Assert.Equal("sent to Anna", list.Items[0].SubItems[1].Text);

            list.Items[0].Selected = true;
            Find<Button>(frm, "btnDelete").PerformClick();
            // Deleting the selected newest comment leaves only the first draft, both in storage
            // and in the list.
            Assert.Equal("first draft", Stored(file).Rows[0]["Comments"]);
            Assert.Single(Stored(file).Rows);
            Assert.Single(list.Items);
            frm.Close();
        }

        [Fact]
        public void A_mail_from_the_add_in_and_several_items_from_the_list()
        {
            Document_Comments mail = new Document_Comments();
            // Entry 0 becomes the stored key, and entries 6 and 7 become the two folder ids
            // checked below.
            mail.arrEmail = new ArrayList { "MAILID", "Invoice", "2048", "Inbox", "01/02/2024", "01/02/2024", "FOLDERID", "STOREID" };
            mail.Show();
            Write(mail, "paid");
            DataTable rows = Stored("MAILID");
            Assert.Equal(3L, rows.Rows[0]["Doc_Type_ID"]);
            Assert.Equal("FOLDERID", rows.Rows[0]["OutlookFolderEntryID"]);
            Assert.Equal("STOREID", rows.Rows[0]["OutlookFolderStoreID"]);
            mail.Close();

            string file = NewFile("a.txt");
            Document_Comments several = new Document_Comments();
            // One save writes the comment to both the file and the folder, and the list then shows
            // one row for each.
            several.arlistFiles_Folder_Email = new ArrayList { file + "|1", TempFolder + "|2" };
            several.Show();
            Write(several, "to archive");
            Assert.Single(Stored(file).Rows);
            Assert.Equal(2L, Stored(TempFolder).Rows[0]["Doc_Type_ID"]);
            Assert.Equal(2, Find<ListView>(several, "listView_comments").Items.Count);
            several.Close();
        }

        [Fact]
        public void Refuses_an_empty_comment_and_a_delete_with_nothing_selected()
        {
            string file = NewFile("b.txt");
            // The path sits in subitem 1, which is the path the stored comment is looked up by.
            ListViewItem row = new ListViewItem(new[] { "b.txt", file, "", "", ".txt", "1 Bytes", "", "", "G", "", "1", "", "" });
            Document_Comments frm = new Document_Comments();
            frm.lvi_doc = row;
            frm.Show();

            Write(frm, "   ");
            Find<Button>(frm, "btnDelete").PerformClick();

            // Both refusals are recorded in order, and nothing is stored for the blank text.
            Assert.Equal(new[] { "Please write a comment", "Please select a comment to delete" }, Messages);
            Assert.Empty(Stored(file).Rows);
            frm.Close();
        }
    }
}
