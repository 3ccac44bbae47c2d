using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelriNix.Classes;
using MelriNix.Classes.dbLayer;
using Xunit;

namespace Taldalin.Tests.MelmeLin
{
    public class AddinModuleTests : TempDatabaseTest
    {
        /// <summary>
        /// Writes the file name as its content so the path exists on disk, then returns the full
        /// path under TempFolder.
        /// </summary>
        private string NewFile(string name)
        {
            string path = Path.Combine(TempFolder, name);
            File.WriteAllText(path, name);
            return path;
        }

        /// <summary>Outlook showing a folder with mails; "explorer" selects them, otherwise the first one is opened.</summary>
        private static Outlook.Application Outlook_with(string place, Outlook.MAPIFolder folder, params Outlook.MailItem[] mails)
        {
            // "explorer" selects every mail in the given order, "inspector" opens only mails[0],
            // so it needs at least one mail. Any other word, such as "none", leaves just the
            // folder shown, with no selection and no open mail.
            Outlook.Application outlook = new Outlook.Application();
            Outlook.Explorer explorer = outlook.ShowFolder(folder);
            foreach (Outlook.MailItem mail in mails)
            {
                if (place == "explorer")
                {
                    explorer.AddToSelection(mail);
                }
            }
            if (place == "inspector")
            {
                outlook.OpenItem(mails[0]);
            }
            return outlook;
        }

        /// <summary>
        /// The expected item string for a mail, for example EntryID E in folder F of store S gives
        /// "E|3|F|S". The database checks rebuild the same shape from Path, Doc_Type_ID,
        /// OutlookFolderEntryID and OutlookFolderStoreID.
        /// </summary>
        private static string Item(Outlook.MailItem mail, Outlook.MAPIFolder folder)
        {
            return mail.EntryID + "|3|" + folder.EntryID + "|" + folder.StoreID;
        }

        /// <summary>Ticks the first label of the dialog's tree and presses Attach, as the user does.</summary>
        private static void Attach_Ticked_Label(lable_add dialog)
        {
            ((TreeView)dialog.Controls.Find("treeView1", true)[0]).Nodes[0].Checked = true;
            ((Button)dialog.Controls.Find("btnAttach", true)[0]).PerformClick();
        }

