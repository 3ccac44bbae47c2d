/*
 * Drives the search form through the ReadfilesTest helpers: folders or mail folders are ticked,
 * criteria are set through named controls, the search handler is clicked, and the listed results
 * are compared. The tests cover keywords in file content and names, the keyword and label AND/OR
 * switches, date and size limits, bookmarks and comments, Outlook mail search, and the refusal,
 * back and clear behaviour. Each click reruns the search with whatever settings earlier steps
 * left, so later assertions in a test depend on the checkboxes and radio buttons set before them.
 * The expected lists hold full paths for files and subjects for mails, which is why some checks
 * reduce the results to file names first.
 */
using System;
using System.Collections;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using MelriNix.Classes;
using Xunit;

namespace Taldalin.Tests.Readfiles
{
    public class SearchTests : ReadfilesTest
    {
        /// <summary>
        /// Alias for the base class's Get, which looks a member up by name. It also reads the
        /// arrPathlist field below.
        /// </summary>
        private T Control<T>(string name)
        {
            return Get<T>(name);
        }

        /// <summary>
        /// Writes a minimal docx: a zip holding only word/document.xml, with the text in one run.
        /// The text is inserted unescaped, so callers pass no XML special characters.
        /// </summary>
        private void MakeDocx(string relative, string text)
        {
            string path = Path.Combine(Files, relative);
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            using (StreamWriter w = new StreamWriter(zip.CreateEntry("word/document.xml").Open()))
            {
                w.Write("<w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:body><w:p><w:r><w:t>" + text + "</w:t></w:r></w:p></w:body></w:document>");
            }
        }

        [Fact]
        public void Keyword_in_content_finds_text_pdf_and_docx_files_in_sub_folders()
        {
            // The keyword is lower case while deep.txt and scan.pdf contain Invoice, so matching
            // ignores case.
            string txt = MakeFile("notes.txt", "the invoice for march");
            MakeFile("other.txt", "nothing here");
            string sub = MakeFile("sub/deep.txt", "Invoice again");
            MakeDocx("letter.docx", "Your invoice is attached");
            MakePdf("scan.pdf", "Invoice number 7", "Paid");
            Open();
            TickFolders(Files);
            Control<TextBox>("txtKeyword").Text = "invoice";
            Control<CheckBox>("chkSearchInContent").Checked = true;
            Click("cmdListFilesInFolder_Click");

            // All four matches are found, including the file in sub and the docx and pdf, whose
            // text has to be read out of their formats.
            Assert.Equal(new[] { "deep.txt", "letter.docx", "notes.txt", "scan.pdf" }, Listed().Select(Path.GetFileName).OrderBy(n => n).ToArray());
            Control<TextBox>("txtKeyword").Text = "7 paid";
            Click("cmdListFilesInFolder_Click");
            // 7 paid matches only scan.pdf, where 7 ends the first text given to MakePdf and Paid
            // is the second, so the phrase is found across that break.
            Assert.Equal(new[] { "scan.pdf" }, Listed().Select(Path.GetFileName).ToArray());
            Control<TextBox>("txtKeyword").Text = "invoice";

            // Only the top folder is searched now, so notes.txt stays and sub/deep.txt drops out.
            Control<CheckBox>("chkIncludeSubFolders").Checked = false;
            Click("cmdListFilesInFolder_Click");
            Assert.DoesNotContain(sub, Listed());
            Assert.Contains(txt, Listed());
        }

