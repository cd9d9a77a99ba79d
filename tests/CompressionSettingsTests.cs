/*
 * Checks how compression settings travel through XML attributes, through CopyTo and through Clear.
 * Two tests build a settings object with every field changed, save it, and compare the saved XML
 * strings. That compares all attributes at once instead of property by property. Other tests check
 * how missing attributes, culture and non-numeric text are handled.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Xml;
using Xunit;

namespace PDFAConverter.Tests
{
    public class CompressionSettingsTests
    {
        private static XmlElement NewElement()
        {
            return new XmlDocument().CreateElement("compression");
        }

        private static string Saved(CompressionSettings cs)
        {
            XmlElement xe = NewElement();
            cs.SaveToXml(xe);
            return xe.OuterXml;
        }

        /// <summary>
        /// Sets fourteen properties, the same number of attributes the first test expects the save
        /// to write.
        /// </summary>
        private static CompressionSettings Changed()
        {
            return new CompressionSettings
            {
                Resolution = 300, Color = 1, Compression = 3, JPEGQuality = 90,
                JPEG2000CompressionType = 1, JPEG2000CompressionRatio = 40, JPEG2000FileFormat = 2,
                ZIPLevel = 9, JBIG2Lossy = true, JBIG2Inaccuracy = 25, JBIG2MMR = true,
                JBIG2UseSymbolDictionary = false, JBIG2DictionarySize = 100, JBIG2UseGlobals = false,
            };
        }

        [Fact]
        public void SaveToXmlAndLoadFromXmlKeepEverySetting()
        {
            CompressionSettings cs = Changed();
            XmlElement xe = NewElement();
            cs.SaveToXml(xe);
            // One attribute per setting: fourteen, matching the properties set by Changed.
            Assert.Equal(14, xe.Attributes.Count);

            CompressionSettings loaded = new CompressionSettings();
            loaded.LoadFromXml(xe);
            Assert.Equal(300, loaded.Resolution);
            Assert.True(loaded.JBIG2Lossy);
            Assert.False(loaded.JBIG2UseGlobals);
            // Saving the loaded copy and comparing the XML strings checks every setting, not just
            // the three asserted above.
            Assert.Equal(Saved(cs), Saved(loaded));

            CompressionSettings copy = new CompressionSettings();
            // CopyTo must give the same saved form as the XML round trip.
            cs.CopyTo(copy);
            Assert.Equal(Saved(cs), Saved(copy));
        }

        [Fact]
        public void MissingAttributesAndClearGiveTheDefaults()
        {
            string defaults = Saved(new CompressionSettings());

            CompressionSettings loaded = Changed();
            // An element with no attributes resets every setting to its default, so values loaded
            // earlier are not kept.
            loaded.LoadFromXml(NewElement());
            Assert.Equal(defaults, Saved(loaded));

            CompressionSettings cleared = Changed();
            cleared.Clear();
            Assert.Equal(defaults, Saved(cleared));
        }

        [Fact]
        public void FractionalRatioSurvivesTheRoundTripInAnyCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // German formatting uses a comma as the decimal separator, so this forces the case
            // where culture-dependent formatting would write "12,5" instead of "12.5".
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                XmlElement xe = NewElement();
                new CompressionSettings { JPEG2000CompressionRatio = 12.5f }.SaveToXml(xe);
                Assert.Equal("12.5", xe.GetAttribute("jpeg2000-compression-ratio"));
                CompressionSettings loaded = new CompressionSettings();
                loaded.LoadFromXml(xe);
                Assert.Equal(12.5f, loaded.JPEG2000CompressionRatio);
            }
            finally
            {
                // Restores the thread's culture even when an assertion fails, so later tests on
                // the thread are not affected.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void LoadFromXmlTakesOnlyLowercaseYesAndThrowsOnText()
        {
            XmlElement xe = NewElement();
            // Neither the capitalized "Yes" nor "true" is read as true for the JBIG2 flags.
            xe.SetAttribute("jbig2-lossy", "Yes");
            xe.SetAttribute("jbig2-use-dict", "true");
            CompressionSettings cs = new CompressionSettings();
            cs.LoadFromXml(xe);
            Assert.False(cs.JBIG2Lossy);
            Assert.False(cs.JBIG2UseSymbolDictionary);

            xe.SetAttribute("zip-level", "six");
            // Non-numeric text in a numeric attribute throws FormatException instead of falling
            // back to the default.
            Assert.Throws<FormatException>(() => cs.LoadFromXml(xe));
        }
    }
}
