/*
 * Runs the start-up checks against a new, empty database from TempDatabaseTest. The licence tests
 * plant or omit an encrypted record and read the decision and remaining days from cls_Validation.
 * The command-line test checks the shared Global_val state, resetting it before and after. The
 * dialog test drives private click handlers through FormDriver, compares the messages it shows in
 * order, and checks that nothing was stored.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using MelriNix.Classes;
using MelriNix.Classes.dbLayer;
using MelriNix.ContextMenu1;
using Taldalin.Product_validation.Classes;
using Taldalin.StartDialog;
using Xunit;

namespace Taldalin.Tests.Taldalin
{
    /// <summary>
    /// The start: the command line, the licence decision and the activation dialog's refusals.
    /// </summary>
    public class StartTests : TempDatabaseTest
    {
        /// <summary>
        /// Counts the rows in the first table returned by Document_bookmarks_prd_Getdate, so tests
        /// can see whether a licence record was written.
        /// </summary>
        private static int Stored_Records()
        {
            using (Validation_dbl db = new Validation_dbl())
            {
                return db.Document_bookmarks_prd_Getdate().Tables[0].Rows.Count;
            }
        }

        [Fact]
        public void Without_a_licence_record_the_start_asks_for_activation()
        {
            cls_Validation validation = new cls_Validation();
            Assert.True(Program.IsLicence_Required(validation));
            // With no record, the test expects 100 days to remain.
            Assert.Equal(100, validation.GetNoOfDaysToExpire());
        }

        [Fact]
        public void An_expired_trial_asks_for_activation_and_keeps_its_record()
        {
            // A date 30 days before today, so the remaining days should come out as the trial
            // period minus 30.
            string day = DateTime.Now.Date.AddDays(-30).ToShortDateString();
            using (Validation_dbl db = new Validation_dbl())
            {
                // The pipe-separated record starts with that date and is encrypted before it is
                // stored. The using block disposes the connection before cls_Validation reads the
                // record.
                db.Document_bookmarks_prd_Insert_Update(db.encryptQueryString(day + "|T|ann@example.org|ABCD|3||"));
            }
            cls_Validation validation = new cls_Validation();
            Assert.True(Program.IsLicence_Required(validation));
            Assert.Equal(Product_config.intTrailPreriod - 30, validation.GetNoOfDaysToExpire());
            // Exactly one row shows that the check neither deleted nor duplicated the planted
            // record.
            Assert.Equal(1, Stored_Records());
        }

        [Fact]
        public void The_command_line_verb_and_its_paths_are_stored()
        {
            string file = Path.Combine(TempFolder, "a.txt");
            File.WriteAllText(file, "x");
            // lstSelectedPaths is static and shared between tests, so it is cleared here and again
            // in finally.
            Global_val.lstSelectedPaths.Clear();
            try
            {
                Program.Read_CommandLine(new[] { "Label", file, TempFolder });
                Assert.Equal("Label", Global_val.Command);
                // Paths keep their argument order; the file gets the suffix "|1" and the folder
                // "|2".
                Assert.Equal(new ArrayList { file + "|1", TempFolder + "|2" }, Global_val.arrSelectedFilesAndFolders("Label"));
                // A second call with an unrecognised verb must leave the stored verb and both
                // paths unchanged.
                Program.Read_CommandLine(new[] { "--other", file });
                Assert.Equal("Label", Global_val.Command);
                Assert.Equal(2, Global_val.lstSelectedPaths.Count);
            }
            finally
            {
                Global_val.Command = "";
                Global_val.lstSelectedPaths.Clear();
            }
        }

        [Fact]
        public void The_activation_dialog_refuses_empty_fields_and_stores_nothing_without_a_reply()
        {
            // FormDriver collects the text of each message shown, in order, in Messages.
            using (FormDriver driver = new FormDriver())
            using (frm_Activation dialog = new frm_Activation())
            {
                FormDriver.Call(dialog, "btnActivate_Click", dialog, EventArgs.Empty);
                FormDriver.Field<TextBox>(dialog, "txtEmail").Text = "ann@example.org";
                FormDriver.Call(dialog, "btnActivate_Click", dialog, EventArgs.Empty);
                FormDriver.Call(dialog, "btnFree_Trial_Click", dialog, EventArgs.Empty);
                // Empty e-mail is reported first, then the missing registration code, and the
                // free-trial button asks for a first name.
                Assert.Equal(new[] { "Please enter your e-mail ID.", "Please enter your registration code.", "Please enter your first name." }, driver.Messages.ToArray());

                FormDriver.Field<TextBox>(dialog, "txtRegistrationCode").Text = "ABCD-1234";
                FormDriver.Call(dialog, "btnActivate_Click", dialog, EventArgs.Empty);
                // With every field filled the activation attempt still fails, adding a fourth
                // message; the dialog stays open and stores no record.
                Assert.StartsWith("Activation failed: ", driver.Messages[3]);
                Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
                Assert.Equal(0, Stored_Records());
            }
        }
    }
}
