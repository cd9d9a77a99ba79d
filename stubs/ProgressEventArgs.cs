// Stand-in for the imaging SDK's ProgressEventArgs, which is not served here. It carries only the
// description that PdfaConversionResult reads.
using System;

namespace Vintasoft.Imaging
{
    /// <summary>
    /// Progress event data with a human-readable description.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressEventArgs"/> class.
        /// </summary>
        /// <param name="description">Description of the current step.</param>
        public ProgressEventArgs(string description)
        {
            Description = description;
        }

        /// <summary>
        /// Gets the description of the current step.
        /// </summary>
        public string Description { get; }
    }
}