        [Fact]
        public void Name_keywords_with_and_or_and_the_file_type_filter()
        {
            MakeFile("tax 2020.txt", "");
            MakeFile("tax 2021.doc", "");
            MakeFile("holiday.jpg", "");
            MakeFile("tax.jpg", "");
            Open();
            TickFolders(Files);
            Control<CheckBox>("chkSearchFileName").Checked = true;
            Control<TextBox>("txtKeyword").Text = "tax,2021";
            Control<RadioButton>("radioKeyAnd").Checked = true;
            // A date criterion that passes is not counted as a keyword hit.
            Control<RadioButton>("radiopastmonth").Checked = true;
            Click("cmdListFilesInFolder_Click");
            // AND needs both tax and 2021 in the name, which leaves only tax 2021.doc.
            Assert.Equal(new[] { "tax 2021.doc" }, Listed().Select(Path.GetFileName).ToArray());

            Control<RadioButton>("radioKeyOr").Checked = true;
            // The image filter, with OR and the past-month date still set, keeps only the jpg
            // files whose names hold a keyword, so holiday.jpg is left out.
            Control<CheckBox>("chkImage").Checked = true;
            Click("cmdListFilesInFolder_Click");
            Assert.Equal(new[] { "tax.jpg" }, Listed().Select(Path.GetFileName).ToArray());
            // A name that holds only a later keyword is found too.
            Control<TextBox>("txtKeyword").Text = "holiday,tax";
            Click("cmdListFilesInFolder_Click");
            Assert.Equal(new[] { "holiday.jpg", "tax.jpg" }, Listed().Select(Path.GetFileName).OrderBy(n => n).ToArray());
        }

        [Fact]
        public void Date_and_size_criteria_and_the_folder_list()
        {
            string old = MakeFile("old.txt", "x");
            File.SetLastWriteTime(old, DateTime.Now.AddYears(-2));
            // 200 times 1024 ASCII characters write 204800 bytes, above the 100 KB limit used
            // below, while old.txt is 1 byte.
            MakeFile("new.txt", new string('x', 200 * 1024));
            Directory.CreateDirectory(Path.Combine(Files, "Reports"));
            Open();
            TickFolders(Files);
            Control<RadioButton>("radiopastmonth").Checked = true;
            Click("cmdListFilesInFolder_Click");
            // old.txt was last written two years ago, so the past-month criterion drops it.
            Assert.Equal(new[] { "new.txt" }, Listed().Select(Path.GetFileName).ToArray());

            Control<RadioButton>("radioAnyDate").Checked = true;
            Control<RadioButton>("radiolessthan100kb").Checked = true;
            Click("cmdListFilesInFolder_Click");
            Assert.Equal(new[] { "old.txt" }, Listed().Select(Path.GetFileName).ToArray());

            Control<RadioButton>("radioAnySize").Checked = true;
            Control<RadioButton>("rdoFolders").Checked = true;
            Click("cmdListFilesInFolder_Click");
            // In folder mode only the Reports directory is listed, not the files.
            Assert.Equal(new[] { "Reports" }, Listed().Select(Path.GetFileName).ToArray());
        }

