/*
 * Round-trips folders through cls_Email's zip methods: Create_Zip and Create_Zip_For_Email write
 * archives, isZipPassword reports whether one is locked, and Extract_ZipFile unpacks one and
 * returns a count. The counts asserted are the number of files written, 0 for an archive that
 * cannot be read and -1 for a refused password. Each test builds its folders with MakeFolder and
 * disposes the cls_Email when done.
 */
using System.Collections;
using System.IO;
using MelriNix.Classes;
using Xunit;

namespace Taldalin.Tests.LibraryJobs
{
    public class ZipTests : LibraryJobTest
    {
        /// <summary>
        /// Base64 bytes of a small password-locked archive, which the second test writes to disk as
        /// locked.zip.
        /// </summary>
        private const string LockedZip = "UEsDBBQAAQAIAIgFjl3FAw4GFgAAAAgAAAAFACQAYS50eHQKACAAAAAAAAEAGADQcwxAZIvdAdBzDEBki90BvHMMQGSL3QGfATayo331fesasLiQQohfsi8QVB46UEsBAi0AFAABAAgAiAWOXcUDDgYWAAAACAAAAAUAJAAAAAAAAAAAAAAAAAAAAGEudHh0CgAgAAAAAAABABgA0HMMQGSL3QHQcwxAZIvdAbxzDEBki90BUEsFBgAAAAABAAEAVwAAAF0AAAAAAA==";

        [Fact]
        public void Create_Zip_and_Extract_ZipFile_carry_a_folder_tree()
        {
            string source = MakeFolder("Docs", "a.txt", "sub/b.txt");
            // The output folder already holds Docs/old.txt, and the later assertion lists only
            // a.txt and sub, so after extraction the old file is no longer there; broken.zip is a
            // file the extractor cannot read.
            string output = MakeFolder("Out", "Docs/old.txt", "broken.zip");
            string zipFile = Path.Combine(output, "Docs.zip");
            using (cls_Email zip = new cls_Email())
            {
                Assert.True(zip.Create_Zip(source, zipFile));
                Assert.False(zip.isZipPassword(zipFile));
                Assert.Equal(2, zip.Extract_ZipFile(zipFile, output, "", ""));
                Assert.Equal(0, zip.Extract_ZipFile(Path.Combine(output, "broken.zip"), output, "", ""));
            }
            Assert.Equal(new[] { "a.txt", "sub" }, Names(Directory.GetFileSystemEntries(Path.Combine(output, "Docs"))));
            // Each file made by MakeFolder is expected to hold its own name, which is how the test
            // checks that b.txt came through.
            Assert.Equal("b.txt", File.ReadAllText(Path.Combine(output, "Docs", "sub", "b.txt")));
        }

        [Fact]
        public void Create_Zip_For_Email_locks_files_and_folders_with_the_password()
        {
            string source = MakeFolder("Docs", "a.txt", "Photos/p.png", "Photos/2024/q.png");
            string output = MakeFolder("Out");
            using (cls_Email zip = new cls_Email())
            {
                string name = zip.Create_Zip_For_Email(new ArrayList { Path.Combine(source, "Photos"), Path.Combine(source, "a.txt") }, output, "secret");
                string zipFile = Path.Combine(output, name);
                Assert.True(zip.isZipPassword(zipFile));
                Assert.Equal(-1, zip.Extract_ZipFile(zipFile, output, "wrong", ""));
                // Three files come back: a.txt and the two images inside Photos, including the
                // nested folder.
                Assert.Equal(3, zip.Extract_ZipFile(zipFile, output, "secret", ""));
                // The archive unpacks into a folder named after the archive without its extension.
                string unzipped = Path.Combine(output, Path.GetFileNameWithoutExtension(name));
                Assert.Equal("q.png", File.ReadAllText(Path.Combine(unzipped, "Photos", "2024", "q.png")));
                Assert.Equal("a.txt", File.ReadAllText(Path.Combine(unzipped, "a.txt")));
                string folderOnly = zip.Create_Zip_For_Email(new ArrayList { Path.Combine(source, "Photos") }, output, "");
                // An archive of the folder alone holds just the two images.
                Assert.Equal(2, zip.Extract_ZipFile(Path.Combine(output, folderOnly), output, "", ""));

                // "bad404" passes this zip's one-byte password check and then fails the CRC.
                string locked = Path.Combine(output, "locked.zip");
                File.WriteAllBytes(locked, System.Convert.FromBase64String(LockedZip));
                Assert.Equal(-1, zip.Extract_ZipFile(locked, output, "bad404", ""));
                // The locked folder is created but stays empty, so a failed check writes no file.
                Assert.Empty(Directory.GetFiles(Path.Combine(output, "locked")));
            }
        }
    }
}
