using System;
using System.Globalization;
using System.Xml;

namespace PDFAConverter
{
    /// <summary>
    /// The compression settings that the application can specify
    /// when converting a PDF file to PDFA.
    /// </summary>
    public class CompressionSettings
    {
        /// <summary>
        /// Set the object back to its default values.
        /// </summary>
        public void Clear()
        {
            // These values must match the property initializers and the defaults used in
            // LoadFromXml, or a cleared object and a freshly built one will differ.
            Resolution = 200;
            Color = 2;
            Compression = 0;
            JPEGQuality = 70;
            JPEG2000CompressionType = 0;
            JPEG2000CompressionRatio = 20;
            JPEG2000FileFormat = 1;
            ZIPLevel = 6;
            JBIG2Lossy = false;
            JBIG2Inaccuracy = 50;
            JBIG2MMR = false;
            JBIG2UseSymbolDictionary = true;
            JBIG2DictionarySize = 6500;
            JBIG2UseGlobals = true;
        }
        /// <summary>
        /// Copy the properties in this class to cs.
        /// </summary>
        /// <param name="cs">Object to receive the compression settings.</param>
        public void CopyTo(CompressionSettings cs)
        {
            cs.Resolution = Resolution;
            cs.Color = Color;
            cs.Compression = Compression;
            cs.JPEGQuality = JPEGQuality;
            cs.JPEG2000CompressionType = JPEG2000CompressionType;
            cs.JPEG2000CompressionRatio = JPEG2000CompressionRatio;
            cs.JPEG2000FileFormat = JPEG2000FileFormat;
            cs.ZIPLevel = ZIPLevel;
            cs.JBIG2Lossy = JBIG2Lossy;
            cs.JBIG2Inaccuracy = JBIG2Inaccuracy;
            cs.JBIG2MMR = JBIG2MMR;
            cs.JBIG2UseSymbolDictionary = JBIG2UseSymbolDictionary;
            cs.JBIG2DictionarySize = JBIG2DictionarySize;
            cs.JBIG2UseGlobals = JBIG2UseGlobals;
        }

        /// <summary>
        /// Read the XML passed in to set the values in this class.
        /// </summary>
        /// <param name="xe">XML with the compressions settings.</param>
        public void LoadFromXml(XmlElement xe)
        {
            // Missing attributes fall back to the same defaults that Clear uses. A present but
            // non-numeric value makes Int32.Parse throw, and nothing is caught here, so settings
            // assigned before the failing attribute stay changed.
            Resolution = Int32.Parse(Converter.GetAttributeValue(xe, "resolution", "200"));
            Color = Int32.Parse(Converter.GetAttributeValue(xe, "color", "2"));
            Compression = Int32.Parse(Converter.GetAttributeValue(xe, "compression", "0"));
            JPEGQuality = Int32.Parse(Converter.GetAttributeValue(xe, "jpeg-quality", "70"));
            JPEG2000FileFormat = Int32.Parse(Converter.GetAttributeValue(xe, "jpeg2000-format", "1"));
            JPEG2000CompressionType = Int32.Parse(Converter.GetAttributeValue(xe, "jpeg2000-compression-type", "0"));
            // The ratio is parsed as a float in the invariant culture, the way SaveToXml writes it.
            JPEG2000CompressionRatio = Single.Parse(Converter.GetAttributeValue(xe, "jpeg2000-compression-ratio", "20"), CultureInfo.InvariantCulture);
            ZIPLevel = Int32.Parse(Converter.GetAttributeValue(xe, "zip-level", "6"));
            // Boolean attributes count as true only for the exact lowercase "yes". Any other text,
            // including "Yes" or "true", reads as false.
            JBIG2Lossy = Converter.GetAttributeValue(xe, "jbig2-lossy", "no") == "yes";
            JBIG2Inaccuracy = Int32.Parse(Converter.GetAttributeValue(xe, "jbig2-inaccuracy", "50"));
            JBIG2MMR = Converter.GetAttributeValue(xe, "jbig2-mmr", "no") == "yes";
            // Because its default is "yes", this flag stays on when the attribute is missing. It
            // turns off only for a value other than "yes".
            JBIG2UseSymbolDictionary = Converter.GetAttributeValue(xe, "jbig2-use-dict", "yes") == "yes";
            JBIG2DictionarySize = Int32.Parse(Converter.GetAttributeValue(xe, "jbig2-dict-size", "6500"));
            JBIG2UseGlobals = Converter.GetAttributeValue(xe, "jbig2-use-globals", "yes") == "yes";
        }
        /// <summary>
        /// Save the compression settings to the XML element passed in.
        /// </summary>
        /// <param name="xe">This function will set attributes in this XML element that represents the settings in this object.</param>
        public void SaveToXml(XmlElement xe)
        {
            Converter.AddAttribute(xe, "resolution", Resolution.ToString());
            Converter.AddAttribute(xe, "color", Color.ToString());
            Converter.AddAttribute(xe, "compression", Compression.ToString());
            Converter.AddAttribute(xe, "jpeg-quality", JPEGQuality.ToString());
            Converter.AddAttribute(xe, "jpeg2000-format", JPEG2000FileFormat.ToString());
            Converter.AddAttribute(xe, "jpeg2000-compression-type", JPEG2000CompressionType.ToString());
            // The float is written in the invariant culture, so any ratio survives the round trip.
            Converter.AddAttribute(xe, "jpeg2000-compression-ratio", JPEG2000CompressionRatio.ToString(CultureInfo.InvariantCulture));
            Converter.AddAttribute(xe, "zip-level", ZIPLevel.ToString());
            // Booleans are written as "yes" or "no" to match what LoadFromXml compares against.
            Converter.AddAttribute(xe, "jbig2-lossy", JBIG2Lossy ? "yes" : "no");
            Converter.AddAttribute(xe, "jbig2-inaccuracy", JBIG2Inaccuracy.ToString());
            Converter.AddAttribute(xe, "jbig2-mmr", JBIG2MMR ? "yes" : "no");
            Converter.AddAttribute(xe, "jbig2-use-dict", JBIG2UseSymbolDictionary ? "yes" : "no");
            Converter.AddAttribute(xe, "jbig2-dict-size", JBIG2DictionarySize.ToString());
            Converter.AddAttribute(xe, "jbig2-use-globals", JBIG2UseGlobals ? "yes" : "no");
        }
        /// <summary>
        /// Resolution. This is the resolution to use when creating an external
        /// color image. This should be set to 200, 300, or 400.
        /// </summary>
        public int Resolution { get; set; } = 200;

