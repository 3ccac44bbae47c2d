/*
 * Exercises the sync manager on SQLite in three areas: the list of source/destination pairs with
 * its error log, the descriptor XML files that carry a source tree's labels, comments and
 * bookmarks into the copied folder, and the reading of those files back into a second database.
 * For the reading, DatabaseLayer_SQLite.DatabaseFile is pointed at a new file, and the tests rely
 * on this so that the cls_SyncManager or cls_Label objects built afterwards use the receiving
 * database. The objects built before the switch are disposed first. Later tests check how paths
 * are re-rooted, how labels are matched by name, and how a descriptor is edited after a rename.
 */
using System.ComponentModel;
using System.Data;
using System.IO;
using MelriNix.Classes;
using MelriNix.Classes.dbProviders;
using Xunit;

namespace Taldalin.Tests.LibraryJobs
{
    public class SyncDescriptorTests : LibraryJobTest
    {
        [Fact]
        public void A_sync_pair_is_added_updated_listed_and_deleted_with_its_errors()
        {
            using (cls_SyncManager sync = new cls_SyncManager())
            {
                // The insert returns the new pair's ID, which every later call in this test uses.
                int id = sync.Sync_List_Insert("C:\\Docs", "D:\\Copy", 0, 1, true, false, false, false, true, false, false, false, "", 1, null, null, true, true, true, false);
                sync.Sync_List_Update(id, "C:\\Docs", "E:\\Copy", 1, 2, true, false, false, false, true, false, false, false, "", 2, "2026-01-01", "2026-02-01", true, false, true, true);
                // Sorting by ID descending puts the pair just inserted first. The view returns
                // text such as Two-way in place of the numbers passed to the update, and its
                // destination column is spelled Destnationpath.
                DataRow pair = sync.Sync_List_View("Sync_List.ID", "DESC").Tables[0].Rows[0];
                Assert.Equal("E:\\Copy", pair["Destnationpath"]);
                Assert.Equal("Two-way", pair["SyncOption"]);
                Assert.Equal("Don't sync following formats", pair["FilterFormat"]);
                Assert.Equal("Created Date", pair["DateTypeFormat"]);

                sync.SaveSyncError(id, "C:\\Docs\\a.txt", "locked");
                // The report takes the ID as a string and returns two tables: the error rows
                // first, then the pair itself.
                DataSet report = sync.Sync_List_Error_Report(id.ToString());
                Assert.Equal("locked", report.Tables[0].Rows[0]["Error message"]);
                Assert.Equal("C:\\Docs", report.Tables[1].Rows[0]["SourcePath"]);
                // The list view also exposes a Sync_List_Error_ID column, read as the long 1 here
                // because SQLite hands back 64-bit integers.
                Assert.Equal(1L, sync.Sync_List_View("Sync_List.ID", "ASC").Tables[0].Rows[0]["Sync_List_Error_ID"]);
                sync.ClearSyncError(id);
                // After the clear the report's error table is empty.
                Assert.Equal(0, sync.Sync_List_Error_Report(id.ToString()).Tables[0].Rows.Count);

                // A fresh error is saved before the delete, so the last assertion shows that
                // deleting a pair also removes its error rows.
                sync.SaveSyncError(id, "C:\\Docs\\b.txt", "gone");
                sync.Sync_List_Delete(id);
                Assert.Equal(0, sync.Sync_List_View("Sync_List.ID", "ASC").Tables[0].Rows.Count);
                Assert.Equal(0, Rows("Select * from Sync_List_Error").Rows.Count);
            }
        }

