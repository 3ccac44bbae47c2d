// The library's example: runs MelriNix's backup, zip, sync-descriptor, schedule, settings, tree-view
// and auto-label jobs on the folders named on the command line, and prints what came out.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using EventScheduler;
using MelriNix.Classes;
using MelriNix.Classes.baLayer.OnlineSync;
using MelriNix.Classes.dbLayer;
using MelriNix.Classes.dbProviders;
using MelriNix.Windows.Forms.Components;

namespace MelriNix.Example
{
    public static class Program
    {
        /// <summary>
        /// Returns 1 when the argument count is wrong or the folder holds no file. Otherwise it
        /// runs each section in order against one database in the destination and returns 0. Any
        /// exception a section throws leaves Main.
        /// </summary>
        public static int Main(string[] args)
        {
            // Two arguments give a local-only run. Five add the FTP host, user and password, which
            // section 2 uses for the application-data upload.
            if (args.Length != 2 && args.Length != 5)
            {
                Console.WriteLine("usage: MelriNix.Example.exe <folder> <destination> [<ftp host[:port]> <ftp user> <ftp password>]");
                return 1;
            }
            // The trailing separator is trimmed so that folder.Length is exactly the prefix that
            // section 4 cuts off each file path. It also lets Path.GetFileName in AddFolder return
            // the folder's own name instead of an empty string.
            string folder = Path.GetFullPath(args[0]).TrimEnd(Path.DirectorySeparatorChar);
            string dest = Path.GetFullPath(args[1]).TrimEnd(Path.DirectorySeparatorChar);
            string[] files = Directory.GetFiles(folder, "*", SearchOption.AllDirectories);
            if (files.Length == 0)
            {
                Console.WriteLine(folder + " holds no file");
                return 1;
            }
            // An ordinal sort makes files[0] and the last entry the same files on every run. With
            // a single file, both indexes name that file, so it gets both labels, the comment and
            // the bookmark.
            Array.Sort(files, StringComparer.Ordinal);
            Directory.CreateDirectory(dest);
            // This must be set before the first DatabaseLayer_SQLite is built, because the
            // constructor copies it into strCon. The constructor also creates the file from the
            // embedded schema only when the file is absent, so a second run with the same
            // destination reuses the earlier rows.
            DatabaseLayer_SQLite.DatabaseFile = Path.Combine(dest, "Taldalin.db");
            Console.WriteLine("database: " + DatabaseLayer_SQLite.DatabaseFile);
            DatabaseLayer_SQLite db = new DatabaseLayer_SQLite();

            Console.WriteLine("\n== labels, a comment and a bookmark on " + folder);
            using (cls_Label labels = new cls_Label())
            {
                int example = labels.Label_Master_Insert("Example", 0);
                int reviewed = labels.Label_Master_Insert("Reviewed", example);
                labels.Attach_Personal_Label(example.ToString(), files[0], "1");
                labels.Attach_Personal_Label(reviewed.ToString(), files[files.Length - 1], "1");
                labels.Attach_Personal_Comments("checked by the example", files[0], "1");
                labels.Attach_Bookmarks(files[files.Length - 1], "1");
                // No column names are passed, so Print lists every column of the join.
                Print(db.GetDataSet("Select LM.Label_Name, LD.Path from Label_Documents LD join Label_Master LM on LM.Label_ID=LD.Label_ID"));
            }

            Console.WriteLine("\n== 1. back up the folder");
            string backupRoot = Path.Combine(dest, "backup");
            using (cls_Backup backup = new cls_Backup())
            {
                db.SQLInsert_Update_Delete_Data("Insert into Backup_List(Backup_Name, Destination_Path) values(@Name, @Path)", "@Name", "Example", "@Path", backupRoot);
                // max(ID) picks the highest ID, which is the list row inserted just above. The
                // insert guarantees a row, so ExecScalar does not return null here and ToString
                // has a value to work on.
                string listId = db.ExecScalar("Select max(ID) from Backup_List").ToString();
                db.SQLInsert_Update_Delete_Data("Insert into Backup_Source(BackupList_ID, Source_Path) values(@ID, @Path)", "@ID", listId, "@Path", folder);
                // The example never creates this second source, so it gives the error table
                // printed below something to report.
                db.SQLInsert_Update_Delete_Data("Insert into Backup_Source(BackupList_ID, Source_Path) values(@ID, @Path)", "@ID", listId, "@Path", folder + "_missing");
                Directory.CreateDirectory(backupRoot);
                Console.WriteLine("enough free space on " + backupRoot + ": " + backup.IsAvalableSpace_forFullbackup(folder, backupRoot));
                string prefix = backup.GetFolderNamePrefix("Example");
                // The 14-digit yyyyMMddHHmmss stamp after the prefix makes the backup folder names
                // sort in time order. The pruning below matches those folders by the prefix.
                backup.Backup_Take(Path.Combine(backupRoot, prefix + DateTime.Now.ToString("yyyyMMddHHmmss")), listId);
                foreach (string file in Directory.GetFiles(backupRoot, "*", SearchOption.AllDirectories))
                {
                    Console.WriteLine("backed up: " + file);
                }
                Console.WriteLine("backup errors:");
                Print(db.GetDataSet("Select Backup_SourceID, Error_Path, Error_msg from Backup_Source_Error"));
                backup.DeleteBackup(backupRoot, 1, prefix);
                // The count covers only the folders under backupRoot whose names start with the
                // prefix.
                Console.WriteLine("backups kept after pruning (past 1, those older than 1 day go): " + Directory.GetDirectories(backupRoot, prefix + "*").Length);
            }

            Console.WriteLine("\n== 2. back up the application data" + (args.Length == 5 ? " and upload it to ftp://" + args[2] + "/taldalin" : ""));
            string appDataRoot = Path.Combine(dest, "appdata");
            Directory.CreateDirectory(appDataRoot);
            // Backup_Location_ID is 2 when FTP arguments were given and 1 otherwise. Without FTP,
            // the host, user and password are empty strings. Each host argument goes in as typed,
            // port included.
            db.SQLInsert_Update_Delete_Data("Insert into Backup_Application_Data(Backup_path, RemoveOlderThan, Backup_Location_ID, FTP_Host, FTP_User, FTP_Password, FTP_Path, Passive_Mode) values(@Path, 3, @Location, @Host, @User, @Password, '/taldalin', '1')",
                                            "@Path", appDataRoot, "@Location", args.Length == 5 ? 2 : 1, "@Host", args.Length == 5 ? args[2] : "", "@User", args.Length == 5 ? args[3] : "", "@Password", args.Length == 5 ? args[4] : "");
            using (cls_Backup backup = new cls_Backup())
            {
                backup.Take_Application_Data_backup();
            }
            foreach (string file in Directory.GetFiles(appDataRoot))
            {
                DataSet written = new DataSet();
                written.ReadXml(file);
                // Filling a DataSet from several selects names the tables Table, Table1, Table2
                // and so on. Table7 is therefore the eighth select of
                // Backup_dbl.Application_Backup, which is Label_Master.
                Console.WriteLine("written: " + file + " (" + written.Tables.Count + " tables, " + written.Tables["Table7"].Rows.Count + " labels in Table7, the label table)");
            }
            Print(db.GetDataSet("Select Last_Backup_Date from Backup_Application_Data"));

            Console.WriteLine("\n== 3. zip and unzip");
            using (cls_Email zip = new cls_Email())
            {
                string zipFile = Path.Combine(dest, "folder.zip");
                Console.WriteLine("Create_Zip " + zipFile + ": " + zip.Create_Zip(folder, zipFile) + ", password: " + zip.isZipPassword(zipFile));
                // The returned name is joined to dest before use, so it is a file name inside dest
                // rather than a full path.
                string mailZip = zip.Create_Zip_For_Email(new ArrayList(files), dest, "secret");
                Console.WriteLine("Create_Zip_For_Email: " + mailZip + ", password: " + zip.isZipPassword(Path.Combine(dest, mailZip)));
                Console.WriteLine("Extract_ZipFile with the password: " + zip.Extract_ZipFile(Path.Combine(dest, mailZip), dest, "secret", "") + " files");
                // The same archive is opened with a password it was not made with, so the printed
                // count shows how a wrong password is handled.
                Console.WriteLine("Extract_ZipFile with a wrong password: " + zip.Extract_ZipFile(Path.Combine(dest, mailZip), dest, "wrong", "") + " files");
            }

            Console.WriteLine("\n== 4. sync descriptors");
            string syncDest = Path.Combine(dest, "synced");
            using (cls_SyncManager sync = new cls_SyncManager())
            {
                int id = sync.Sync_List_Insert(folder, syncDest, 0, 0, false, false, false, false, false, false, false, false, "", 1, null, null, true, true, true, true);
                // The update repeats the insert's arguments except the third, which goes from 0 to
                // 1, so the view below shows the updated row for the ID that the insert returned.
                sync.Sync_List_Update(id, folder, syncDest, 1, 0, false, false, false, false, false, false, false, false, "", 1, null, null, true, true, true, true);
                // Only these columns are printed; Print matches the names without regard to case.
                Print(sync.Sync_List_View("Sync_List.ID", "ASC"), "ID", "SourcePath", "DestnationPath", "SyncOption", "IncludeSubDir");
                // The files themselves are copied by the Sync Framework run, which is not part of
                // the library; the example copies them.
                foreach (string file in files)
                {
                    // The folder prefix is replaced by syncDest. With folder C:\data and syncDest
                    // D:\out\synced, C:\data\sub\a.txt becomes D:\out\synced\sub\a.txt.
                    string target = syncDest + file.Substring(folder.Length);
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(file, target, true);
                }
                // The destination is passed with a trailing backslash. The descriptors are written
                // into it as ORGSync*.xml, and the loop below lists them.
                sync.Sync_Descriptors_Generate_XML_On_Desctination(folder, syncDest + "\\", true, true, true);
                foreach (string file in Directory.GetFiles(syncDest, "ORGSync*.xml"))
                {
                    Console.WriteLine("descriptor: " + file);
                }
                DataTable renamed = new DataTable();
                renamed.Columns.Add("OldPath");
                renamed.Columns.Add("NewPath");
                // The rename table has the OldPath and NewPath columns but no rows, so no renames
                // are passed. WorkerReportsProgress is set because BackgroundWorker.ReportProgress
                // throws when it is false.
                sync.Sync_Descriptor(syncDest, renamed, folder, syncDest, true, true, true, new BackgroundWorker { WorkerReportsProgress = true });
                Console.WriteLine("tags read back for the synced copies:");
                // SQLite's || joins the kind with the value. The union puts labels, comments and
                // bookmarks into one Tag and Path list, with column names from the first select.
                // LIKE with syncDest followed by % keeps only paths under the synced copy. In
                // SQLite, LIKE ignores ASCII case and treats _ in the path as a wildcard.
                Print(db.GetDataSet("Select 'label ' || LM.Label_Name as Tag, LD.Path from Label_Documents LD join Label_Master LM on LM.Label_ID=LD.Label_ID where LD.Path like @Root " +
                                    "union all Select 'comment ' || Comments, Path from Doc_Comments where Path like @Root union all Select 'bookmark', Path from Bookmarks_doc where Path like @Root", "@Root", syncDest + "%"));
                sync.SaveSyncError(id, files[0], "locked by another program");
                Console.WriteLine("sync errors saved: " + sync.Sync_List_Error_Report(id.ToString()).Tables[0].Rows.Count);
                sync.ClearSyncError(id);
                // The count is read after ClearSyncError for the same ID, to show what clearing
                // leaves.
                Console.WriteLine("sync errors after clearing: " + sync.Sync_List_Error_Report(id.ToString()).Tables[0].Rows.Count);
                sync.Sync_List_Delete(id);
                // The count covers every pair still in the database, including pairs from earlier
                // runs on the same destination.
                Console.WriteLine("sync pairs after delete: " + sync.Sync_List_View("Sync_List.ID", "ASC").Tables[0].Rows.Count);
            }

            Console.WriteLine("\n== 5. schedules, from " + DateTime.Now.ToString("ddd yyyy-MM-dd HH:mm:ss"));
            DailySchedule daily = new DailySchedule("daily, weekdays", DateTime.Now);
            daily.SetWeekDay(DayOfWeek.Saturday, false);
            // Schedule.SetWeekDay throws SchedulerException when a call would leave no allowed
            // day, so at least one weekday must stay on.
            daily.SetWeekDay(DayOfWeek.Sunday, false);
            Schedule[] schedules = { daily, new WeeklySchedule("weekly", DateTime.Now), new MonthlySchedule("monthly", DateTime.Now),
                                     new IntervalSchedule("every 2 h, 09:00-17:00", DateTime.Now, 7200, new TimeSpan(9, 0, 0), new TimeSpan(17, 0, 0)), new OneTimeSchedule("one time", DateTime.Now) };
            foreach (Schedule schedule in schedules)
            {
                // Each MoveToNextInvokeTime call advances the stored time. C# evaluates the
                // operands left to right, so "next" is the first run and "then" the run after it.
                Console.WriteLine(schedule.Name + ": next " + schedule.MoveToNextInvokeTime().ToString("ddd yyyy-MM-dd HH:mm:ss") + ", then " + schedule.MoveToNextInvokeTime().ToString("ddd yyyy-MM-dd HH:mm:ss"));
            }

            Console.WriteLine("\n== 6. settings and theme");
            using (cls_ApplicationSettings settings = new cls_ApplicationSettings())
            {
                Application_Color.Set_Color(Application_Color.Theme_Green);
                settings.Application_Settings_Save(45);
                // The theme is switched away from green after saving, so the value read back shows
                // what the saved settings restore rather than what was last set in memory.
                Application_Color.Set_Color(Application_Color.Theme_Blue);
                settings.Set_Automatic_sync_frequency();
                Console.WriteLine("saved interval 45 and theme 3; read back: interval " + settings.Get_sync_frequency() + ", theme " + Application_Color.SelectedTheme_Color_Index + " (" + Application_Color.SelectedApplication_Color_Dark + ")");
            }

            Console.WriteLine("\n== 7. three-state tree view of " + folder);
            using (ExampleTreeView tree = new ExampleTreeView())
            {
                tree.CheckBoxes = true;
                // The walk follows the first child down. AddFolder adds subfolders before files,
                // so this reaches the first file of the first subfolder chain, or an empty
                // subfolder when one comes first.
                ThreeStateTreeNode root = AddFolder(tree.Nodes, folder);
                ThreeStateTreeNode first = root;
                while (first.Nodes.Count > 0)
                {
                    first = (ThreeStateTreeNode)first.Nodes[0];
                }
                Console.WriteLine("ticking " + first.FullPath);
                // Tick flips the box and raises the after-check event as a mouse click would, so
                // the three-state view can update parents and children.
                tree.Tick(first);
                PrintTree(root, "");
            }

            Console.WriteLine("\n== 8. auto-label the folder (only *.txt files)");
            using (Label_dbl labels = new Label_dbl())
            {
                labels.CreateAttachAdvancedLabels(new ArrayList { folder }, 0, "*.txt", 1, new ArrayList(), new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true });
                Print(db.GetDataSet("Select LM.Label_ID, LM.Label_Name, LM.P_Label_ID, (Select count(*) from Label_Documents LD where LD.Label_ID=LM.Label_ID) as Files from Label_Master LM"));
            }
            return 0;
        }

