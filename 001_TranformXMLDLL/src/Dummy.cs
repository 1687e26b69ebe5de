using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace TranformXMLDLL
{
    public class Dummy
    {
        public static void BGTransform(string pXMLFile, string pXSLTFile, string pSQLoutput)
        {
            // Create the XPathDocument without resolving external entities
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            // Parse instead of the default Prohibit, so input carrying a DTD loads rather than
            // throwing.
            readerSettings.DtdProcessing = DtdProcessing.Parse;
            // With no resolver, external entities and DTDs are never fetched.
            readerSettings.XmlResolver = null;
            XPathDocument theDocument;
            using (XmlReader reader = XmlReader.Create(pXMLFile, readerSettings))
            {
                // The whole input is read into memory here, so the reader can close before
                // transforming.
                theDocument = new XPathDocument(reader);
            }

            // Create the XslCompiledTransform and load it
            XslCompiledTransform transform = new XslCompiledTransform();
            transform.Load(pXSLTFile);

            // Create a text writer and apply the transformation
            XmlTextWriter writer = new XmlTextWriter(pSQLoutput, null);
            try
            {
                transform.Transform(theDocument, writer);
            }
            finally
            {
                // Save and close writer
                writer.Close();
            }
        }
    }
}
