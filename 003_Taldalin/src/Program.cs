using System;
using System.Windows.Forms;
using MelriNix.Classes.ContextMenu1;
using MelriNix.ContextMenu1;
using Taldalin.Product_validation.Classes;
using Taldalin.StartDialog;

namespace Taldalin
{
    /// <summary>
    /// The start: one instance only, the context-menu verb and its paths from the command line,
    /// the schema update, the licence check (the activation dialog when it asks for one), then
    /// the main window.
    /// </summary>
    public static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // A second start only signals the first, which comes to the front.
            if (Taldalin_Single_ins.CheckForOtherApp("Taldalin_Single_Instance"))
            {
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Read_CommandLine(args);

            new Database_Table_Updation_dalOrg().CheckAndUpdate_Database_Structure();

            cls_Validation objValidation = new cls_Validation();
            if (IsLicence_Required(objValidation))
            {
                using (frm_Activation objActivation = new frm_Activation())
                {
                    objActivation.ShowDialog();
                }
                // Only a record that the service sent and that passes the check lets the program on.
                if (IsLicence_Required(objValidation))
                {
                    return;
                }
            }

            // A context-menu verb opens its dialog instead of the main window.
            if (Context_Menu_Commands.Run_Command(Global_val.Command, Global_val.arrSelectedFilesAndFolders(Global_val.Command)))
            {
                return;
            }
            Application.Run(new frmMain(objValidation.GetNoOfDaysToExpire()));
        }

        /// <summary>
        /// The order cls_Validation implies: no valid record, or a record that needs renewal.
        /// </summary>
        public static bool IsLicence_Required(cls_Validation objValidation)
        {
            return objValidation.IsRequir_Licence_Validation() || objValidation.IsRequir_Licence_Renewal();
        }

        /// <summary>
        /// "Taldalin.exe Verb path path ...": a verb of CommandLineArguments followed by the files
        /// and folders picked in Explorer. The verb goes to Global_val.Command, each path to
        /// Global_val.Set_SelectedPaths. Anything else on the command line is left alone.
        /// </summary>
        public static void Read_CommandLine(string[] args)
        {
            try
            {
                if (args.Length == 0)
                {
                    return;
                }
                string strCommand = args[0].Trim();
                if (strCommand != CommandLineArguments.Command_Label && strCommand != CommandLineArguments.Command_Bookmark
                    && strCommand != CommandLineArguments.Command_Comments && strCommand != CommandLineArguments.Command_Auto_label
                    && strCommand != CommandLineArguments.Command_Extract_synced_tags)
                {
                    return;
                }
                Global_val.Command = strCommand;
                for (int i = 1; i < args.Length; i++)
                {
                    if (args[i].Trim() != "")
                    {
                        Global_val.Set_SelectedPaths(args[i], Global_val.FileType_Get(args[i].Trim()), strCommand);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
