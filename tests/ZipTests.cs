/*
 * Builds a small zip in memory and reads it back through ZipStorer, wrapping each entry in
 * MyZipEntry. A folder entry gives no stream. A file entry splits its name into path parts and
 * gives a stream rewound to its start. Last, a chain of ZipFolder objects is turned into a path.
 */
using System.IO;
using System.IO.Compression;
using Xunit;

namespace PDFAConverter.Tests
{
    public class ZipTests
    {
        [Fact]
        public void ZipEntriesAreHeldInMemoryAndFoldersGiveTheirPath()
        {
            MemoryStream ms = new MemoryStream();
            // The last argument keeps the memory stream open after the archive is disposed, so it
            // can be read back below.
            using (ZipArchive archive = new ZipArchive(ms, ZipArchiveMode.Create, true))
            {
                archive.CreateEntry("docs/");
                using (StreamWriter writer = new StreamWriter(archive.CreateEntry("docs/a.txt").Open()))
                {
                    writer.Write("hello");
                }
            }
            // Rewinds the stream, since writing left it at the end and reading the archive starts
            // at position 0.
            ms.Position = 0;

            using (ZipStorer zip = ZipStorer.Open(ms, FileAccess.Read))
            {
                var entries = zip.ReadCentralDir();
                // Entries keep their creation order, so index 0 is the "docs/" folder and index 1
                // is the file.
                using (MyZipEntry folder = new MyZipEntry(zip, entries[0]))
                {
                    Assert.True(folder.isFolder);
                    Assert.Null(folder.stream);
                }
                using (MyZipEntry file = new MyZipEntry(zip, entries[1]))
                {
                    Assert.False(file.isFolder);
                    Assert.Equal(new[] { "docs", "a.txt" }, file.parts);
                    // The entry's bytes are already copied into the stream and rewound, so reading
                    // starts at the first byte.
                    Assert.Equal(0, file.stream.Position);
                    Assert.Equal("hello", new StreamReader(file.stream).ReadToEnd());
                }
            }

            ZipFolder root = new ZipFolder();
            ZipFolder a = new ZipFolder { name = "a", parent = root };
            ZipFolder b = new ZipFolder { name = "b", parent = a };
            // Each folder adds a backslash and its name, and the nameless root adds nothing.
            Assert.Equal("\\a\\b", b.GetPath());
        }
    }
}
