using System;
using System.Collections.Generic;
using System.Linq;
using Vintasoft.Imaging;

namespace PDFAConverter
{
    /// <summary>
    /// Progress tracking of PDFA conversion.
    /// The PDFA conversion process can be complicated and may take
    /// a significant amount of time. While it is running, this class can
    /// provide status messages as to the current step. The calling application
    /// can use this information from any thread after it has started 
    /// the conversion process. The application can implement timers or use events
    /// coming from the Converter class to ask for progress periodically.
    /// The information from this class is in human-readable form.
    /// </summary>
    public class PdfaConversionResult
    {
        private PdfaConversionStep step = new PdfaConversionStep();
        private PdfaConversionStep s2 = null;
        private PdfaConversionStep s3 = null;
        /// <summary>
        /// Returns the top level PDFA conversion step.
        /// </summary>
        public PdfaConversionStep Step
        {
            get { return step; }
        }
        /// <summary>
        /// Clear the data in this class. This isn't typically called
        /// by the application.
        /// </summary>
        public void Clear()
        {
            step.Clear();
            s2 = null;
            s3 = null;
        }
        /// <summary>
        /// Level 1 only renames the top step and never adds children.
        /// </summary>
        internal void ProgressLevel1(object sender, ProgressEventArgs e)
        {
            if (e.Description != step.Description)
            {
                step.Description = e.Description;
            }
        }
        internal void ProgressLevel2(object sender, ProgressEventArgs e)
        {
            // A new level 2 step is added each time the description changes. The level 3 tracker
            // is reset so that later detail is attached under the new step.
            if (s2 == null || e.Description != s2.Description)
            {
                s2 = step.AddStep(e.Description);
                s3 = null;
            }
        }
        internal void ProgressLevel3(object sender, ProgressEventArgs e)
        {
            // Level 3 messages are dropped until some level 2 step exists. Repeating the same
            // description one after another adds only one step.
            if (e.Description != null && s2 != null && (s3 == null || s3.Description != e.Description))
            {
                s3 = s2.AddStep(e.Description);
            }
        }
        internal void CopyTo(PdfaConversionResult result)
        {
            step.CopyTo(result.step);
        }
    }
}
