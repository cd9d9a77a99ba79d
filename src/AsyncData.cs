using System;
using System.Collections.Generic;
using System.IO;

namespace PDFAConverter
{
    /// <summary>
    /// Represents data of asynchronous converter.
    /// </summary>
    public class AsyncData : ConverterData
    {
        #region Delegates

        /// <summary>
        /// Handling finishing of converting.
        /// </summary>
        public delegate void FinishedDelegate();

        #endregion


        #region Events

        /// <summary>
        /// Occurs when converting is finished.
        /// </summary>
        public event FinishedDelegate Finished = null;


        #endregion


        #region Properties

        /// <summary>
        /// True, if specified element a saved;
        /// otherwise, false.
        /// </summary>
        public bool Saved
        {
            // Starts as false in Init for every constructor.
            get;
            set;
        }

        /// <summary>
        /// File path to the input document.
        /// </summary>
        public string InputFile { get; private set; }

        /// <summary>
        /// File path to the output document.
        /// </summary>
        public string OutputFile { get; private set; }
 
        /// <summary>
        /// Stream contains the input document.
        /// </summary>
        public Stream InputStream { get; private set; }

        /// <summary>
        /// Stream contains the output (converted) document.
        /// </summary>
        public Stream OutputStream { get; private set; }

        /// <summary>
        /// The current status of converting.
        /// </summary>
        public Status ProcessingStatus { get; internal set; }

        /// <summary>
        /// Gets a <see cref="List{T}"/>, that represent a list of additional files to attach.
        /// </summary>
        internal List<Attachment> AdditionalAttachments { get; set; }

        /// <summary>
        /// A stream with a zugferd invoice.
        /// </summary>
        internal Stream Invoice { get; set; }

        /// <summary>
        /// Use internal zugferd invoice generation on input xml failure.
        /// </summary>
        internal bool UseInternalInvoice { get; set; }

        /// <summary>
        /// Split pdf by parts file names.
        /// </summary>
        internal string[] Parts { get; set; }

        /// <summary>
        /// The current path.
        /// </summary>
        internal string Path { get; set; }

        /// <summary>
        /// Represent the result of converting.
        /// </summary>
        public PdfaConversionResult Result = null;

        #endregion


        #region Enum

        /// <summary>
        /// Every constructor leaves a job at started. Only code in this assembly can move it on,
        /// because the setter is internal.
        /// </summary>
        public enum Status
        {
            started,
            working,
            succeeded,
            error
        }

        #endregion


        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncData"/> class
        /// with the input and output streams.
        /// </summary>
        /// <param name="inputStream">Input stream for converting.</param>
        /// <param name="outputStream">Output stream for converting.</param>
        public AsyncData(Stream inputStream, Stream outputStream)
        {
            // init all fields with start values
            Init();

            // set input stream
            InputStream = inputStream;
            // set output stream
            OutputStream = outputStream;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncData"/> class
        /// with the input and output file paths.
        /// </summary>
        /// <param name="inputFile">Input file for converting.</param>
        /// <param name="outputFile">Output file for converting.</param>
        public AsyncData(string inputFile, string outputFile)
        {
            // init all fields with start values
            Init();

            // set input file
            InputFile = inputFile;

            // set output file
            OutputFile = outputFile;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncData"/> class
        /// with the input file path.
        /// </summary>
        /// <param name="filePath">Input output file for converting.</param>
        public AsyncData(string filePath)
        {
            // init all fields with start values
            Init();

            // set input file
            InputFile = filePath;

            //set status: is started
            ProcessingStatus = Status.started;
        }

        /// <summary>
        /// Init all fields with start values.
        /// </summary>
        private void Init()
        {
            // set paths of files as empty
            InputStream = null;
            // Only one pair, files or streams, is set by a constructor. The other pair stays null
            // or empty, which tells which source and destination a job uses.
            OutputStream = null;
            // Empty rather than null, so path checks see "" for a stream job.
            InputFile = "";
            OutputFile = "";

            //set status: is started
            ProcessingStatus = Status.started;

            // CopyTo adds to the target's Attachments and AdditionalAttachments without a null
            // check, so both lists must exist before an instance is used as a copy target.
            Attachments = new List<Attachment>();
            AdditionalAttachments = new List<Attachment>();
            // CopyTo writes into the target's existing Compression instead of replacing it, so
            // this instance must be created here.
            Compression = new CompressionSettings();

            // A null Invoice means no invoice stream has been assigned to this job.
            Invoice = null;
            Parts = null;
            // Reset to "" so the value is never null after construction.
            Path = "";
            Saved = false;
        }

        #endregion


        #region Methods

        /// <summary>
        /// Raise the event Finished.
        /// </summary>
        internal void RiseFinished()
        {
            // Nothing happens when no handler is attached.
            if (Finished != null)
                Finished();
        }
        #endregion
    }
}
