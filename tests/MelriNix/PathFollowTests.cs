/*
 * Checks that the labels, bookmarks and comments stored against a path follow a file or folder
 * through rename, delete and move, and that a failing open is reported rather than thrown. Tag
 * gives an item one row of each kind, and Rows adds up the three per-path lookups, so 3 means
 * fully tagged and 0 means nothing stored. Each disk operation in the tests is followed by the
 * database call that moves or removes the stored rows.
 */
using System.Collections;
using System.IO;
using MelriNix.Classes;
using Xunit;

namespace Taldalin.Tests.MelriNix
{
    public class PathFollowTests : TempDatabaseTest
    {
        private static void Tag(cls_Label labels, string label, string item)
        {
            labels.Attach_Personal_Label(new ArrayList { item }, new ArrayList { label });
            labels.Attach_Bookmarks(new ArrayList { item });
            labels.Attach_Personal_Comments(new ArrayList { item }, "seen");
        }

        private static int Rows(cls_Label labels, string path)
        {
            return labels.Label_Master_Display_ByPath(path).Tables[0].Rows.Count
                + labels.Bookmarks_Display_ByPath(path).Tables[0].Rows.Count
                + labels.Commenct_Dispaly(path).Tables[0].Rows.Count;
        }

        [Fact]
        public void Stored_paths_follow_a_renamed_file_and_go_with_a_deleted_one()
        {
            string old = Path.Combine(TempFolder, "draft.txt");
            File.WriteAllText(old, "x");
            using (cls_Label labels = new cls_Label())
            {
                string label = labels.Label_Master_Insert("Work", 0).ToString();
                Tag(labels, label, old + "|1");

                // RenameFile takes the new name without its extension, keeps .txt and returns the
                // full new path.
                string renamed = labels.RenameFile(old, "final");
                Assert.Equal(Path.Combine(TempFolder, "final.txt"), renamed);
                labels.Update_path_FromDatabase(old, renamed);
                Assert.Equal(0, Rows(labels, old));
                Assert.Equal(3, Rows(labels, renamed));

                labels.DeleteFile(renamed);
                Assert.False(File.Exists(renamed));
                labels.delete_path_FromDatabase(renamed);
                Assert.Equal(0, Rows(labels, renamed));

                string kept = Directory.CreateDirectory(Path.Combine(TempFolder, "kept")).FullName;
                File.WriteAllText(Path.Combine(kept, "draft.txt"), "older");
                // old was renamed away above, so it is written again before the overwrite check.
                File.WriteAllText(old, "newer");
                // With the last argument true, the draft.txt already in kept is replaced by the
                // moved file's content.
                labels.MoveFile(old, kept, true);
                Assert.Equal("newer", File.ReadAllText(Path.Combine(kept, "draft.txt")));
            }
        }

        [Fact]
        public void Renaming_a_folder_moves_the_paths_inside_it_and_leaves_a_sibling_with_the_same_prefix()
        {
            using (cls_Label labels = new cls_Label())
            {
                string label = labels.Label_Master_Insert("Work", 0).ToString();
                Tag(labels, label, "/home/u/Docs|2");
                Tag(labels, label, "/home/u/Docs/a.txt|1");
                Tag(labels, label, "/home/u/Docs2/b.txt|1");

                // Renaming the folder rewrites its own rows and those of paths under it. Docs2
                // only shares the text prefix and keeps its rows, as the next assertions check.
                labels.Update_path_FromDatabase("/home/u/Docs", "/home/u/Papers");

                Assert.Equal(3, Rows(labels, "/home/u/Papers"));
                Assert.Equal(3, Rows(labels, "/home/u/Papers/a.txt"));
                Assert.Equal(3, Rows(labels, "/home/u/Docs2/b.txt"));
                Assert.Equal(0, Rows(labels, "/home/u/Papers2/b.txt"));

                // The four-argument overload with these values must also leave the Docs2 rows
                // alone.
                labels.Update_path_FromDatabase("/home/u/Docs", "", "2", "D");
                Assert.Equal(3, Rows(labels, "/home/u/Docs2/b.txt"));
            }
        }

        [Fact]
        public void A_file_that_cannot_be_opened_is_told_not_thrown_out_of_the_open_thread()
        {
            string file = Path.Combine(TempFolder, "plain.unknownkind");
            File.WriteAllText(file, "x");
            using (ModalBoxCloser closer = new ModalBoxCloser())
            using (MiddleTire files = new MiddleTire())
            {
                files.OpenFileFolder_ProcessThread(file);
                // Exactly one message is captured from the open attempt, and no exception escapes
                // it.
                Assert.Single(closer.Texts);
            }
        }
    }
}
