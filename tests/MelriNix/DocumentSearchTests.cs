/*
 * Checks the label store's document search. Fill builds one shared set of labels, bookmarks and
 * comments, and each query's Path column is then compared as a sorted, comma-joined string. The
 * first test covers single criteria and how they intersect with root-folder and extension filters.
 * The second covers the two flags that make several labels, or several comment keywords, either
 * all required or any enough.
 */
using System.Collections;
using System.Data;
using System.Linq;
using MelriNix.Classes;
using Xunit;

namespace Taldalin.Tests.MelriNix
{
    public class DocumentSearchTests : TempDatabaseTest
    {
        /// <summary>
        /// Label IDs set by Fill, kept as strings because the search calls take label IDs as text,
        /// comma-joined when several are searched.
        /// </summary>
        private string tax, work;

        /// <summary>
        /// Fixture: 2024.pdf has Tax, Work and a bookmark; notes.doc has Tax and the comment budget
        /// draft; plan.pdf has Work and budget final; MAIL01 has Work only; other.pdf is only
        /// bookmarked.
        /// </summary>
        private cls_Label Fill()
        {
            cls_Label labels = new cls_Label();
            tax = labels.Label_Master_Insert("Tax", 0).ToString();
            work = labels.Label_Master_Insert("Work", 0).ToString();
            labels.Attach_Personal_Label(new ArrayList { "/home/a/2024.pdf|1" }, new ArrayList { tax, work });
            labels.Attach_Personal_Label(new ArrayList { "/home/a/notes.doc|1" }, new ArrayList { tax });
            labels.Attach_Personal_Label(new ArrayList { "/srv/b/plan.pdf|1", "MAIL01|3|F|S" }, new ArrayList { work });
            labels.Attach_Bookmarks(new ArrayList { "/home/a/2024.pdf|1", "/srv/b/other.pdf|1" });
            labels.Attach_Personal_Comments(new ArrayList { "/home/a/notes.doc|1" }, "budget draft");
            labels.Attach_Personal_Comments(new ArrayList { "/srv/b/plan.pdf|1" }, "budget final");
            return labels;
        }

        private static string Paths(DataSet ds)
        {
            // Sorting makes the expected string independent of the row order the query returns.
            return string.Join(",", ds.Tables[0].Rows.Cast<DataRow>().Select(r => r["Path"].ToString()).OrderBy(p => p));
        }

        [Fact]
        public void Documents_are_found_by_labels_bookmarks_comments_root_folders_and_extensions()
        {
            using (cls_Label labels = Fill())
            {
                Assert.Equal("/home/a/2024.pdf,/home/a/notes.doc", Paths(labels.Document_Search(tax, false, false, "", "", "", true, true)));
                Assert.Equal("/home/a/2024.pdf,/srv/b/other.pdf", Paths(labels.Document_Search("", true, false, "", "", "", true, true)));
                // Label and bookmark together narrow to their intersection: of the Work items only
                // 2024.pdf is bookmarked.
                Assert.Equal("/home/a/2024.pdf", Paths(labels.Document_Search(work, true, false, "", "", "", true, true)));
                Assert.Equal("/home/a/notes.doc,/srv/b/plan.pdf", Paths(labels.Document_Search("", false, true, "budget", "", "", true, true)));
                Assert.Equal("/srv/b/plan.pdf", Paths(labels.Document_Search(work, false, true, "budget", "", "", true, true)));
                Assert.Equal("/srv/b/plan.pdf", Paths(labels.Document_Search(work, false, false, "", "/srv|/opt", "'pdf'", true, true)));
                Assert.Equal("/home/a/notes.doc", Paths(labels.Document_Search(tax, false, false, "", "/home", "'DOC','txt'", true, true)));
                // The expected rows keep the MAIL01 item alongside plan.pdf, although it matches
                // neither the Path condition nor the extension list.
                Assert.Equal("/srv/b/plan.pdf,MAIL01", Paths(labels.Doc_Comments_Label_Search_For_Label_L(work, "LD.Path like '/srv/%'", "'pdf'")));
            }
        }

        [Fact]
        public void Labels_and_keywords_combine_with_AND_or_OR()
        {
            using (cls_Label labels = Fill())
            {
                // With the seventh argument false both labels are required, so only 2024.pdf,
                // which carries Tax and Work, is left.
                Assert.Equal("/home/a/2024.pdf", Paths(labels.Document_Search(tax + "," + work, false, false, "", "", "", false, true)));
                Assert.Equal("/home/a/2024.pdf,/home/a/notes.doc,/srv/b/plan.pdf,MAIL01",
                    Paths(labels.Document_Search(work + "," + tax, false, false, "", "", "", true, true)));
                Assert.Equal("/srv/b/plan.pdf", Paths(labels.Document_Search("", false, true, "budget,final", "", "", true, false)));
                // With the last argument true either keyword is enough, so final and draft
                // together give both commented files.
                Assert.Equal("/home/a/notes.doc,/srv/b/plan.pdf", Paths(labels.Document_Search("", false, true, "final,draft", "", "", true, true)));
            }
        }
    }
}
