/*
 * Feeds progress events at three levels into a conversion result and checks the tree of steps they
 * build. A level 1 event names the root, level 2 adds a child of the root, and level 3 adds a
 * child under the latest level 2 step. CopyTo and Clear are checked on the same tree.
 */
using System.Linq;
using Vintasoft.Imaging;
using Xunit;

namespace PDFAConverter.Tests
{
    public class PdfaConversionResultTests
    {
        private static ProgressEventArgs E(string description)
        {
            return new ProgressEventArgs(description);
        }

        /// <summary>
        /// Renders a step as its description, followed by its children in parentheses when it has
        /// any.
        /// </summary>
        private static string Tree(PdfaConversionStep step)
        {
            if (step.Steps.Length == 0)
                return step.Description;
            return step.Description + "(" + string.Join(",", step.Steps.Select(Tree)) + ")";
        }

        [Fact]
        public void ProgressEventsBuildTheStepTreeAndCopyToCopiesIt()
        {
            PdfaConversionResult result = new PdfaConversionResult();
            // A level 3 event before any level 2 step leaves no trace in the tree.
            result.ProgressLevel3(null, E("dropped"));
            result.ProgressLevel1(null, E("Converting"));
            result.ProgressLevel2(null, E("Loading"));
            result.ProgressLevel3(null, E("page 1"));
            // A repeat of the last description adds no second child, but "page 1" under Saving is
            // new because it has a different parent.
            result.ProgressLevel3(null, E("page 1"));
            result.ProgressLevel3(null, E("page 2"));
            result.ProgressLevel2(null, E("Saving"));
            result.ProgressLevel3(null, E("page 1"));
            Assert.Equal("Converting(Loading(page 1,page 2),Saving(page 1))", Tree(result.Step));

            PdfaConversionResult copy = new PdfaConversionResult();
            copy.ProgressLevel2(null, E("old"));
            // The copy's own "old" step is replaced, and its steps are new objects rather than
            // shared ones.
            result.CopyTo(copy);
            Assert.Equal(Tree(result.Step), Tree(copy.Step));
            Assert.NotSame(result.Step.Steps[0], copy.Step.Steps[0]);

            result.Clear();
            result.ProgressLevel2(null, E("Saving"));
            result.ProgressLevel3(null, E("page 1"));
            // Clear empties the root description, so the rendering begins with "(" and the next
            // level 2 step attaches straight to the root.
            Assert.Equal("(Saving(page 1))", Tree(result.Step));
        }
    }
}
