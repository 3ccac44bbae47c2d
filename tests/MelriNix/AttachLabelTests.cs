/*
 * Exercises cls_Label's label, bookmark and comment calls directly against the temporary database.
 * Items are strings such as "path|1" for a file, "path|2" for a folder and
 * "entry|3|folderEntry|store" for a mail. Network paths in a batch are refused with a message box,
 * and detaching one asks first, with Cancel keeping the whole batch; ModalBoxCloser answers these
 * boxes and records their text.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using MelriNix.Classes;
using Xunit;

namespace Taldalin.Tests.MelriNix
{
    public class AttachLabelTests : TempDatabaseTest
    {
        [Fact]
        public void Labels_are_attached_to_files_folders_and_mails_and_detached()
        {
            string file = Path.Combine(TempFolder, "report.txt");
            File.WriteAllText(file, "x");
            using (cls_Label labels = new cls_Label())
            {
                int work = labels.Label_Master_Insert("Work", 0);
                int urgent = labels.Label_Master_Insert("Urgent", 0);
                ArrayList items = new ArrayList { file + "|1", TempFolder + "|2", "MAIL01|3|FOLDER01|STORE01" };

                // Three items times two labels gives 6 new links.
                Assert.Equal(6, labels.Attach_Personal_Label(items, new ArrayList { work.ToString(), urgent.ToString() }));
                // Links that already exist are skipped, so re-attaching Work adds none.
                Assert.Equal(0, labels.Attach_Personal_Label(items, new ArrayList { work.ToString() }));

                // A mail's Path keeps only its entry ID; the folder and store parts go into their
                // own columns.
                DataRow mail = labels.Label_Documents_Display(work.ToString()).Tables[0].Select("Path='MAIL01'").Single();
                Assert.Equal("FOLDER01", mail["OutlookFolderEntryID"]);
                Assert.Equal("STORE01", mail["OutlookFolderStoreID"]);
                // SQLite hands integers back as long, hence 3L.
                Assert.Equal(3L, mail["Doc_Type_ID"]);
                DataRow report = labels.Label_Documents_Display(work.ToString()).Tables[0].Select("Doc_Type_ID=1").Single();
                // The extension is stored without its dot.
                Assert.Equal("txt", report["File_Extention"]);

                // Only Urgent is removed, and only from the file, so 1 link goes.
                Assert.Equal(1, labels.Detach_Personal_Label(new ArrayList { file + "|1" }, new ArrayList { urgent.ToString() }));
                Assert.Equal(new[] { "Work" }, labels.Label_Master_Display_ByPath(file).Tables[0].Rows.Cast<DataRow>().Select(r => r["Label_Name"].ToString()));
                // Urgent stays on the folder and the mail.
                Assert.Equal(2, labels.Label_Documents_Display(urgent.ToString()).Tables[0].Rows.Count);
            }
        }

        [Fact]
        public void A_network_path_is_refused_with_the_enterprise_message_and_nothing_is_stored()
        {
            string local = Path.Combine(TempFolder, "local.txt");
            using (cls_Label labels = new cls_Label())
            using (ModalBoxCloser boxes = new ModalBoxCloser())
            {
                int work = labels.Label_Master_Insert("Work", 0);
                // One local item and one UNC item in the same batch.
                ArrayList items = new ArrayList { local + "|1", @"\\server\share\f.txt|1" };

                // The label call throws with the network message after showing it once in a box.
                Exception ex = Assert.Throws<Exception>(() => labels.Attach_Personal_Label(items, new ArrayList { work.ToString() }));
                Assert.Equal(Functions.Msg_NetworkNotAllowd, ex.Message);
                Assert.Equal(new[] { Functions.Msg_NetworkNotAllowd }, boxes.Texts);
                // The local item is not stored either: the whole batch is refused.
                Assert.Equal(0, labels.Label_Documents_Display(work.ToString()).Tables[0].Rows.Count);

                // Bookmarks refuse the batch by returning 0 rather than throwing, while comments
                // throw.
                Assert.Equal(0, labels.Attach_Bookmarks(items));
                Assert.Equal(0, labels.Bookmarks_Count());
                Assert.Throws<Exception>(() => labels.Attach_Personal_Comments(items, "note"));
                Assert.Equal(0, labels.Commenct_Dispaly(local).Tables[0].Rows.Count);
                // One box per refused call: label, bookmark and comment.
                Assert.Equal(3, boxes.Texts.Count);
            }
        }

        [Fact]
        public void Detaching_across_a_network_asks_and_cancel_keeps_the_whole_batch()
        {
            string share = @"\\server\share\f.txt";
            using (cls_Label labels = new cls_Label())
            {
                string work = labels.Label_Master_Insert("Work", 0).ToString();
                // The single-item overloads store the share path here, which gives the later
                // detaches a network row to face.
                labels.Attach_Personal_Label(work, share + "|1");
                labels.Attach_Bookmarks(share + "|1");
                ArrayList items = new ArrayList { "/docs/a.txt|1", share + "|1" };
                labels.Attach_Personal_Label(new ArrayList { "/docs/a.txt|1" }, new ArrayList { work });

                using (ModalBoxCloser boxes = new ModalBoxCloser("Cancel"))
                {
                    // Cancel on the prompt drops the batch, so the local a.txt link goes too; one
                    // prompt per call.
                    Assert.Equal(0, labels.Detach_Personal_Label(items, new ArrayList { work }));
                    Assert.Equal(0, labels.Detach_Bookmarks(items));
                    Assert.Equal(2, boxes.Texts.Count);
                }
                // Both label links remain: a.txt and the share.
                Assert.Equal(2, labels.Label_Documents_Display(work).Tables[0].Rows.Count);
                using (new ModalBoxCloser("OK"))
                {
                    Assert.Equal(2, labels.Detach_Personal_Label(items, new ArrayList { work }));
                    // Only the share had a bookmark, so 1 is removed.
                    Assert.Equal(1, labels.Detach_Bookmarks(items));
                }
                Assert.Equal(0, labels.Bookmarks_Count());
            }
        }
    }
}
