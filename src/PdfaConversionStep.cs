using System;
using System.Collections.Generic;

using System.Windows.Forms;

namespace PDFAConverter
{
    /// <summary>
    /// Represents information about PDF/A conversion step.
    /// </summary>
    public class PdfaConversionStep
    {
        /// <summary>
        /// Gets or sets the description of step.
        /// </summary>
        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        /// <summary>
        /// Gets the child steps.
        /// </summary>
        public PdfaConversionStep[] Steps
        {
            get
            {
                // Returns a new array on each call, so adding or removing entries in it leaves
                // this step's children unchanged, while the child objects themselves are shared.
                return steps.ToArray();
            }
        }

        /// <summary>
        /// Clears information about this step.
        /// </summary>
        public void Clear()
        {
            this.description = "";
            this.steps.Clear();
        }

        /// <summary>
        /// Creates the sub step.
        /// </summary>
        /// <param name="description">Description of the sub step.</param>
        public PdfaConversionStep AddStep(string description)
        {
            // The new child starts empty and belongs only to this step's list.
            PdfaConversionStep subStep = new PdfaConversionStep();
            subStep.Description = description;
            this.steps.Add(subStep);
            return subStep;
        }

        /// <summary>
        /// Copies this step to destination step.
        /// </summary>
        /// <param name="step">The step to copy.</param>
        internal void CopyTo(PdfaConversionStep step)
        {
            // The destination's old description and children are dropped first, so the result
            // holds only this step's tree and not a merge.
            step.Clear();
            step.Description = Description;

            foreach (PdfaConversionStep subStep in steps)
            {
                PdfaConversionStep copyingSubStep = new PdfaConversionStep();
                // Recursion copies each level, so the destination shares no step objects with this
                // tree.
                subStep.CopyTo(copyingSubStep);
                step.steps.Add(copyingSubStep);
            }
        }

        /// <summary>
        /// Starts empty rather than null, matching what Clear sets.
        /// </summary>
        private string description = "";
        private List<PdfaConversionStep> steps = new List<PdfaConversionStep>();
    }
}
