using System;
using System.Collections.Generic;
using System.IO;

namespace PDFAConverter
{
    public class ConverterData
    {
        /// <summary>
        /// Copy this instance to new instance.
        /// </summary>
        /// <param name="newData">New data.</param>
        public void CopyTo(ConverterData newData)
        {
            // A derived class may set Attachments to null, so the source list is checked.
            if (Attachments != null)
            {
                foreach (var f in Attachments)
                {
                    // The target list is appended to, not cleared. Each item goes through Copy
                    // rather than being shared.
                    newData.Attachments.Add(f.Copy());
                }
            }
            

            newData.ConvertToImageOnFail = ConvertToImageOnFail;
            // The target's Compression must already exist; the constructor creates it.
            Compression.CopyTo(newData.Compression);

            newData.PdfaLevel = PdfaLevel;
            newData.Suffix = Suffix;
            newData.ZugferdInvoicePath = ZugferdInvoicePath;
            newData.ZugferdLevel = ZugferdLevel;
            // This assigns the base property. A derived class that declares its own member with
            // this name, as AsyncData does, keeps that value separate.
            newData.UseInternalInvoice = UseInternalInvoice;
            // Only the reference is copied, so both instances read the same stream and share its
            // position.
            newData.ZugferdInvoiceStream = ZugferdInvoiceStream;
            newData.Title = Title;
            newData.Subject = Subject;
            newData.Author = Author;
            newData.Keywords = Keywords;
        }

        /// <summary>
        /// Members take numbers by position, starting at 0. Inserting or reordering members changes
        /// their values and the default of PdfaLevel.
        /// </summary>
        public enum Conformance
        {
            conformance1b,
            conformance2b,
            conformance3b,
            conformanceZugferd,
            conformance1a,
            conformance2a,
            conformance3a,
            conformanceZugferd21,
            conformanceFacturX,
            conformanceZugferdAuto,
        }

        /// <summary>
        /// Defaults to conformance1b, the member with value 0, until it is set.
        /// </summary>
        public Conformance PdfaLevel { get; set; }

        public CompressionSettings Compression { get; set; }

        /// <summary>
        /// List for attaching files (invoice).
        /// </summary>
        public List<Attachment> Attachments { get; protected set; }

        /// <summary>
        /// Path to invoice xml (ZUGFeRD) or empty string (generate new invoice). Only for zugferd (required).
        /// </summary>
        public string ZugferdInvoicePath { get; set; }

        /// <summary>
        /// Use internal zugferd invoice generation on input xml failure.
        /// </summary>
        public bool UseInternalInvoice { get; set; }

        /// <summary>
        /// ZUGFeRD version. Possible values: ZUGFeRD10, ZUGFeRD20, XRechnung, XRechnung12, XRechnung20, FacturX.
        /// </summary>
        public string ZugferdLevel { get; set; }

        /// <summary>
        /// Stream to invoice xml (ZUGFeRD).
        /// </summary>
        public Stream ZugferdInvoiceStream { get; set; }

        /// <summary>
        /// The field initializer runs for every constructor, so Errors is never null. CopyTo does
        /// not carry errors over to the copy.
        /// </summary>
        private List<KeyValuePair<string, bool>> errors =  new List<KeyValuePair<string, bool>>();

        /// <summary>
        /// List of errors.
        /// </summary>
        public List<KeyValuePair<string, bool>> Errors
        {
            // There is no setter, so callers add to this same list rather than replacing it.
            get { return errors; }
        }

        /// <summary>
        /// Convert to image on fail.
        /// </summary>
        public bool ConvertToImageOnFail { get; set; }

        /// <summary>
        /// Output file suffix (default: "_PDFA" (for PDF/A)).
        /// </summary>
        public string Suffix { get; set; }

        /// <summary>
        /// Title.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Subject.
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// Author.
        /// </summary>
        public string Author { get; set; }

        /// <summary>
        /// Comma separated keywords.
        /// </summary>
        public string Keywords { get; set; }

        /// <summary>
        /// Attachments and Compression start empty and at their defaults, Suffix at "_PDFA"; the
        /// other strings stay null until they are set.
        /// </summary>
        public ConverterData()
        {
            Compression = new CompressionSettings();
            Attachments = new List<Attachment>();
            Suffix = "_PDFA";
        }
    }
}
