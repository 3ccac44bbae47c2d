/*
 * Drives cls_Backup against the temporary database and real folders. The tests copy the folders
 * registered for one backup list, prune backup folders by a name prefix, and write the application
 * data to XML with an FTP upload. They also cover refusing an invalid location and pruning old
 * application-data files. Sql and Rows from the base class seed and read the tables. The FTP test
 * starts a server process on a free port, waits until it accepts connections, and kills it in a
 * finally block, so a failing backup cannot leave it running.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using MelriNix.Classes;
using Taldalin.Tests.MelriNix;
using Xunit;

namespace Taldalin.Tests.LibraryJobs
{
    public class BackupTests : LibraryJobTest
    {
        [Fact]
        public void Backup_Take_copies_the_registered_folders_and_records_a_source_it_cannot_read()
        {
            string source = MakeFolder("Docs", "a.txt", "sub/b.txt");
            string missing = Path.Combine(TempFolder, "Gone");
            string dest = MakeFolder("Backup");
            // The missing source is inserted first, so in the fresh table it is expected to get
            // Backup_SourceID 1, which the error row is checked against.
            Sql("Insert into Backup_Source(BackupList_ID, Source_Path) values(7, @Path)", "@Path", missing);
            Sql("Insert into Backup_Source(BackupList_ID, Source_Path) values(7, @Path)", "@Path", source);
            Sql("Insert into Backup_Source(BackupList_ID, Source_Path) values(8, @Path)", "@Path", MakeFolder("Other list", "c.txt"));
            using (cls_Backup backup = new cls_Backup())
            {
                Assert.True(backup.IsAvalableSpace_forFullbackup(source, dest));
                // Only list 7 is backed up, so the folder registered under list 8 must not appear.
                backup.Backup_Take(dest, "7");
            }
            // One run makes one folder under the destination. It holds a Local_Machine folder with
            // one subfolder per source.
            string day = Assert.Single(Directory.GetDirectories(dest));
            Assert.Equal("b.txt", File.ReadAllText(Path.Combine(day, "Local_Machine", "Docs", "sub", "b.txt")));
            // Gone gets a folder even though it could not be read. Other list is absent because it
            // belongs to list 8.
            Assert.Equal(new[] { "Docs", "Gone" }, Names(Directory.GetDirectories(Path.Combine(day, "Local_Machine"))));
            DataRow error = (DataRow)Assert.Single(Rows("Select Backup_SourceID, Error_Path from Backup_Source_Error").Rows);
            Assert.Equal("1", error["Backup_SourceID"].ToString());
            Assert.Equal(missing, error["Error_Path"]);
        }

        [Fact]
        public void DeleteBackup_removes_the_folders_past_the_count_that_are_old_enough()
        {
            string dest = MakeFolder("Backup");
            using (cls_Backup backup = new cls_Backup())
            {
                string prefix = backup.GetFolderNamePrefix("Daily work");
                // The exact prefix matters, since the folder names below are built from it and
                // DeleteBackup is given it to pick its folders.
                Assert.Equal("OrgDbkp14_Dail_", prefix);
                foreach (string name in new[] { prefix + "1", prefix + "2", prefix + "3", "Kept" })
                {
                    Directory.CreateDirectory(Path.Combine(dest, name));
                }
                // Backdating by ten days makes folders 1 and 2 and Kept old; folder 3 stays new.
                foreach (string old in new[] { prefix + "1", prefix + "2", "Kept" })
                {
                    Directory.SetCreationTime(Path.Combine(dest, old), DateTime.Now.AddDays(-10));
                    Directory.SetLastWriteTime(Path.Combine(dest, old), DateTime.Now.AddDays(-10));
                }
                // With count 1, the old prefixed folders 1 and 2 are removed. Folder 3 is new and
                // Kept lacks the prefix, so both stay.
                backup.DeleteBackup(dest, 1, prefix);
            }
            Assert.Equal(new[] { "Kept", "OrgDbkp14_Dail_3" }, Names(Directory.GetDirectories(dest)));
        }

        [Fact]
        public void Take_Application_Data_backup_writes_the_tables_with_their_schema_and_uploads_them_by_FTP()
        {
            string ftpRoot = MakeFolder("ftp");
            string local = MakeFolder("AppData");
            int port = FreePort();
            Sql("Insert into Label_Master(Label_Name, P_Label_ID) values('Work', 0)");
            // The host string carries the free port, and the user and password match those the
            // server is started with.
            Sql("Insert into Backup_Application_Data(Backup_path, RemoveOlderThan, Backup_Location_ID, FTP_Host, FTP_User, FTP_Password, FTP_Path, Passive_Mode) " +
                "values(@Path, 0, 2, @Host, 'tal', 'pw', '/backups', '1')", "@Path", local, "@Host", "127.0.0.1:" + port);
            // The finally block kills and waits for the server even if the backup throws, so the
            // process and port are released.
            using (Process ftp = StartFtpServer(ftpRoot, port))
            {
                try
                {
                    using (cls_Backup backup = new cls_Backup())
                    {
                        backup.Take_Application_Data_backup();
                    }
                }
                finally
                {
                    ftp.Kill();
                    ftp.WaitForExit();
                }
            }
            // Exactly one file ending in the application-data prefix plus .xml is expected in the
            // local folder.
            string written = Assert.Single(Directory.GetFiles(local, "*" + Functions.strAppDataBakupPrefix + ".xml"));
            DataSet ds = new DataSet();
            ds.ReadXml(written);
            // Fifteen tables are written, some under default names such as Table7 and some under
            // their own names. Label_ID reads back as long rather than string, which shows the
            // schema was written along with the data.
            Assert.Equal(15, ds.Tables.Count);
            Assert.Equal(typeof(long), ds.Tables["Table7"].Columns["Label_ID"].DataType);
            Assert.Equal("Work", ds.Tables["Table7"].Rows[0]["Label_Name"]);
            Assert.NotNull(ds.Tables["Message_Attachment"]);
            // Last_Backup_Date is set by a run that succeeds; the refusal test below checks that
            // it stays null.
            Assert.NotEqual(DBNull.Value, Rows("Select Last_Backup_Date from Backup_Application_Data").Rows[0][0]);
            // The upload lands under the remote folder, in a subfolder named after the local
            // folder, with the same file name and content.
            string uploaded = Path.Combine(ftpRoot, "backups", "AppData", Path.GetFileName(written));
            Assert.Equal(File.ReadAllText(written), File.ReadAllText(uploaded));
        }

        [Fact]
        public void Take_Application_Data_backup_refuses_a_location_that_does_not_exist()
        {
            Sql("Insert into Backup_Application_Data(Backup_path, RemoveOlderThan, Backup_Location_ID) values(@Path, 0, 1)", "@Path", Path.Combine(TempFolder, "Gone"));
            // The invalid location is reported through a modal message box, not an exception.
            // ModalBoxCloser closes the box and keeps its text, so the test neither hangs nor
            // misses the message.
            using (ModalBoxCloser closer = new ModalBoxCloser())
            {
                new cls_Backup().Take_Application_Data_backup();
                Assert.Contains("location is invalid", string.Join("\n", closer.Texts));
            }
            Assert.Equal(DBNull.Value, Rows("Select Last_Backup_Date from Backup_Application_Data").Rows[0][0]);
        }

        [Fact]
        public void DeleteApplicationDataBackup_keeps_the_newest_files_and_other_files()
        {
            string local = MakeFolder("AppData", "1" + Functions.strAppDataBakupPrefix + ".xml", "2" + Functions.strAppDataBakupPrefix + ".xml", "3" + Functions.strAppDataBakupPrefix + ".xml", "notes.xml");
            // File 1 and notes.xml are backdated ten days, while 2 and 3 stay new.
            File.SetLastWriteTime(Path.Combine(local, "1" + Functions.strAppDataBakupPrefix + ".xml"), DateTime.Now.AddDays(-10));
            File.SetLastWriteTime(Path.Combine(local, "notes.xml"), DateTime.Now.AddDays(-10));
            using (cls_Backup backup = new cls_Backup())
            {
                // With 0, all four files stay. With 2, only file 1 goes, being old and outside the
                // two newest prefixed files. notes.xml is old but lacks the prefix.
                backup.DeleteApplicationDataBackup(local, 0);
                Assert.Equal(4, Directory.GetFiles(local).Length);
                backup.DeleteApplicationDataBackup(local, 2);
            }
            Assert.Equal(new[] { "2" + Functions.strAppDataBakupPrefix + ".xml", "3" + Functions.strAppDataBakupPrefix + ".xml", "notes.xml" }, Names(Directory.GetFiles(local)));
        }

        private static int FreePort()
        {
            // Port 0 lets the system choose a free port. The listener is stopped at once so that
            // the FTP server can bind that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Debian's python3-pyftpdlib on 127.0.0.1, user tal / pw, writing into root.</summary>
        private static Process StartFtpServer(string root, int port)
        {
            Process ftp = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + port + " -u tal -P pw -w -d \"" + root + "\"")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true
            });
            // Both output streams are redirected and drained into empty handlers, so the server
            // does not block on a full pipe.
            ftp.ErrorDataReceived += (s, e) => { };
            ftp.OutputDataReceived += (s, e) => { };
            ftp.BeginErrorReadLine();
            ftp.BeginOutputReadLine();
            // Polls up to 100 times, 100 ms apart, until a TCP connect succeeds. A failed connect
            // after the process has exited fails the test at once.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (TcpClient client = new TcpClient("127.0.0.1", port))
                    {
                        return ftp;
                    }
                }
                catch (SocketException)
                {
                    Assert.False(ftp.HasExited, "the FTP server did not start");
                    Thread.Sleep(100);
                }
            }
            // After about ten seconds without a connection, the process is returned anyway and the
            // test goes on.
            return ftp;
        }
    }
}
