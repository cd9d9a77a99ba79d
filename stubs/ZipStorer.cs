// Stand-in for the ZipStorer library, which is not served here. It has only the members that
// PDFAConverter calls, and hands the real reading to the framework's ZipArchive.
using System.Collections.Generic;

namespace System.IO.Compression
{
    /// <summary>
    /// Reads the entries of a zip archive held in a stream.
    /// </summary>
    public class ZipStorer : IDisposable
    {
        /// <summary>
        /// One entry of the archive.
        /// </summary>
        public class ZipFileEntry
        {
            /// <summary>
            /// Full name of the entry in the archive; a folder's ends in a separator.
            /// </summary>
            public string FilenameInZip;

            internal ZipArchiveEntry entry;
        }

        private ZipArchive archive;

        /// <summary>
        /// Opens the zip archive in the stream.
        /// </summary>
        /// <param name="stream">Stream holding the archive.</param>
        /// <param name="access">Read, or write access to update it.</param>
        public static ZipStorer Open(Stream stream, FileAccess access)
        {
            ZipStorer zip = new ZipStorer();
            zip.archive = new ZipArchive(stream, access == FileAccess.Read ? ZipArchiveMode.Read : ZipArchiveMode.Update, true);
            return zip;
        }

        /// <summary>
        /// Lists the entries of the archive in their stored order.
        /// </summary>
        public List<ZipFileEntry> ReadCentralDir()
        {
            List<ZipFileEntry> entries = new List<ZipFileEntry>();
            foreach (ZipArchiveEntry e in archive.Entries)
            {
                entries.Add(new ZipFileEntry { FilenameInZip = e.FullName, entry = e });
            }
            return entries;
        }

        /// <summary>
        /// Writes the uncompressed bytes of the entry into the stream.
        /// </summary>
        /// <param name="entry">Entry to extract.</param>
        /// <param name="stream">Stream to receive the bytes.</param>
        public void ExtractFile(ZipFileEntry entry, Stream stream)
        {
            using (Stream s = entry.entry.Open())
            {
                s.CopyTo(stream);
            }
        }

        /// <summary>
        /// Closes the archive; the stream it was opened on stays open.
        /// </summary>
        public void Dispose()
        {
            archive.Dispose();
        }
    }
}
