/*
 * Looks up MIME types by extension and extensions by MIME type, ignoring case in both directions.
 * Unknown keys give an empty string instead of throwing.
 */
using Xunit;

namespace PDFAConverter.Tests
{
    public class MimeTypesTests
    {
        [Fact]
        public void LookupsGoBothWaysAndGiveEmptyForUnknown()
        {
            Assert.Equal("application/pdf", MimeTypes.GetMimeType("PDF"));
            Assert.Equal("pdf", MimeTypes.GetExtension("Application/PDF"));
            // A MIME type that several extensions share maps back to just one of them, here jfif.
            Assert.Equal("jfif", MimeTypes.GetExtension("image/jpeg"));
            Assert.Equal("x-world/x-3dmf", MimeTypes.GetMimeType("3dm"));
            Assert.Equal("text/css", MimeTypes.GetMimeType("css"));
            Assert.Equal("3dm", MimeTypes.GetExtension("x-world/x-3dmf"));
            Assert.Equal("", MimeTypes.GetMimeType("nosuch"));
            Assert.Equal("", MimeTypes.GetExtension("no/such"));
        }
    }
}
