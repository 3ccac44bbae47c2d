/*
 * Main MDI window: the constructor shows a trial countdown when fewer than 100 days are left, then
 * registers each screen through Add_Child_Menu, which finds or creates a top-level menu and adds
 * an item whose click calls Open_Child. Open_Child brings forward an open child of the same type
 * instead of making another. New top menus go in just before Window, which InitializeComponent
 * sets as the MDI window list. On load, the selected colour theme is applied and the automatic
 * sync frequency is set from the settings object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MelriNix.Classes;
using MelriNix.Classes.baLayer.OnlineSync;

namespace Taldalin
{
    /// <summary>
    /// The main window: an MDI container whose menu opens the screens as children, one of each
    /// kind (a second click brings the open one forward). The status bar shows the trial days left.
    /// </summary>
    public class frmMain : Form
    {
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem windowToolStripMenuItem;
        private ToolStripMenuItem cascadeToolStripMenuItem;
        private ToolStripMenuItem tileToolStripMenuItem;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel lblTrial;

        /// <param name="intDaysToExpire">cls_Validation.GetNoOfDaysToExpire(): 100 and over means no trial countdown.</param>
        public frmMain(int intDaysToExpire)
        {
            InitializeComponent();
            // Example: 7 gives "Free trial: 7 day(s) left"; 100 or more leaves the label empty, as
            // InitializeComponent set it.
            if (intDaysToExpire < 100)
            {
                lblTrial.Text = "Free trial: " + intDaysToExpire.ToString() + " day(s) left";
            }

            // The screens, one line each: Add_Child_Menu<Form>(top menu, item).
            Add_Child_Menu<readfiles_2>("Search", "Advanced search / manage");
            Add_Child_Menu<Label_Quick_Search>("Search", "Quick search");
            Add_Child_Menu<Restore_Labels>("Labels", "Import labels");
        }

        /// <summary>
        /// Adds an item under the top menu of that name (made before "Window" when missing) that
        /// opens a T as a child of this window.
        /// </summary>
        public ToolStripMenuItem Add_Child_Menu<T>(string strMenu, string strItem) where T : Form, new()
        {
            try
            {
                ToolStripMenuItem tsmMenu = null;
                // The loop does not stop at a match, so if two top items share the text the last
                // one is used; the match is case-sensitive.
                foreach (ToolStripItem tsi in menuStrip1.Items)
                {
                    if (tsi.Text == strMenu)
                    {
                        tsmMenu = (ToolStripMenuItem)tsi;
                    }
                }
                if (tsmMenu == null)
                {
                    tsmMenu = new ToolStripMenuItem(strMenu);
                    // Inserting at Window's index keeps File first and Window last; with [File,
                    // Window], "Search" goes in at index 1.
                    menuStrip1.Items.Insert(menuStrip1.Items.IndexOf(windowToolStripMenuItem), tsmMenu);
                }
                ToolStripMenuItem tsmItem = new ToolStripMenuItem(strItem);
                // The handler captures T, so each item opens its own form type, and going through
                // Open_Child lets a second click reuse the open form.
                tsmItem.Click += delegate(object sender, EventArgs e) { Open_Child<T>(); };
                tsmMenu.DropDownItems.Add(tsmItem);
                return tsmItem;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Brings the open T forward, or opens a new one as a child.
        /// </summary>
        public T Open_Child<T>() where T : Form, new()
        {
            try
            {
                foreach (Form frm in this.MdiChildren)
                {
                    // A child whose type derives from T also matches here and is returned instead
                    // of a new T.
                    if (frm is T)
                    {
                        frm.Activate();
                        return (T)frm;
                    }
                }
                T frmChild = new T();
                // MdiParent must be set before Show so the form opens inside this window rather
                // than as a separate top-level window.
                frmChild.MdiParent = this;
                frmChild.Show();
                return frmChild;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The theme: blue until the stored settings name another.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            try
            {
                Application_Color.Set_Color(Application_Color.SelectedTheme_Color_Index);
                using (cls_ApplicationSettings objSettings = new cls_ApplicationSettings())
                {
                    objSettings.Set_Automatic_sync_frequency();
                }
            }
            catch (Exception ex)
            {
                // A failure here is only shown as a message, so the window still opens with
                // whatever theme and settings were applied before it.
                MessageBox.Show(ex.Message);
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.Cascade);
        }

        private void tileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TileVertical places the children side by side.
            this.LayoutMdi(MdiLayout.TileVertical);
        }

        private void InitializeComponent()
        {
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.windowToolStripMenuItem = new ToolStripMenuItem();
            this.cascadeToolStripMenuItem = new ToolStripMenuItem();
            this.tileToolStripMenuItem = new ToolStripMenuItem();
            this.statusStrip1 = new StatusStrip();
            this.lblTrial = new ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.fileToolStripMenuItem, this.windowToolStripMenuItem });
            this.menuStrip1.MdiWindowListItem = this.windowToolStripMenuItem;
            this.menuStrip1.Name = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.exitToolStripMenuItem });
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // windowToolStripMenuItem
            // 
            this.windowToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.cascadeToolStripMenuItem, this.tileToolStripMenuItem });
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            this.windowToolStripMenuItem.Text = "Window";
            // 
            // cascadeToolStripMenuItem
            // 
            this.cascadeToolStripMenuItem.Name = "cascadeToolStripMenuItem";
            this.cascadeToolStripMenuItem.Text = "Cascade";
            this.cascadeToolStripMenuItem.Click += new EventHandler(this.cascadeToolStripMenuItem_Click);
            // 
            // tileToolStripMenuItem
            // 
            this.tileToolStripMenuItem.Name = "tileToolStripMenuItem";
            this.tileToolStripMenuItem.Text = "Tile";
            this.tileToolStripMenuItem.Click += new EventHandler(this.tileToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.lblTrial });
            this.statusStrip1.Name = "statusStrip1";
            // 
            // lblTrial
            // 
            this.lblTrial.Name = "lblTrial";
            this.lblTrial.Text = "";
            // 
            // frmMain
            // 
            this.ClientSize = new Size(1100, 760);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Taldalin";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.frmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