        [Fact]
        public void Descriptors_carry_labels_comments_and_bookmarks_to_the_synced_copies()
        {
            // Source and copy hold the same relative files, so descriptor paths can be re-rooted
            // from one to the other.
            string source = MakeFolder("Docs", "a.txt", "sub/b.txt", "untagged.txt");
            string dest = MakeFolder("Copy", "a.txt", "sub/b.txt", "untagged.txt");
            using (cls_Label labels = new cls_Label())
            {
                int work = labels.Label_Master_Insert("Work", 0);
                int draft = labels.Label_Master_Insert("Draft", work);
                // Unused is attached to nothing, and the receiving database must not gain it.
                labels.Label_Master_Insert("Unused", 0);
                // Draft, a child of Work, is the only label attached, on a.txt.
                labels.Attach_Personal_Label(draft.ToString(), Path.Combine(source, "a.txt"), "1");
                labels.Attach_Personal_Comments("read me first", Path.Combine(source, "sub", "b.txt"), "1");
                labels.Attach_Bookmarks(Path.Combine(source, "a.txt"), "1");
                // A bookmark outside the source tree, which the copy must not receive.
                labels.Attach_Bookmarks(Path.Combine(TempFolder, "elsewhere.txt"), "1");
            }
            using (cls_SyncManager sync = new cls_SyncManager())
            {
                sync.Sync_Descriptors_Generate_XML_On_Desctination(source, dest + "\\", true, true, true);
                // Generating a second time still leaves a single ORGSync_*.xml file in the
                // destination, as asserted below.
                sync.Sync_Descriptors_Generate_XML_On_Desctination(source, dest + "\\", true, true, true);
                Assert.True(sync.IsTagsFileExist(dest));
                Assert.Single(Directory.GetFiles(dest, "ORGSync_*.xml"));
                // ThrowsAny accepts any IOException subtype, so the exact exception raised for the
                // missing folder is not pinned down.
                Assert.ThrowsAny<IOException>(() => sync.Sync_Descriptors_Generate_XML_On_Desctination(source, Path.Combine(TempFolder, "missing") + "\\", true, true, true));
            }

            // The copies are read in on the destination's machine, into its own database.
            DatabaseLayer_SQLite.DatabaseFile = Path.Combine(TempFolder, "Destination.db");
            using (cls_SyncManager sync = new cls_SyncManager())
            {
                // An empty OldPath/NewPath table, so no path substitutions are supplied.
                DataTable renamed = new DataTable();
                renamed.Columns.Add("OldPath");
                renamed.Columns.Add("NewPath");
                sync.Sync_Descriptor(dest, renamed, source, dest, true, true, true, new BackgroundWorker { WorkerReportsProgress = true });
            }
            // Draft arrives together with its parent Work, in that ID order, while Unused does
            // not.
            Assert.Equal("Work,Draft", string.Join(",", Column(Rows("Select Label_Name from Label_Master order by Label_ID"))));
            DataRow labelled = (DataRow)Assert.Single(Rows("Select LM.Label_Name, LD.Path from Label_Documents LD join Label_Master LM on LM.Label_ID=LD.Label_ID").Rows);
            Assert.Equal("Draft", labelled["Label_Name"]);
            // GetFullPath normalises the separators, because the stored path was built from dest
            // plus a backslash.
            Assert.Equal(Path.Combine(dest, "a.txt"), Path.GetFullPath(labelled["Path"].ToString()));
            DataRow comment = (DataRow)Assert.Single(Rows("Select Comments, Path from Doc_Comments").Rows);
            Assert.Equal("read me first", comment["Comments"]);
            Assert.Equal(Path.Combine(dest, "sub", "b.txt"), Path.GetFullPath(comment["Path"].ToString()));
            DataRow bookmark = (DataRow)Assert.Single(Rows("Select Path from Bookmarks_doc").Rows);
            Assert.Equal(Path.Combine(dest, "a.txt"), Path.GetFullPath(bookmark["Path"].ToString()));
        }

        [Fact]
        public void A_zipped_descriptor_attaches_its_label_by_name_beside_the_labels_the_file_has()
        {
            string source = MakeFolder("Docs", "a.txt");
            string unzipped = MakeFolder("Unzipped", "a.txt");
            using (cls_Label labels = new cls_Label())
            {
                // Work is created only to give Tax a later ID in the source database.
                labels.Label_Master_Insert("Work", 0);
                int tax = labels.Label_Master_Insert("Tax", 0);
                labels.Attach_Personal_Label(tax.ToString(), Path.Combine(source, "a.txt"), "1");
            }
            using (cls_SyncManager sync = new cls_SyncManager())
            {
                sync.Sync_Descriptors_Generate_XML_On_Desctination(source, unzipped + "\\", true, true, true);
            }
            // On the receiving machine "Other" has the ID that "Tax" has in the file.
            DatabaseLayer_SQLite.DatabaseFile = Path.Combine(TempFolder, "Receiver.db");
            using (cls_Label labels = new cls_Label())
            {
                labels.Label_Master_Insert("Tax", 0);
                labels.Attach_Personal_Label(labels.Label_Master_Insert("Other", 0).ToString(), unzipped + "\\a.txt", "1");
            }
            using (cls_SyncManager sync = new cls_SyncManager())
            {
                // The expected result is that a.txt keeps Other and gains Tax, so the descriptor's
                // label is looked up by name. A lookup by ID would have pointed at Other.
                sync.CovertPath_forzip(Directory.GetFiles(unzipped, "ORGSync_*.xml")[0], 0, 0, 1);
            }
            Assert.Equal("Other,Tax", string.Join(",", Column(Rows("Select LM.Label_Name from Label_Documents LD join Label_Master LM on LM.Label_ID=LD.Label_ID order by LM.Label_Name"))));
        }

