/*
 * Reads an XML file into memory, applies an XSLT style sheet from a second file, and writes the
 * result to an output file.
 */
using System;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;

namespace TransformXML32
{
    public class Dummy{

     public static void BGTransform(String pXMLFile, String pXSLTFile, String pSQLoutput)
       {
        XmlReaderSettings readerSettings = new XmlReaderSettings();
        // The DTD is parsed, but with no resolver any external DTD or entity is not loaded.
        readerSettings.DtdProcessing = DtdProcessing.Parse;
        readerSettings.XmlResolver = null;
        XPathDocument modelInformation;
        using (XmlReader modelReader = XmlReader.Create(pXMLFile, readerSettings))
        {
            // The whole document is loaded into memory here, so the reader can be closed before
            // the transform.
            modelInformation = new XPathDocument(modelReader);
        }

        // Create the XslCompiledTransform and load the style sheet.
        XslCompiledTransform myXSLTransform = new XslCompiledTransform();
        myXSLTransform.Load(pXSLTFile);

        // Execute the transform and output the results to a file.
        XmlTextWriter xmlOut = new XmlTextWriter(pSQLoutput, null);
        
        // A null encoding makes the writer use UTF-8.
        try
        {
            myXSLTransform.Transform(modelInformation, xmlOut);
        }
        finally
        {
            // Closing in finally flushes and releases the output file even when the transform
            // throws.
            xmlOut.Close();
        }
        }
    }
}
