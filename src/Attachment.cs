namespace PDFAConverter
{
    /// <summary>
    /// A file to attach to the output document.
    /// </summary>
    public class Attachment
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Attachment"/> class.
        /// </summary>
        /// <param name="path">Path of the file to attach.</param>
        public Attachment(string path)
        {
            Path = path;
        }

        /// <summary>
        /// Path of the file to attach.
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// Creates a new attachment with the same path.
        /// </summary>
        public Attachment Copy()
        {
            return new Attachment(Path);
        }
    }
}