        /// <summary>
        /// Builds one node per folder and file, named without the path, recursing into subfolders
        /// before adding the folder's files. Children keep the order the Directory calls return,
        /// which is not sorted.
        /// </summary>
        private static ThreeStateTreeNode AddFolder(TreeNodeCollection nodes, string path)
        {
            ThreeStateTreeNode node = new ThreeStateTreeNode(Path.GetFileName(path));
            nodes.Add(node);
            foreach (string dir in Directory.GetDirectories(path))
            {
                AddFolder(node.Nodes, dir);
            }
            foreach (string file in Directory.GetFiles(path))
            {
                node.Nodes.Add(new ThreeStateTreeNode(Path.GetFileName(file)));
            }
            return node;
        }

        /// <summary>
        /// Prints the tree depth first, with two more spaces of indent for each level.
        /// </summary>
        private static void PrintTree(ThreeStateTreeNode node, string indent)
        {
            Console.WriteLine(indent + node.Text + ": " + node.State);
            foreach (ThreeStateTreeNode child in node.Nodes)
            {
                PrintTree(child, indent + "  ");
            }
        }

        /// <summary>
        /// Prints only the first table, one line per row, as name=value pairs. A DBNull value
        /// prints as empty text.
        /// </summary>
        private static void Print(DataSet ds, params string[] columns)
        {
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                ArrayList values = new ArrayList();
                foreach (DataColumn column in ds.Tables[0].Columns)
                {
                    // With no names given, every column is printed. Given names are matched
                    // without regard to case, and names absent from the table are skipped.
                    if (columns.Length == 0 || Array.Exists(columns, c => c.Equals(column.ColumnName, StringComparison.OrdinalIgnoreCase)))
                    {
                        values.Add(column.ColumnName + "=" + row[column]);
                    }
                }
                Console.WriteLine("  " + string.Join(", ", values.ToArray()));
            }
        }

        /// <summary>Ticks a node the way a mouse click on its box does.</summary>
        private class ExampleTreeView : ThreeStateTreeView
        {
            public void Tick(TreeNode node)
            {
                node.Checked = !node.Checked;
                // OnAfterCheck is protected in TreeView, which is why this subclass exists.
                // Checked is flipped first, so the handler sees the new state.
                OnAfterCheck(new TreeViewEventArgs(node, TreeViewAction.ByMouse));
            }
        }
    }
}
