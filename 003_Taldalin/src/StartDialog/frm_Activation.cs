/*
 * Gets a licence record from the licence service before the program may start. Each button checks
 * its fields and calls cls_Validation. The reply string goes to Save_Reply, which parses it. Only
 * a "Valid" status stores the record and closes with OK; other statuses and call errors are shown
 * in lblStatus and a message box, and the dialog stays open. Main runs the licence check again
 * after the dialog closes, so closing without a stored valid record ends the program.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Taldalin.Product_validation.Classes;
using Taldalin.Product_validation.Classes.Entity;

namespace Taldalin.StartDialog
{
    /// <summary>
    /// The activation dialog that the start shows while the licence check asks for one: activate
    /// with e-mail and registration code, register free or start the free trial with first name,
    /// e-mail and country, or buy. A record is stored only from a "Valid" reply of the licence
    /// service; then the dialog closes with OK. Errors of the call are shown as they come back.
    /// </summary>
    public class frm_Activation : Form
    {
        private GroupBox grpActivate;
        private Label lblEmail;
        private TextBox txtEmail;
        private Label lblRegistrationCode;
        private TextBox txtRegistrationCode;
        private Button btnActivate;
        private GroupBox grpFree;
        private Label lblFirstName;
        private TextBox txtFirstName;
        private Label lblEmail_Free;
        private TextBox txtEmail_Free;
        private Label lblCountry;
        private ComboBox cmbCountry;
        private Button btnFree;
        private Button btnFree_Trial;
        private Button btnBuy;
        private Button btnClose;
        /// <summary>
        /// Keeps the last message visible after its message box is dismissed.
        /// </summary>
        private Label lblStatus;

        public frm_Activation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Countries come from the licence service; when it can't be reached the reason is shown
        /// and the list stays empty.
        /// </summary>
        private void frm_Activation_Shown(object sender, EventArgs e)
        {
            try
            {
                // Shown fires after the dialog first appears, so the wait cursor is visible while
                // the countries load.
                Cursor = Cursors.WaitCursor;
                new cls_Validation().Display_Country_In_Drowpdown(cmbCountry);
            }
            catch (Exception ex)
            {
                lblStatus.Text = "Countries could not be read: " + Get_Message(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            try
            {
                // Only emptiness is tested on trimmed text; the untrimmed text is what gets sent.
                if (txtEmail.Text.Trim() == "")
                {
                    MessageBox.Show("Please enter your e-mail ID.", "Activate", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtEmail.Focus();
                    return;
                }
                if (txtRegistrationCode.Text.Trim() == "")
                {
                    MessageBox.Show("Please enter your registration code.", "Activate", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtRegistrationCode.Focus();
                    return;
                }
                Cursor = Cursors.WaitCursor;
                // Blocks until the reply comes; Save_Reply decides what happens next.
                Save_Reply(new cls_Validation().Get_Online_Status_WSDL(txtEmail.Text, txtRegistrationCode.Text));
            }
            catch (Exception ex)
            {
                Show_Error(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnFree_Click(object sender, EventArgs e)
        {
            Register_Free(false);
        }

        private void btnFree_Trial_Click(object sender, EventArgs e)
        {
            Register_Free(true);
        }

        /// <summary>
        /// Free registration or the free trial: first name, e-mail and a country are needed
        /// before the call.
        /// </summary>
        private void Register_Free(bool IsTrial)
        {
            try
            {
                // Stays 0 when nothing is selected or the value is not an integer, and 0 counts as
                // no country.
                int intCountry_ID = 0;
                if (cmbCountry.SelectedValue != null)
                {
                    int.TryParse(cmbCountry.SelectedValue.ToString(), out intCountry_ID);
                }
                // The country is parsed first but checked last, so messages follow the on-screen
                // order: name, e-mail, country.
                if (txtFirstName.Text.Trim() == "")
                {
                    MessageBox.Show("Please enter your first name.", "Register", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtFirstName.Focus();
                    return;
                }
                if (txtEmail_Free.Text.Trim() == "")
                {
                    MessageBox.Show("Please enter your e-mail ID.", "Register", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtEmail_Free.Focus();
                    return;
                }
                if (intCountry_ID == 0)
                {
                    MessageBox.Show("Please select your country.", "Register", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cmbCountry.Focus();
                    return;
                }
                Cursor = Cursors.WaitCursor;
                cls_Validation objValidation = new cls_Validation();
                // Both calls take the same three values; only the service call differs.
                if (IsTrial)
                {
                    Save_Reply(objValidation.Get_Online_Status_WSDL_Free_Trial(txtFirstName.Text, txtEmail_Free.Text, intCountry_ID));
                }
                else
                {
                    Save_Reply(objValidation.Get_Online_Status_WSDL_Free(txtFirstName.Text, txtEmail_Free.Text, intCountry_ID));
                }
            }
            catch (Exception ex)
            {
                Show_Error(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Stores the record the service sent when it says "Valid" and closes with OK; any other
        /// status is shown and nothing is stored.
        /// </summary>
        private void Save_Reply(string strReply)
        {
            LicenceDetails_From_Server objReply = new LicenceDetails_From_Server(strReply);
            // An exact, case-sensitive comparison; any other text, empty included, falls to the
            // later branches.
            if (objReply.Licence_Status == "Valid")
            {
                using (cls_Validation objValidation = new cls_Validation())
                {
                    // Stores the record's validated date, which the start's second licence check
                    // reads.
                    objValidation.Document_bookmarks_prd_Insert_Update(objReply.strValidated_date_for_StoringInto_Database);
                }
                MessageBox.Show("Taldalin is activated.", "Activate", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // OK is set before Close, so a caller reading DialogResult sees success.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else if (objReply.Licence_Status == "NoMoreLicence")
            {
                Show_Message("No licence is left for this registration code.");
            }
            else if (objReply.Licence_Status == "LicenceExpire" || objReply.Licence_Status == "LicenceExpire_Annual")
            {
                Show_Message("This licence has expired. Please renew it.");
            }
            else
            {
                // Every unrecognised status ends here, not only a wrong code.
                Show_Message("The e-mail ID or registration code is not valid.");
            }
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the buy address with the shell; if that fails, the address is shown so it
                // can be typed in.
                Process.Start(Product_config.buy_URL);
            }
            catch (Exception ex)
            {
                Show_Message("Please open " + Product_config.buy_URL + " in your browser (" + Get_Message(ex) + ").");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Main does not read this result; it re-checks the licence, which still fails when
            // nothing was stored.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The web calls block on .Result, so their errors arrive wrapped; the innermost reason is
        /// the one to show.
        /// </summary>
        private static string Get_Message(Exception ex)
        {
            // Unwraps to the deepest exception: a wrapper around a wrapper around a third gives
            // the third's message.
            while (ex.InnerException != null)
            {
                ex = ex.InnerException;
            }
            return ex.Message;
        }

        private void Show_Error(Exception ex)
        {
            Show_Message("Activation failed: " + Get_Message(ex));
        }

        private void Show_Message(string strMessage)
        {
            lblStatus.Text = strMessage;
            MessageBox.Show(strMessage, "Taldalin", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// AcceptButton applies to the whole form, so Enter in the free-registration fields also
        /// triggers Activate. The drop-down list style allows only listed countries, and the group
        /// title shows Product_config.intTrailPreriod days.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpActivate = new GroupBox();
            this.lblEmail = new Label();
            this.txtEmail = new TextBox();
            this.lblRegistrationCode = new Label();
            this.txtRegistrationCode = new TextBox();
            this.btnActivate = new Button();
            this.grpFree = new GroupBox();
            this.lblFirstName = new Label();
            this.txtFirstName = new TextBox();
            this.lblEmail_Free = new Label();
            this.txtEmail_Free = new TextBox();
            this.lblCountry = new Label();
            this.cmbCountry = new ComboBox();
            this.btnFree = new Button();
            this.btnFree_Trial = new Button();
            this.btnBuy = new Button();
            this.btnClose = new Button();
            this.lblStatus = new Label();
            this.grpActivate.SuspendLayout();
            this.grpFree.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpActivate
            // 
            this.grpActivate.Controls.AddRange(new Control[] { this.lblEmail, this.txtEmail, this.lblRegistrationCode, this.txtRegistrationCode, this.btnActivate });
            this.grpActivate.Location = new Point(12, 12);
            this.grpActivate.Name = "grpActivate";
            this.grpActivate.Size = new Size(456, 120);
            this.grpActivate.Text = "I have a registration code";
            this.lblEmail.Location = new Point(12, 26);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new Size(130, 20);
            this.lblEmail.Text = "E-mail ID";
            this.txtEmail.Location = new Point(150, 24);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(290, 20);
            this.lblRegistrationCode.Location = new Point(12, 56);
            this.lblRegistrationCode.Name = "lblRegistrationCode";
            this.lblRegistrationCode.Size = new Size(130, 20);
            this.lblRegistrationCode.Text = "Registration code";
            this.txtRegistrationCode.Location = new Point(150, 54);
            this.txtRegistrationCode.Name = "txtRegistrationCode";
            this.txtRegistrationCode.Size = new Size(290, 20);
            this.btnActivate.Location = new Point(340, 84);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new Size(100, 26);
            this.btnActivate.Text = "Activate";
            this.btnActivate.Click += new EventHandler(this.btnActivate_Click);
            // 
            // grpFree
            // 
            this.grpFree.Controls.AddRange(new Control[] { this.lblFirstName, this.txtFirstName, this.lblEmail_Free, this.txtEmail_Free, this.lblCountry, this.cmbCountry, this.btnFree, this.btnFree_Trial });
            this.grpFree.Location = new Point(12, 142);
            this.grpFree.Name = "grpFree";
            this.grpFree.Size = new Size(456, 150);
            this.grpFree.Text = "Free registration or free trial (" + Product_config.intTrailPreriod.ToString() + " days)";
            this.lblFirstName.Location = new Point(12, 26);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new Size(130, 20);
            this.lblFirstName.Text = "First name";
            this.txtFirstName.Location = new Point(150, 24);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new Size(290, 20);
            this.lblEmail_Free.Location = new Point(12, 56);
            this.lblEmail_Free.Name = "lblEmail_Free";
            this.lblEmail_Free.Size = new Size(130, 20);
            this.lblEmail_Free.Text = "E-mail ID";
            this.txtEmail_Free.Location = new Point(150, 54);
            this.txtEmail_Free.Name = "txtEmail_Free";
            this.txtEmail_Free.Size = new Size(290, 20);
            this.lblCountry.Location = new Point(12, 86);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new Size(130, 20);
            this.lblCountry.Text = "Country";
            this.cmbCountry.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCountry.Location = new Point(150, 84);
            this.cmbCountry.Name = "cmbCountry";
            this.cmbCountry.Size = new Size(290, 21);
            this.btnFree.Location = new Point(190, 114);
            this.btnFree.Name = "btnFree";
            this.btnFree.Size = new Size(120, 26);
            this.btnFree.Text = "Register free";
            this.btnFree.Click += new EventHandler(this.btnFree_Click);
            this.btnFree_Trial.Location = new Point(320, 114);
            this.btnFree_Trial.Name = "btnFree_Trial";
            this.btnFree_Trial.Size = new Size(120, 26);
            this.btnFree_Trial.Text = "Start free trial";
            this.btnFree_Trial.Click += new EventHandler(this.btnFree_Trial_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new Point(12, 300);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(456, 44);
            this.lblStatus.ForeColor = Color.DarkRed;
            // 
            // btnBuy, btnClose
            // 
            this.btnBuy.Location = new Point(12, 350);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new Size(100, 26);
            this.btnBuy.Text = "Buy";
            this.btnBuy.Click += new EventHandler(this.btnBuy_Click);
            this.btnClose.Location = new Point(368, 350);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 26);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // frm_Activation
            // 
            this.AcceptButton = this.btnActivate;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(480, 388);
            this.Controls.AddRange(new Control[] { this.grpActivate, this.grpFree, this.lblStatus, this.btnBuy, this.btnClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_Activation";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Taldalin - Activate";
            this.Shown += new EventHandler(this.frm_Activation_Shown);
            this.grpActivate.ResumeLayout(false);
            this.grpActivate.PerformLayout();
            this.grpFree.ResumeLayout(false);
            this.grpFree.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
