/*
 * Checks that bookmarks are stored once per item, counted with or without a filter and removed,
 * and that comments are trimmed, read back by path and removed by row ID. The paths here need not
 * exist on disk; mails again use "entry|3|folderEntry|store".
 */
using System.Collections;
using System.Data;
using System.Linq;
using MelriNix.Classes;
using Xunit;

namespace Taldalin.Tests.MelriNix
{
    public class BookmarkCommentTests : TempDatabaseTest
    {
        [Fact]
        public void Items_are_bookmarked_once_counted_and_unbookmarked()
        {
            using (cls_Label labels = new cls_Label())
            {
                ArrayList items = new ArrayList { "/docs/plan.odt|1", "/docs|2", "MAIL01|3|FOLDER01|STORE01" };

                Assert.Equal(3, labels.Attach_Bookmarks(items));
                // An item already bookmarked is not stored again, so the count stays at 3.
                Assert.Equal(0, labels.Attach_Bookmarks(new ArrayList { "/docs/plan.odt|1" }));
                Assert.Equal(3, labels.Bookmarks_Count());
                // A mail is found by its entry ID alone.
                DataRow mail = labels.Bookmarks_Display_ByPath("MAIL01").Tables[0].Rows[0];
                Assert.Equal("FOLDER01", mail["OutlookFolderEntryID"]);
                Assert.Equal("STORE01", mail["OutlookFolderStoreID"]);

                Assert.Equal(1, labels.Detach_Bookmarks(new ArrayList { "/docs/plan.odt|1" }));
                Assert.False(labels.IsBookmarksAttached("/docs/plan.odt"));
                Assert.Equal(2, labels.Bookmarks_Count());
                // The filter counts only mail bookmarks.
                Assert.Equal(1, labels.Bookmarks_Count("Doc_Type_ID=3"));
            }
        }

        [Fact]
        public void Comments_are_written_on_documents_read_back_and_removed()
        {
            using (cls_Label labels = new cls_Label())
            {
                ArrayList items = new ArrayList { "/docs/plan.odt|1", "MAIL01|3|FOLDER01|STORE01" };

                // The text is stored trimmed, as the read-back below shows.
                Assert.Equal(2, labels.Attach_Personal_Comments(items, "  Check the totals "));
                // This single-item overload takes the comment first and the item second.
                labels.Attach_Personal_Comments("Second look", "/docs/plan.odt|1");

                DataTable comments = labels.Commenct_Dispaly("/docs/plan.odt").Tables[0];
                // Sorted because the row order is not part of the check.
                Assert.Equal(new[] { "Check the totals", "Second look" }, comments.Rows.Cast<DataRow>().Select(r => r["Comments"].ToString()).OrderBy(c => c));
                Assert.Equal("odt", comments.Rows[0]["File_Extention"]);
                Assert.Equal("FOLDER01", labels.Commenct_Dispaly("MAIL01").Tables[0].Rows[0]["OutlookFolderEntryID"]);
                // "totals" is only part of a comment, yet it counts 1, returned as a long.
                Assert.Equal(1L, labels.CommentExistCheck("/docs/plan.odt", "totals").Tables[0].Rows[0][0]);

                // Removes one comment by its row ID; both rows belong to the same file.
                labels.Detach_Personal_Comments(comments.Rows[0]["ID"].ToString());
                Assert.Single(labels.Commenct_Dispaly("/docs/plan.odt").Tables[0].Rows);
            }
        }
    }
}
