using System;
using System.IO;
using MelriNix.Classes.dbProviders;

namespace Taldalin.Tests.LibraryJobs
{
    /// <summary>A temporary database plus the folders and SQL the library-job tests need.</summary>
    public abstract class LibraryJobTest : TempDatabaseTest
    {
        /// <summary>Makes a folder under the temporary folder holding the given files ("sub/b.txt" makes sub); each file holds its own name.</summary>
        protected string MakeFolder(string name, params string[] files)
        {
            string folder = Path.Combine(TempFolder, name);
            Directory.CreateDirectory(folder);
            foreach (string file in files)
            {
                string path = Path.Combine(folder, file);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, Path.GetFileName(file));
            }
            return folder;
        }

        /// <summary>The names of the paths, sorted.</summary>
        protected static string[] Names(string[] paths)
        {
            string[] names = Array.ConvertAll(paths, Path.GetFileName);
            Array.Sort(names, StringComparer.Ordinal);
            return names;
        }

        protected static void Sql(string sql, params object[] nameValues)
        {
            new DatabaseLayer_SQLite().SQLInsert_Update_Delete_Data(sql, nameValues);
        }

        protected static System.Data.DataTable Rows(string sql, params object[] nameValues)
        {
            return new DatabaseLayer_SQLite().GetDataSet(sql, nameValues).Tables[0];
        }
    }
}
