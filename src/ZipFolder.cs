/*
 * Forms a tree of zip folders, each holding its parent, its child folders and its file entries.
 * GetPath walks up the parent links to build a path joined with backslashes.
 */
using System.Collections.Generic;
using System.IO.Compression;

namespace PDFAConverter
{
    internal class ZipFolder
    {
        internal ZipFolder parent = null;
        internal string name = "";
        internal List<ZipFolder> folders = new List<ZipFolder>();
        internal List<ZipStorer.ZipFileEntry> entries = new List<ZipStorer.ZipFileEntry>();

        internal string GetPath()
        {
            string path = name;
            ZipFolder parent = this.parent;
            while (parent != null)
            {
                // Each ancestor is prepended, so folder c under b under a gives a\b\c.
                path = parent.name + "\\" + path;
                parent = parent.parent;
            }
            return path;
        }
    }
}