        [Fact]
        public void Labels_with_and_or_bookmarks_and_comments_select_the_items()
        {
            string a = MakeFile("a.txt", "a");
            string b = MakeFile("b.txt", "b");
            int red, blue;
            using (cls_Label labels = new cls_Label())
            {
                // The search tree's nodes are found using the label ID as their key.
                red = labels.Label_Master_Insert_Tree("Red", 0);
                blue = labels.Label_Master_Insert_Tree("Blue", 0);
                labels.Attach_Personal_Label(new ArrayList { a + "|1", b + "|1" }, new ArrayList { red.ToString() });
                labels.Attach_Personal_Label(new ArrayList { b + "|1" }, new ArrayList { blue.ToString() });
                labels.Attach_Bookmarks(new ArrayList { a + "|1" });
            }
            // Unlike the other file tests, no folder is ticked here, and the label criteria alone
            // are enough for the search to run.
            Open();
            TreeView search = Control<TreeView>("treeViewSeachLabels");
            search.Nodes.Find(red.ToString(), true)[0].Checked = true;
            search.Nodes.Find(blue.ToString(), true)[0].Checked = true;
            Control<RadioButton>("radioAnd").Checked = true;
            Click("cmdListFilesInFolder_Click");
            // AND needs both Red and Blue, which only b has.
            Assert.Equal(new[] { b }, Listed().ToArray());

            Control<RadioButton>("radioOR").Checked = true;
            Click("cmdListFilesInFolder_Click");
            Assert.Equal(new[] { a, b }, Listed().OrderBy(p => p).ToArray());

            search.Nodes.Find(red.ToString(), true)[0].Checked = false;
            search.Nodes.Find(blue.ToString(), true)[0].Checked = false;
            // With both labels unticked, the bookmark criterion alone selects a.
            Control<CheckBox>("chkBookmarkSearch").Checked = true;
            Click("cmdListFilesInFolder_Click");
            Assert.Equal(new[] { a }, Listed().ToArray());

            using (cls_Label labels = new cls_Label())
            {
                // A comment added after the form was opened is found on the next click.
                labels.Attach_Personal_Comments(new ArrayList { b + "|1" }, "pay the invoice soon");
            }
            Control<CheckBox>("chkBookmarkSearch").Checked = false;
            Control<CheckBox>("chkSearchInComments").Checked = true;
            Control<TextBox>("txtKeyword").Text = "invoice";
            Click("cmdListFilesInFolder_Click");
            Assert.Equal(new[] { b }, Listed().ToArray());

            // Labelled folders of the same name in two places are both listed.
            string first = Directory.CreateDirectory(Path.Combine(Files, "x", "Reports")).FullName;
            string second = Directory.CreateDirectory(Path.Combine(Files, "y", "Reports")).FullName;
            using (cls_Label labels = new cls_Label())
            {
                labels.Attach_Personal_Label(new ArrayList { first + "|2", second + "|2" }, new ArrayList { blue.ToString() });
            }
            search.Nodes.Find(blue.ToString(), true)[0].Checked = true;
            Control<CheckBox>("chkSearchInComments").Checked = false;
            Control<TextBox>("txtKeyword").Text = "";
            Click("cmdListFilesInFolder_Click");
            // b still carries Blue, so it is listed together with the two folders.
            Assert.Equal(new[] { b, first, second }, Listed().OrderBy(p => p).ToArray());
        }

