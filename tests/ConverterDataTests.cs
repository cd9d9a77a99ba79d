/*
 * Checks how conversion jobs copy their options and how each constructor fills the input and
 * output fields. CopyTo is expected to give independent attachment and compression objects while
 * leaving errors behind. Copying also works between a plain ConverterData and an AsyncData in
 * either direction. The tests also check that every job starts in the started status, and that the
 * finished event reaches only handlers present when it is raised.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace PDFAConverter.Tests
{
    public class ConverterDataTests
    {
        [Fact]
        public void CopyToCopiesOptionsAndAttachmentsButNotErrors()
        {
            AsyncData source = new AsyncData("in.pdf", "out.pdf");
            source.Attachments.Add(new Attachment("invoice.xml"));
            source.Compression.Resolution = 300;
            source.PdfaLevel = ConverterData.Conformance.conformance3b;
            source.ConvertToImageOnFail = true;
            source.Suffix = "_A";
            source.Title = "Title";
            source.ZugferdLevel = "ZUGFeRD20";
            // An error is recorded so the test can show that errors are not carried over.
            source.Errors.Add(new KeyValuePair<string, bool>("failed", true));

            // The target is built from streams, so copying does not depend on how the two jobs
            // were created.
            AsyncData target = new AsyncData(new MemoryStream(), new MemoryStream());
            source.CopyTo(target);

            Assert.Equal("invoice.xml", target.Attachments[0].Path);
            Assert.NotSame(source.Attachments[0], target.Attachments[0]);
            // Attachments and compression settings are copied as new objects, so later changes to
            // the target leave the source alone.
            Assert.NotSame(source.Compression, target.Compression);
            Assert.Equal(300, target.Compression.Resolution);
            Assert.Equal(ConverterData.Conformance.conformance3b, target.PdfaLevel);
            Assert.True(target.ConvertToImageOnFail);
            Assert.Equal("_A", target.Suffix);
            Assert.Equal("Title", target.Title);
            Assert.Equal("ZUGFeRD20", target.ZugferdLevel);
            // The error list on the target stays empty.
            Assert.Empty(target.Errors);
        }

        [Fact]
        public void PlainConverterDataHasDefaultsAndCopiesBothWays()
        {
            ConverterData data = new ConverterData();
            Assert.Equal("_PDFA", data.Suffix);
            data.CopyTo(new AsyncData("a.pdf"));
            new AsyncData("a.pdf").CopyTo(data);
            // Copying a fresh AsyncData back into data restores its default resolution of 200.
            Assert.Equal(200, data.Compression.Resolution);
        }

        [Fact]
        public void EveryAsyncDataStartsAtStartedAndRiseFinishedCallsTheHandlers()
        {
            MemoryStream input = new MemoryStream();
            AsyncData streams = new AsyncData(input, new MemoryStream());
            Assert.Same(input, streams.InputStream);
            // A job made from streams holds the stream itself and an empty input file name.
            Assert.Equal("", streams.InputFile);

            AsyncData files = new AsyncData("in.pdf", "out.pdf");
            Assert.Equal("out.pdf", files.OutputFile);
            Assert.Null(files.InputStream);

            AsyncData single = new AsyncData("in.pdf");
            Assert.Equal("in.pdf", single.InputFile);
            Assert.Equal("", single.OutputFile);

            foreach (AsyncData data in new[] { streams, files, single })
            {
                Assert.Equal(AsyncData.Status.started, data.ProcessingStatus);
            }

            int calls = 0;
            // Raising the event with no handler attached must not throw.
            single.RiseFinished();
            single.Finished += () => calls++;
            single.RiseFinished();
            // The handler added between the two raises runs only once, on the second raise.
            Assert.Equal(1, calls);
        }
    }
}