        [Fact]
        public void Label_opens_lable_add_with_the_saved_file_the_open_mail_or_the_selected_mails()
        {
            string report = NewFile("report.docx");
            Outlook.MAPIFolder inbox = new Outlook.MAPIFolder("Inbox");
            Outlook.MailItem invoice = new Outlook.MailItem("Invoice", "due");
            Outlook.MailItem offer = new Outlook.MailItem("Offer", "new");
            using (cls_Label labels = new cls_Label())
            {
                // A label must exist before the dialog opens, so that Attach_Ticked_Label has a
                // first tree node to tick.
                labels.Label_Master_Insert("Work", 0);
            }

            Word.Application word = new Word.Application();
            word.Open(report);
            using (AddinHost host = new AddinHost(word))
            {
                host.Click("adxCommandBarButton1");
                // A saved Word document arrives as its path with type 1 and empty folder and store
                // fields.
                Assert.Equal(new[] { report + "|1||" }, host.OpenForm<lable_add>().arrAttachmentFiles.Cast<string>());
                Attach_Ticked_Label(host.OpenForm<lable_add>());
            }
            // In Outlook the ribbon's Label goes to the open mail's handler.
            using (AddinHost host = new AddinHost(Outlook_with("inspector", inbox, invoice)))
            {
                host.Click("adxRibbonButton1");
                // This run only checks what the dialog received and attaches nothing, so it adds
                // no database row.
                Assert.Equal(new[] { Item(invoice, inbox) }, host.OpenForm<lable_add>().arrAttachmentFiles.Cast<string>());
            }
            using (AddinHost host = new AddinHost(Outlook_with("explorer", inbox, invoice, offer)))
            {
                host.Click("adxCommandBarButton7");
                // Both selected mails reach the dialog in selection order.
                Assert.Equal(new[] { Item(invoice, inbox), Item(offer, inbox) }, host.OpenForm<lable_add>().arrAttachmentFiles.Cast<string>());
                Attach_Ticked_Label(host.OpenForm<lable_add>());
                // Attaching from the dialog shows no message box.
                Assert.Empty(host.Messages);
            }
            // Three rows in ID order: the report from Word, then invoice and offer from the
            // explorer run. The invoice appears once because the inspector run never pressed
            // Attach.
            DataTable rows = AddinHost.Rows("SELECT Path, Doc_Type_ID, OutlookFolderEntryID, OutlookFolderStoreID FROM Label_Documents ORDER BY ID");
            Assert.Equal(new[] { report + "|1||", Item(invoice, inbox), Item(offer, inbox) },
                rows.Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1] + "|" + r[2] + "|" + r[3]));
        }

        [Fact]
        public void Bookmark_stores_the_saved_file_the_open_mail_or_the_selected_mails()
        {
            string budget = NewFile("budget.xlsx");
            Outlook.MAPIFolder inbox = new Outlook.MAPIFolder("Inbox");
            Outlook.MailItem invoice = new Outlook.MailItem("Invoice", "due");
            Outlook.MailItem offer = new Outlook.MailItem("Offer", "new");

            Excel.Application excel = new Excel.Application();
            excel.Open(budget);
            using (AddinHost host = new AddinHost(excel))
            {
                host.Click("adxCommandBarButton2");
                // Bookmarking opens no dialog; the click stores the item at once and reports it in
                // one box.
                Assert.Equal(new[] { "Successfully bookmarked" }, host.Messages);
            }
            using (AddinHost host = new AddinHost(Outlook_with("inspector", inbox, invoice)))
            {
                host.Click("adxCommandBarButton5");
                Assert.Equal(new[] { "Successfully bookmarked" }, host.Messages);
            }
            using (AddinHost host = new AddinHost(Outlook_with("explorer", inbox, offer)))
            {
                host.Click("adxCommandBarButton8");
                Assert.Equal(new[] { "Successfully bookmarked" }, host.Messages);
            }

            // One row per click: the Excel file, the open mail and the single selected mail.
            DataTable rows = AddinHost.Rows("SELECT Path, Doc_Type_ID, OutlookFolderEntryID, OutlookFolderStoreID FROM Bookmarks_doc ORDER BY ID");
            Assert.Equal(new[] { budget + "|1||", Item(invoice, inbox), Item(offer, inbox) },
                rows.Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1] + "|" + r[2] + "|" + r[3]));
        }

        [Fact]
        public void Bookmark_refuses_a_file_on_the_network_with_only_the_refusal()
        {
            PowerPoint.Application powerPoint = new PowerPoint.Application();
            // A UNC path, which the add-in treats as a network location; the file is never
            // created.
            powerPoint.Open(@"\\fileserver\share\deck.pptx");
            using (AddinHost host = new AddinHost(powerPoint))
            {
                host.Click("adxRibbonButton2");
                // Only the refusal is shown, with no success message after it.
                Assert.Equal(new[] { Functions.Msg_NetworkNotAllowd }, host.Messages);
            }
            // The refusal leaves the bookmark table empty.
            Assert.Equal(0, AddinHost.Rows("SELECT * FROM Bookmarks_doc").Rows.Count);
        }

        [Fact]
        public void Comments_open_Document_Comments_for_the_saved_file_the_open_mail_or_the_selected_mails()
        {
            string contacts = NewFile("contacts.accdb");
            Outlook.MAPIFolder inbox = new Outlook.MAPIFolder("Inbox");
            Outlook.MailItem invoice = new Outlook.MailItem("Invoice", "due");
            Outlook.MailItem offer = new Outlook.MailItem("Offer", "new");

            Access.Application access = new Access.Application();
            access.OpenCurrentDatabase(contacts);
            using (AddinHost host = new AddinHost(access))
            {
                host.Click("adxCommandBarButton3");
                // For a file, the dialog is handed the saved database file itself.
                Assert.Equal(contacts, host.OpenForm<Document_Comments>().file_doc.FullName);
            }
            using (AddinHost host = new AddinHost(Outlook_with("inspector", inbox, invoice)))
            {
                host.Click("adxCommandBarButton6");
                // A single open mail is passed as eight strings in this order: entry ID, subject,
                // size, folder name, received time, last modification time, folder entry ID and
                // store ID.
                Assert.Equal(new[] { invoice.EntryID, "Invoice", invoice.Size.ToString(), "Inbox", invoice.ReceivedTime.ToString(), invoice.LastModificationTime.ToString(), inbox.EntryID, inbox.StoreID },
                    host.OpenForm<Document_Comments>().arrEmail.Cast<string>());
            }
            using (AddinHost host = new AddinHost(Outlook_with("explorer", inbox, offer)))
            {
                host.Click("adxCommandBarButton9");
                // One selected mail in the explorer takes the same single-mail route as an open
                // one.
                Assert.Equal(offer.EntryID, host.OpenForm<Document_Comments>().arrEmail[0]);
            }
            using (AddinHost host = new AddinHost(Outlook_with("explorer", inbox, invoice, offer)))
            {
                host.Click("adxCommandBarButton9");
                Document_Comments dialog = host.OpenForm<Document_Comments>();
                // Two or more selected mails go instead into the item list, in the same string
                // form as Item.
                Assert.Equal(new[] { Item(invoice, inbox), Item(offer, inbox) }, dialog.arlistFiles_Folder_Email.Cast<string>());
                dialog.Controls.Find("txtComments", true)[0].Text = "Paid on Monday";
                ((Button)dialog.Controls.Find("btnSave", true)[0]).PerformClick();
            }
            // Saving writes one row per mail with the same text, and Path holds the mail's entry
            // ID.
            DataTable rows = AddinHost.Rows("SELECT Path, Comments, OutlookFolderEntryID FROM Doc_Comments ORDER BY ID");
            Assert.Equal(new[] { invoice.EntryID + "|Paid on Monday|" + inbox.EntryID, offer.EntryID + "|Paid on Monday|" + inbox.EntryID },
                rows.Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1] + "|" + r[2]));
        }

        [Fact]
        public void The_buttons_tell_when_there_is_no_file_an_unsaved_file_or_no_mail()
        {
            using (AddinHost host = new AddinHost(new Word.Application()))
            {
                // A Word host with nothing open has no active document, so the first message
                // differs from the unsaved case.
                host.Click("adxCommandBarButton1");
                Assert.Equal(new[] { "There is no active file" }, host.Messages);
            }
            Word.Application word = new Word.Application();
            // A bare name without a folder counts as an unsaved document.
            word.Open("Document1");
            using (AddinHost host = new AddinHost(word))
            {
                host.Click("adxCommandBarButton1");
                host.Click("adxCommandBarButton2");
                host.Click("adxCommandBarButton3");
                // Each button gives its own wording, and the messages come back in click order.
                Assert.Equal(new[] { "Please save your document then attach label", "Please save your file then attach bookmark", "Please save your file then write comments" }, host.Messages);
            }
            using (AddinHost host = new AddinHost(Outlook_with("none", new Outlook.MAPIFolder("Inbox"), new Outlook.MailItem("Invoice", ""))))
            {
                // The folder is shown but no mail is selected or open, so the label button asks
                // for a selection.
                host.Click("adxCommandBarButton7");
                // This button is refused in Outlook whatever the selection.
                host.Click("adxCommandBarButton4");
                Assert.Equal(new[] { "Please select at least one email", "Not allowed here" }, host.Messages);
            }
            // None of the refused clicks stored a bookmark.
            Assert.Equal(0, AddinHost.Rows("SELECT * FROM Bookmarks_doc").Rows.Count);
        }
    }
}
