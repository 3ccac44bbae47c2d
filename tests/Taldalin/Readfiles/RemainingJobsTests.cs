/*
 * Covers the remaining commands of readfiles_2 using the same steps as the other result-list
 * tests. Files are made under Files, listed through the folder tree and selected by name. Each
 * handler is run by name, then its effect is checked in the window's controls, the clipboard, the
 * file system or the database. Recent-item lists are seeded before Open, through cls_Label
 * bookmarks and the shell's recent list.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelriNix.Classes;
using Xunit;

namespace Taldalin.Tests.Readfiles
{
    public class RemainingJobsTests : ReadfilesTest
    {
        /// <summary>
        /// Five sentences, three on labels and files and two unrelated. Split on ". " it yields
        /// five pieces; the PDF test ends each with exactly one period, so the last stays "Lunch
        /// was late.". The summary test expects an on-topic sentence kept and the weather one left
        /// out; the speech test expects this string spoken unchanged.
        /// </summary>
        private const string Text = "Taldalin keeps labels for files. Labels make files easy to find. "
            + "The weather was fine today. Files with labels can be searched by label. Lunch was late.";

        private void ListFolder()
        {
            // Ticks Files in the folder tree, then lists it, filling arrlist for Listed and
            // Select.
            TickFolders(Files);
            Click("cmdListFilesInFolder_Click");
        }

        [Fact]
        public void Recently_tagged_and_windows_recent_files_are_listed_and_back_replays_them()
        {
            string a = MakeFile("a.txt", "a");
            string b = MakeFile("b.txt", "b");
            using (cls_Label labels = new cls_Label())
            {
                // A bookmark on a makes it a recently tagged item, which the first button lists.
                labels.Attach_Bookmarks(new ArrayList { a + "|1" });
            }
            // b is added to the shell's recent list, which the currently-open-documents button
            // reads.
            new LogicNP.ShellObjects.ShellUtils().AddToRecentList(b);
            Open();
            Click("buttonlatestlabel_Click");
            Assert.Equal(new[] { a }, Listed().ToArray());
            Click("btncurrentlyopendoc_Click");
            Assert.Equal(new[] { b }, Listed().ToArray());
            // Back replays the previous listing and restores its title.
            Click("toolStripSplitButton_Back_new_Click");
            Assert.Equal(new[] { a }, Listed().ToArray());
            Assert.Equal("Recently tagged items", Get<ToolStripLabel>("toolStriplblTitle").Text);
        }

        [Fact]
        public void AI_summary_is_stored_shown_and_listed_under_document_summaries()
        {
            // A PDF with a sentence on each line: its lines are read as separate sentences.
            string doc = MakePdf("doc.pdf", Text.Split(new[] { ". " }, StringSplitOptions.None).Select(line => line.TrimEnd('.') + ".").ToArray());
            Open();
            ListFolder();
            Select("doc.pdf");
            // The summary appears in the details box, keeping an on-topic sentence and dropping
            // the weather one.
            Click("btnAISummary_Click");
            string summary = Get<RichTextBox>("rtb_FileDetails").Text;
            Assert.Contains("Labels make files easy to find.", summary);
            Assert.DoesNotContain("weather", summary);
            using (cls_Manage_files db = new cls_Manage_files())
            {
                // The summary is also stored, once, under the document's path.
                Assert.Equal(1, db.GetDataSet("SELECT * FROM LocalDoc_Files_AI_Summary WHERE Path=@p", "@p", doc).Tables[0].Rows.Count);
            }
            Click("btnDocument_summaries_Latest_Click");
            Assert.Equal(new[] { doc }, Listed().ToArray());
        }

        [Fact]
        public void Text_to_speech_starts_and_a_second_click_stops_it()
        {
            MakeFile("doc.txt", Text);
            Open();
            ListFolder();
            Select("doc.txt");
            // The first click starts reading the selected file aloud; the state is checked right
            // after Pump returns.
            Click("btnListen_Click");
            System.Speech.Synthesis.SpeechSynthesizer speech = Get<System.Speech.Synthesis.SpeechSynthesizer>("objSpeech");
            Assert.Equal(System.Speech.Synthesis.SynthesizerState.Speaking, speech.State);
            Assert.Equal(Text, speech.Text);
            // A second click on the same button stops the reading and returns the synthesizer to
            // Ready.
            Click("btnListen_Click");
            Assert.Equal(System.Speech.Synthesis.SynthesizerState.Ready, speech.State);
        }

        [Fact]
        public void Send_and_zip_and_email_show_a_new_mail_with_the_files()
        {
            MakeFile("a.txt", "a");
            MakeFile("b.txt", "b");
            Open();
            ListFolder();
            Select("a.txt", "b.txt");
            Click("btnSend_Click");
            // The newest open mail window is taken to be the one the command created; attachment
            // names are sorted before comparing.
            Outlook.MailItem mail = Outlook.Application.Inspectors.Last();
            Assert.Equal(new[] { "a.txt", "b.txt" }, Enumerable.Range(1, mail.Attachments.Count).Select(mail.Attachments.Item).OrderBy(n => n).ToArray());
            // Zip and email attaches a single .zip archive holding the selected files.
            Click("btnZipandEmail_Click");
            mail = Outlook.Application.Inspectors.Last();
            Assert.Equal(1, mail.Attachments.Count);
            Assert.EndsWith(".zip", mail.Attachments.Item(1));
        }

        [Fact]
        public void Zip_then_unzip_the_selected_items_beside_them()
        {
            MakeFile("a.txt", "hello");
            Open();
            ListFolder();
            Select("a.txt");
            // The same command zips a plain file into a.zip beside it and unzips an archive.
            Click("zIPUnzipToolStripMenuItem_Click");
            Assert.True(File.Exists(Path.Combine(Files, "a.zip")));
            // The folder is listed again, so the new archive appears and can be selected.
            ListFolder();
            Select("a.zip");
            Click("zIPUnzipToolStripMenuItem_Click");
            // Unzipping a.zip writes into a folder named after the archive, a, next to it.
            Assert.Equal("hello", File.ReadAllText(Path.Combine(Files, "a", "a.txt")));
            Assert.Equal("MessageBoxForm: Unzipped to " + Path.Combine(Files, "a"), Messages.Last());
        }

        [Fact]
        public void Details_and_preview_of_the_selected_file_and_a_drop_on_bookmarks()
        {
            string a = MakeFile("a.txt", "preview me");
            using (cls_Label labels = new cls_Label())
            {
                int id = labels.Label_Master_Insert_Tree("Work", 0);
                labels.Attach_Personal_Label(new ArrayList { a + "|1" }, new ArrayList { id.ToString() });
            }
            Open();
            ListFolder();
            Select("a.txt");
            // Details include the file's name and the labels attached to it; the preview shows the
            // file's text.
            Click("BtnViewDetails_Click");
            string details = Get<RichTextBox>("rtb_FileDetails").Text;
            Assert.Contains("Name: a.txt", details);
            Assert.Contains("Labels: Work", details);
            Jam.Shell.ShellFilePreview preview = Get<Jam.Shell.ShellFilePreview>("shellFilePreview1");
            Assert.Equal(a, preview.Path);
            Assert.Equal("preview me", preview.Controls[0].Text);

            // The drop target is the bookmarks button itself, so the coordinates are left at zero.
            Call("btnBookmarks_DragDrop", Form, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { a }), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
            Assert.Equal("Bookmark(1)", Get<Button>("btnBookmarks").Text);
        }
    
        [Fact]
        public void Copy_and_cut_put_the_selected_files_on_the_clipboard()
        {
            string a = MakeFile("a.txt", "a");
            Open();
            ListFolder();
            Select("a.txt");
            Click("copyToolStripMenuItem_Click");
            // Copy places the selected path on the clipboard in FileDrop format.
            Assert.Equal(new[] { a }, (string[])Clipboard.GetDataObject().GetData(DataFormats.FileDrop));
            Click("cutToolStripMenuItem_Click");
            // Cut also stores a Preferred DropEffect stream whose first four bytes hold the Move
            // value, 2.
            MemoryStream effect = (MemoryStream)Clipboard.GetDataObject().GetData("Preferred DropEffect");
            Assert.Equal((int)DragDropEffects.Move, BitConverter.ToInt32(effect.ToArray(), 0));
        }
    }
}