        /// <summary>
        /// Color. This determines the color space in the final PDFA file.
        /// </summary>
        public int Color { get; set; } = 2;
        /// <summary>
        /// Compression. The compression to use for color, CMYK and Grayscale images.
        /// </summary>
        public int Compression { get; set; } = 0;
        /// <summary>
        /// The JPEG quality to use for images compressed with JPEG
        /// </summary>
        public int JPEGQuality { get; set; } = 70;

        /// <summary>
        /// JPEG2000 Compression type. (Lossy, Lossless).
        /// </summary>
        public int JPEG2000CompressionType { get; set; } = 0;
        /// <summary>
        /// JPEG2000 Compression ratio. This is how much the file should be compressed.
        /// </summary>
        public float JPEG2000CompressionRatio { get; set; } = 20;
        /// <summary>
        ///  JPEG2000 File format. (JP2, J2K)
        /// </summary>
        public int JPEG2000FileFormat { get; set; } = 1;

        /// <summary>
        /// ZIP level. The amount of compression. 1-9, with 6 being 
        /// the default.
        /// </summary>
        public int ZIPLevel { get; set; } = 6;

        /// <summary>
        /// Lossy JBIG2 compression
        /// </summary>
        public bool JBIG2Lossy { get; set; } = false;

        /// <summary>
        /// JBIG2 Inaccuracy. This is used when doing lossy
        /// JBIG2 compression only and dictates how inaccurate 
        /// the lossy compression should be.
        /// </summary>
        public int JBIG2Inaccuracy { get; set; } = 50;

        /// <summary>
        /// Use MMR
        /// </summary>
        public bool JBIG2MMR { get; set; } = false;

        /// <summary>
        /// Use symbol dictionary encoding.
        /// </summary>
        public bool JBIG2UseSymbolDictionary { get; set; } = true;

        /// <summary>
        /// JBIG2 Dictionary size. In my testing, I have seen using a smaller
        /// dictionary size may overcompress which causes the dictionary encoding
        /// to lose even more information.
        /// </summary>
        public int JBIG2DictionarySize { get; set; } = 6500;

        /// <summary>
        /// Is it acceptable to use a global dictionary?
        /// </summary>
        public bool JBIG2UseGlobals { get; set; } = true;
    }
}
