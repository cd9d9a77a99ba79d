/*
 * Holds one ZipStorer entry in memory. Entries that are not folders are extracted into a stream
 * rewound to its start, so readers begin at byte zero, and Dispose releases that stream.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace PDFAConverter
{
    internal class MyZipEntry : IDisposable
    {
        internal MemoryStream stream = null;
        internal bool isFolder = false;
        internal string fileName = "";
        internal string[] parts = null;

        internal MyZipEntry(ZipStorer zip, ZipStorer.ZipFileEntry entry)
        {
            fileName = entry.FilenameInZip;
            parts = fileName.Split(new char[] { '/', '\\' });
            // A trailing separator leaves an empty last part, so "docs/" splits into "docs" and ""
            // and counts as a folder.
            isFolder = parts[parts.Length - 1].Length == 0;
            if (!isFolder)
            {
                stream = new MemoryStream();
                zip.ExtractFile(entry, stream);
                stream.Seek(0, SeekOrigin.Begin);
            }
        }
        public void Dispose()
        {
            if (stream != null)
            {
                stream.Dispose();
                stream = null;
            }
        }
    }
}
