// Stand-in for LogicNP ShellObjects (ShellUtils, ShellPopup), a Windows shell component that can't be had here.
// Only the members the code calls.
using System;
using System.IO;

namespace LogicNP.ShellObjects
{
    public class ShellUtils : IDisposable
    {
        /// <summary>Adds the file to the user's recent items: a ".lnk" entry in the Recent folder whose text is the target path.</summary>
        public void AddToRecentList(string path)
        {
            string recent = Environment.GetFolderPath(Environment.SpecialFolder.Recent);
            if (recent == "")
            {
                recent = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Recent");
            }
            Directory.CreateDirectory(recent);
            File.WriteAllText(Path.Combine(recent, Path.GetFileName(path.TrimEnd('\\', '/')) + ".lnk"), path);
        }

        public void Dispose()
        {
        }
    }

    public class ShellPopup
    {
        public string TextString { get; set; }
    }
}
