using System.Xml;

namespace PDFAConverter
{
    /// <summary>
    /// Reads and writes the attributes of the XML elements that hold the settings.
    /// </summary>
    internal static class Converter
    {
        /// <summary>
        /// Returns the value of the attribute, or the default value when the element has no such
        /// attribute.
        /// </summary>
        /// <param name="xe">Element to read.</param>
        /// <param name="name">Name of the attribute.</param>
        /// <param name="defaultValue">Value to return for a missing attribute.</param>
        internal static string GetAttributeValue(XmlElement xe, string name, string defaultValue)
        {
            return xe.HasAttribute(name) ? xe.GetAttribute(name) : defaultValue;
        }

        /// <summary>
        /// Sets the attribute on the element.
        /// </summary>
        /// <param name="xe">Element to write.</param>
        /// <param name="name">Name of the attribute.</param>
        /// <param name="value">Value of the attribute.</param>
        internal static void AddAttribute(XmlElement xe, string name, string value)
        {
            xe.SetAttribute(name, value);
        }
    }
}