        [Fact]
        public void Descriptor_files_from_two_roots_in_one_folder_each_keep_their_own_root()
        {
            string first = MakeFolder("Docs1", "a.txt");
            string second = MakeFolder("Docs2", "b.txt");
            string elsewhere = MakeFolder("Elsewhere");
            string copy = MakeFolder("Copy", "a.txt", "b.txt");
            using (cls_Label labels = new cls_Label())
            {
                labels.Attach_Personal_Comments("one", Path.Combine(first, "a.txt"), "1");
                labels.Attach_Personal_Comments("two", Path.Combine(second, "b.txt"), "1");
            }
            using (cls_SyncManager sync = new cls_SyncManager())
            {
                // The first tree's descriptor is written elsewhere and then moved into the copy
                // under another name, so the copy ends up holding two descriptor files with
                // different source roots.
                sync.Sync_Descriptors_Generate_XML_On_Desctination(first, elsewhere + "/", true, true, true);
                File.Move(Directory.GetFiles(elsewhere, "ORGSync_*.xml")[0], Path.Combine(copy, "ORGSync_first.xml"));
                sync.Sync_Descriptors_Generate_XML_On_Desctination(second, copy + "/", true, true, true);
            }
            DatabaseLayer_SQLite.DatabaseFile = Path.Combine(TempFolder, "Receiver.db");
            using (cls_SyncManager sync = new cls_SyncManager())
            {
                // Each comment lands on its file inside copy, so each descriptor's paths are
                // re-rooted from its own source folder and not from the other file's.
                sync.SyncTags1(copy, 0, 1, 0);
            }
            DataTable comments = Rows("Select Comments, Path from Doc_Comments order by Comments");
            Assert.Equal("one,two", string.Join(",", Column(comments)));
            Assert.Equal(Path.Combine(copy, "a.txt"), Path.GetFullPath(comments.Rows[0]["Path"].ToString()));
            Assert.Equal(Path.Combine(copy, "b.txt"), Path.GetFullPath(comments.Rows[1]["Path"].ToString()));
        }

        [Fact]
        public void Descriptor_entries_follow_a_renamed_path_and_are_matched_by_file_name()
        {
            string xml = Path.Combine(TempFolder, "ORGSync_1.xml");
            // The & is stored escaped as &amp;, the way any XML writer produces it.
            File.WriteAllText(xml, "<NewDataSet><CommentDetails><Path>C:\\R&amp;D\\plan.txt</Path></CommentDetails></NewDataSet>");
            DataTable details = new DataTable("LabelDetails");
            details.Columns.Add("Path");
            details.Rows.Add("C:\\Docs\\plan.txt");
            details.Rows.Add("C:\\Docs\\old plan.txt");
            using (cls_SyncManager sync = new cls_SyncManager())
            {
                // The old and new values are given unescaped, and the file afterwards holds the
                // new path escaped again.
                sync.UpdateXML(xml, "Path", "C:\\R&D\\plan.txt", "C:\\R&D\\plan 2.txt");
                Assert.Contains("<Path>C:\\R&amp;D\\plan 2.txt</Path>", File.ReadAllText(xml));
                // old plan.txt also ends in plan.txt but is not counted, so the match is on the
                // whole file name.
                Assert.Equal(1, sync.CheckLabelExistinXML(details, "plan.txt").Count);
            }
        }

        /// <summary>
        /// Returns the first column of each row as text, so query results can be compared as one
        /// joined string.
        /// </summary>
        private static string[] Column(DataTable table)
        {
            string[] values = new string[table.Rows.Count];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = table.Rows[i][0].ToString();
            }
            return values;
        }
    }
}
