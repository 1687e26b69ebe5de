/*
 * Applies an XSLT stylesheet to an XML file and writes the result to a file, with the class
 * exposed to COM callers.
 */
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Runtime.InteropServices;
namespace TransformXML
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class TransformXMLclass 
    {
        public void BGTransform(string pXMLFile, string pXSLTFile, string pSQLoutput)
        {
            XPathDocument XMLdoc = new XPathDocument(pXMLFile);
            XslCompiledTransform myXslTrans = new XslCompiledTransform();
            myXslTrans.Load(pXSLTFile);
            // A null encoding makes the writer emit UTF-8.
            XmlTextWriter myWriter = new XmlTextWriter(pSQLoutput, null);
            try
            {
                myXslTrans.Transform(XMLdoc, myWriter);
            }
            finally
            {
                // Closing in finally releases the output file even when the transform throws,
                // which can leave partial output behind.
                myWriter.Close();
            }
        }
    }
}
