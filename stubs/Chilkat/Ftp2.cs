// Stand-in for Chilkat's Ftp2 component (ChilkatDotNet), which can't be had here.
// Only the members that cls_Email calls; the real transfers are made with System.Net.FtpWebRequest.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace Chilkat
{
    public class Ftp2 : IDisposable
    {
        private string currentDir = "/";
        private bool connected;

        public string Hostname { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public bool Passive { get; set; }

        public bool UnlockComponent(string unlockCode)
        {
            return !string.IsNullOrEmpty(unlockCode);
        }

        private string RemotePath(string path)
        {
            path = (path ?? "").Replace('\\', '/');
            string full = path.StartsWith("/") ? path : currentDir.TrimEnd('/') + "/" + path;
            return "/" + full.Trim('/');
        }

        private bool Request(string method, string remotePath, string localFile)
        {
            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://" + Hostname + Uri.EscapeUriString(remotePath));
                request.Method = method;
                request.Credentials = new NetworkCredential(Username, Password);
                request.UsePassive = Passive;
                request.UseBinary = true;
                request.KeepAlive = false;
                if (localFile != null)
                {
                    byte[] data = File.ReadAllBytes(localFile);
                    request.ContentLength = data.Length;
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(data, 0, data.Length);
                    }
                }
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    reader.ReadToEnd();
                }
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        public bool Connect()
        {
            // Each request here opens and closes its own connection because KeepAlive is off, so
            // Connect only checks that the root can be listed; Chilkat's Connect opens and logs in
            // one session that later calls reuse.
            connected = Request(WebRequestMethods.Ftp.ListDirectory, "/", null);
            currentDir = "/";
            return connected;
        }

        public bool ChangeRemoteDir(string dir)
        {
            string path = RemotePath(dir);
            if (!connected || !Request(WebRequestMethods.Ftp.ListDirectory, path.TrimEnd('/') + "/", null))
            {
                return false;
            }
            currentDir = path;
            return true;
        }

        public bool CreateRemoteDir(string dir)
        {
            return connected && Request(WebRequestMethods.Ftp.MakeDirectory, RemotePath(dir), null);
        }

        public bool PutFile(string localPath, string remoteFilename)
        {
            return connected && Request(WebRequestMethods.Ftp.UploadFile, RemotePath(remoteFilename), localPath.Replace('\\', Path.DirectorySeparatorChar));
        }

        public bool PutTree(string localDir)
        {
            return PutPlan(CreatePlan(localDir), null);
        }

        /// <summary>The plan lists what PutPlan will do: "d|remote dir" and "f|local file|remote file", a line each.</summary>
        public string CreatePlan(string localDir)
        {
            localDir = Path.GetFullPath(localDir.Replace('\\', Path.DirectorySeparatorChar)).TrimEnd(Path.DirectorySeparatorChar);
            StringBuilder plan = new StringBuilder();
            AddToPlan(plan, localDir, currentDir.TrimEnd('/'));
            return plan.ToString();
        }

        private void AddToPlan(StringBuilder plan, string localDir, string remoteDir)
        {
            foreach (string file in Directory.GetFiles(localDir))
            {
                plan.AppendLine("f|" + file + "|" + remoteDir + "/" + Path.GetFileName(file));
            }
            foreach (string dir in Directory.GetDirectories(localDir))
            {
                string remote = remoteDir + "/" + Path.GetFileName(dir);
                plan.AppendLine("d|" + remote);
                AddToPlan(plan, dir, remote);
            }
        }

        public bool PutPlan(string plan, string planLogFilePath)
        {
            if (!connected)
            {
                return false;
            }
            foreach (string line in plan.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = line.Split('|');
                bool done = parts[0] == "d"
                    ? (Request(WebRequestMethods.Ftp.ListDirectory, parts[1] + "/", null) || Request(WebRequestMethods.Ftp.MakeDirectory, parts[1], null))
                    : Request(WebRequestMethods.Ftp.UploadFile, parts[2], parts[1]);
                if (!done)
                {
                    return false;
                }
                // The log file is only appended to in this stub and never read back, whereas
                // Chilkat uses it to skip steps already logged when PutPlan is run again.
                if (!string.IsNullOrEmpty(planLogFilePath))
                {
                    File.AppendAllText(planLogFilePath, line + Environment.NewLine);
                }
            }
            return true;
        }

        public bool Disconnect()
        {
            connected = false;
            return true;
        }

        public void Dispose()
        {
            connected = false;
        }
    }
}
