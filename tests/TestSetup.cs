/*
 * Gives each test instance its own temporary folder and points the SQLite layer's static
 * DatabaseFile at a new file inside it. Test parallelization is turned off because that path is
 * shared static state.
 */
using System;
using System.IO;
using MelriNix.Classes.dbProviders;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Taldalin.Tests
{
    /// <summary>Points the library at a new, empty database file in a temporary folder.</summary>
    public abstract class TempDatabaseTest : IDisposable
    {
        protected readonly string TempFolder;

        protected TempDatabaseTest()
        {
            // The "N" format gives 32 hex digits without hyphens, so each instance gets a distinct
            // folder name.
            TempFolder = Path.Combine(Path.GetTempPath(), "taldalin_test_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(TempFolder);
            DatabaseLayer_SQLite.DatabaseFile = Path.Combine(TempFolder, "Taldalin.db");
        }

        public virtual void Dispose()
        {
            try
            {
                // An IOException is swallowed, for example while a file is still open, which can
                // leave the folder behind.
                Directory.Delete(TempFolder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
