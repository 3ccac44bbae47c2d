/*
 * Checks that CreateAttachAdvancedLabels turns a folder tree into labels, one per folder, with the
 * chosen files attached, placed under a given parent or at the top. A pattern with a rule number
 * picks the files, and a list of folders is skipped. Running the same job twice is expected to
 * leave the tree unchanged. Tree reads every label with its parent's name and its attached file
 * names into sorted text for comparison.
 */
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using MelriNix.Classes.dbLayer;
using Xunit;

namespace Taldalin.Tests.LibraryJobs
{
    public class AutoLabelTests : LibraryJobTest
    {
        private static BackgroundWorker Worker()
        {
            return new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
        }

        /// <summary>"label under parent: attached file names", one line per label, sorted.</summary>
        private static string Tree()
        {
            ArrayList lines = new ArrayList();
            // The left join keeps top labels, whose parent matches no row, and ifnull shows them
            // as under "-".
            foreach (DataRow label in Rows("Select LM.Label_ID, LM.Label_Name, ifnull(P.Label_Name, '-') as Parent from Label_Master LM left join Label_Master P on P.Label_ID=LM.P_Label_ID").Rows)
            {
                ArrayList files = new ArrayList();
                foreach (DataRow file in Rows("Select Path from Label_Documents where Label_ID=@ID", "@ID", label["Label_ID"]).Rows)
                {
                    files.Add(Path.GetFileName(file["Path"].ToString()));
                }
                // Both the files and the lines are sorted, so the text does not depend on row or
                // directory order.
                files.Sort();
                lines.Add(label["Label_Name"] + " under " + label["Parent"] + ": " + string.Join(" ", (string[])files.ToArray(typeof(string))));
            }
            lines.Sort();
            return string.Join("\n", (string[])lines.ToArray(typeof(string)));
        }

        [Fact]
        public void A_folder_tree_becomes_a_label_tree_with_the_chosen_files_attached()
        {
            string root = MakeFolder("Projects", "a.txt", "b.png", "Alpha/c.txt", "Alpha/d.png", "Skip/e.txt");
            using (Label_dbl labels = new Label_dbl())
            {
                int parent = labels.Label_Master_Insert("Auto", 0);
                // Rule 1 with *.txt keeps text files. Skip is excluded, so neither e.txt nor a
                // Skip label appears. The expected text also lists Alpha's c.txt on Projects.
                labels.CreateAttachAdvancedLabels(new ArrayList { root }, parent, "*.txt", 1, new ArrayList { Path.Combine(root, "Skip") }, Worker());
                string tree = "Alpha under Projects: c.txt\nAuto under -: \nProjects under Auto: a.txt c.txt";
                Assert.Equal(tree, Tree());
                // A second identical run must add no duplicate labels or attachments.
                labels.CreateAttachAdvancedLabels(new ArrayList { root }, parent, "*.txt", 1, new ArrayList { Path.Combine(root, "Skip") }, Worker());
                Assert.Equal(tree, Tree());
            }
        }

        [Fact]
        public void The_exclude_rule_leaves_out_its_extensions_and_rule_0_takes_every_file()
        {
            string root = MakeFolder("Projects", "a.txt", "b.png", "Alpha/c.TXT", "Alpha/d.png");
            using (Label_dbl labels = new Label_dbl())
            {
                // Rule 2 leaves out *.png files, and parent 0 makes Projects a top label.
                labels.CreateAttachAdvancedLabels(new ArrayList { root }, 0, "*.png", 2, new ArrayList(), Worker());
                Assert.Equal("Alpha under Projects: c.TXT\nProjects under -: a.txt c.TXT", Tree());
                // Rule 0 with an empty pattern takes every file, so the png files join the
                // existing labels. The nonexistent Gone folder is expected to produce no label.
                labels.CreateAttachAdvancedLabels(new ArrayList { root, Path.Combine(TempFolder, "Gone") }, 0, "", 0, new ArrayList(), Worker());
                Assert.Equal("Alpha under Projects: c.TXT d.png\nProjects under -: a.txt b.png c.TXT d.png", Tree());
            }
        }
    }
}