        [Fact]
        public void Outlook_mails_of_the_ticked_folders_are_found_by_keyword()
        {
            // A uniquely named top-level folder for each run keeps mails from earlier runs out of
            // the results.
            Outlook.MAPIFolder store = new Outlook.Application().GetNamespace("MAPI").Folders.Add("Personal " + Guid.NewGuid().ToString("N"));
            Outlook.MAPIFolder inbox = store.Folders.Add("Inbox");
            Outlook.MailItem hit = (Outlook.MailItem)inbox.Items.Add(Outlook.OlItemType.olMailItem);
            hit.Subject = "Quarterly figures";
            hit.Body = "see the budget";
            hit.SenderName = "Ann";
            Outlook.MailItem miss = (Outlook.MailItem)inbox.Items.Add(Outlook.OlItemType.olMailItem);
            miss.Subject = "Lunch";
            miss.Body = "at noon";
            Outlook.MailItem old = (Outlook.MailItem)inbox.Items.Add(Outlook.OlItemType.olMailItem);
            old.Subject = "Old budget";
            old.Body = "budget";
            old.ReceivedTime = DateTime.Now.AddYears(-2);
            Outlook.MailItem big = (Outlook.MailItem)inbox.Items.Add(Outlook.OlItemType.olMailItem);
            big.Subject = "Big budget";
            big.Body = "budget " + new string('x', 600 * 1024);
            Outlook.MailItem cpp = (Outlook.MailItem)inbox.Items.Add(Outlook.OlItemType.olMailItem);
            cpp.Subject = "Notes";
            cpp.Body = "learn C++ fast";
            Open();
            Control<CheckBox>("chkOutlook").Checked = true;
            // Pump lets the form fill the mail-folder tree after Outlook is switched on. Its nodes
            // are keyed by folder EntryID.
            Pump();
            Control<TreeView>("trviewMailFolder").Nodes.Find(inbox.EntryID, true)[0].Checked = true;
            Control<TextBox>("txtKeyword").Text = "budget";
            Click("cmdListFilesInFolder_Click");
            // budget matches the subjects of two mails and the body of Quarterly figures, while
            // Lunch and Notes have no match.
            Assert.Equal(new[] { "Big budget", "Old budget", "Quarterly figures" }, Listed().OrderBy(n => n).ToArray());

            Control<RadioButton>("radiolastweek").Checked = true;
            Click("cmdListFilesInFolder_Click");
            // Old budget was received two years ago and drops out under the last-week criterion.
            Assert.Equal(new[] { "Big budget", "Quarterly figures" }, Listed().OrderBy(n => n).ToArray());

            Control<RadioButton>("radioAnyDate").Checked = true;
            Control<RadioButton>("radiomorethan1mb").Checked = true;
            Click("cmdListFilesInFolder_Click");
            // Only Big budget, the mail with the padded body, passes the more-than-1-MB criterion.
            Assert.Equal(new[] { "Big budget" }, Listed().ToArray());

            Control<RadioButton>("radioAnySize").Checked = true;
            Control<TextBox>("txtKeyword").Text = "c++";
            Click("cmdListFilesInFolder_Click");
            // The plus signs are matched as plain characters: Lunch contains a c yet is not
            // listed, while C++ in Notes matches regardless of case.
            Assert.Equal(new[] { "Notes" }, Listed().ToArray());

            // A commented mail of the ticked folder is listed once, beside the commented file.
            string plan = MakeFile("plan.txt", "plan");
            using (cls_Label labels = new cls_Label())
            {
                // The mail is addressed as EntryID|3|folder EntryID|StoreID, next to the plain
                // file item plan.txt|1.
                labels.Attach_Personal_Comments(new ArrayList { plan + "|1", hit.EntryID + "|3|" + inbox.EntryID + "|" + inbox.StoreID }, "budget check");
            }
            Control<TextBox>("txtKeyword").Text = "budget";
            Control<CheckBox>("chkSearchInComments").Checked = true;
            Click("cmdListFilesInFolder_Click");
            Assert.Equal(new[] { plan, "Big budget", "Old budget", "Quarterly figures" }, Listed().OrderBy(n => n).ToArray());
        }

        [Fact]
        public void No_folder_is_refused_then_clear_resets_and_back_replays_the_earlier_list()
        {
            MakeFile("one.csv", "");
            MakeFile("two.doc", "");
            Open();
            // With no ticked folder the search is refused with a message and nothing is listed.
            Click("cmdListFilesInFolder_Click");
            Assert.Contains(Messages, m => m.Contains("please select a folder"));
            Assert.Empty(Listed());

            TickFolders(Files);
            Control<CheckBox>("chkDocuments").Checked = true;
            Control<CheckBox>("chkOthers").Checked = true;
            Control<TextBox>("txtOthers").Text = "csv";
            // Documents plus the extra csv extension select both files.
            Click("cmdListFilesInFolder_Click");
            Assert.Equal(2, Listed().Count);
            Control<CheckBox>("chkOthers").Checked = false;
            Click("cmdListFilesInFolder_Click");
            Assert.Equal(new[] { "two.doc" }, Listed().Select(Path.GetFileName).ToArray());

            // The Back handler is called directly, with its button as sender, and replays the
            // two-item list from before.
            Call("toolStripSplitButton_Back_ButtonClick", Control<ToolStripSplitButton>("toolStripSplitButton_Back"), EventArgs.Empty);
            Assert.Equal(2, Listed().Count);

            // Clear empties the stored path list and resets both the file-type checkbox and the
            // extra-extension box.
            Click("btnClear_Click");
            Assert.Empty(Control<System.Collections.ArrayList>("arrPathlist"));
            Assert.False(Control<CheckBox>("chkDocuments").Checked);
            Assert.Equal("", Control<TextBox>("txtOthers").Text);
        }
    }
}
