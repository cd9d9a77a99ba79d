/*
 * Builds one conversion job that reads input.pdf, targets PDF/A level 2b, sets three compression
 * options and attaches a file. It saves the compression settings as attributes of one XML element
 * and prints the XML. It then reads them back into fresh settings and copies the whole job into a
 * second job, printing selected values of each.
 */
using System;
using System.Xml;

namespace PDFAConverter.Example
{
    /// <summary>
    /// Sets up a conversion job, saves and loads its compression settings, and copies the job.
    /// </summary>
    internal class Program
    {
        private static void Main()
        {
            AsyncData job = new AsyncData("input.pdf", "output.pdf");
            job.PdfaLevel = ConverterData.Conformance.conformance2b;
            job.Compression.Resolution = 300;
            job.Compression.JPEGQuality = 85;
            job.Compression.JBIG2Lossy = true;
            job.Attachments.Add(new Attachment("invoice.xml"));

            XmlDocument doc = new XmlDocument();
            XmlElement xe = doc.CreateElement("compression");
            doc.AppendChild(xe);
            // Each setting becomes one attribute on the element, so the printed XML is a single
            // empty element carrying them.
            job.Compression.SaveToXml(xe);
            Console.WriteLine(doc.OuterXml);

            CompressionSettings loaded = new CompressionSettings();
            // The fresh settings start at their defaults, and each attribute found on the element
            // replaces one of them.
            loaded.LoadFromXml(xe);
            Console.WriteLine("Loaded: resolution {0}, JPEG quality {1}, lossy JBIG2 {2}",
                loaded.Resolution, loaded.JPEGQuality, loaded.JBIG2Lossy);

            AsyncData copy = new AsyncData("input.pdf", "copy.pdf");
            // The copy was made with its own output file, so this only shows what CopyTo carries
            // over from the job.
            job.CopyTo(copy);
            Console.WriteLine("Copied: {0}, resolution {1}, attachment {2}, suffix {3}, status {4}",
                copy.PdfaLevel, copy.Compression.Resolution, copy.Attachments[0].Path, copy.Suffix,
                copy.ProcessingStatus);
        }
    }
}
