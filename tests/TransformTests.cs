/*
 * Tests three BGTransform implementations, one static per library plus one instance method,
 * through Run. Run writes the XML input and XSLT sheet into a temporary folder, calls the
 * implementation and returns the output file's text. The tests check that an internal entity is
 * expanded, that an external entity comes out empty, and that a stylesheet which aborts throws and
 * leaves the output file openable.
 */
using System;
using System.IO;
using Xunit;

namespace Tests
{
    public class TransformTests
    {
        const string Xslt = "<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>"
            + "<xsl:template match='/'><xsl:for-each select='//i'>INSERT INTO t VALUES ('<xsl:value-of select='.'/>');\n</xsl:for-each></xsl:template></xsl:stylesheet>";
        /// <summary>
        /// The internal entity c expands to Oslo, which is why the expected second row in Sql is
        /// 'Oslo'.
        /// </summary>
        const string Xml = "<!DOCTYPE r [<!ENTITY c 'Oslo'>]><r><i>a</i><i>&c;</i><i>b</i></r>";
        const string Sql = "INSERT INTO t VALUES ('a');\nINSERT INTO t VALUES ('Oslo');\nINSERT INTO t VALUES ('b');\n";

        /// <summary>
        /// xUnit builds a new instance for each fact, so each test gets its own GUID-named folder.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        // Writes the input, a file its external entity may name and the style sheet, then returns the output file's text.
        string Run(Action<string, string, string> bgTransform, string xml, string xsl = Xslt)
        {
            Directory.CreateDirectory(dir);
            // This is the file the SYSTEM entity in ExternalEntityIsNotFetched names, so fetching
            // it would put "secret" into the output.
            File.WriteAllText(Path.Combine(dir, "secret.txt"), "secret");
            File.WriteAllText(Path.Combine(dir, "in.xml"), xml);
            File.WriteAllText(Path.Combine(dir, "t.xsl"), xsl);
            bgTransform(Path.Combine(dir, "in.xml"), Path.Combine(dir, "t.xsl"), Path.Combine(dir, "out.sql"));
            return File.ReadAllText(Path.Combine(dir, "out.sql"));
        }

        [Fact]
        public void TranformXMLDLLWritesTransform() => Assert.Equal(Sql, Run(TranformXMLDLL.Dummy.BGTransform, Xml));

        [Fact]
        public void TransformXML32WritesTransform() => Assert.Equal(Sql, Run(TransformXML32.Dummy.BGTransform, Xml));

        [Fact]
        public void TransformXMLclassWritesTransform() => Assert.Equal(Sql, Run(new TransformXML.TransformXMLclass().BGTransform, Xml));

        [Fact]
        public void ExternalEntityIsNotFetched()
        {
            const string xml = "<!DOCTYPE r [<!ENTITY e SYSTEM 'secret.txt'>]><r><i>&e;</i></r>";
            // The expected value is empty, not the text of secret.txt.
            Assert.Equal("INSERT INTO t VALUES ('');\n", Run(TranformXMLDLL.Dummy.BGTransform, xml));
            Assert.Equal("INSERT INTO t VALUES ('');\n", Run(TransformXML32.Dummy.BGTransform, xml));
        }

        [Fact]
        public void TransformErrorReleasesOutputFile()
        {
            // Setting terminate='yes' makes the transform stop with an error before any row is
            // written.
            string xsl = Xslt.Replace("<xsl:for-each", "<xsl:message terminate='yes'>x</xsl:message><xsl:for-each");
            foreach (var bgTransform in new Action<string, string, string>[] { TranformXMLDLL.Dummy.BGTransform, TransformXML32.Dummy.BGTransform, new TransformXML.TransformXMLclass().BGTransform })
            {
                Assert.ThrowsAny<Exception>(() => Run(bgTransform, Xml, xsl));
                // FileShare.None makes this open fail if the failed transform still holds out.sql.
                File.Open(Path.Combine(dir, "out.sql"), FileMode.Open, FileAccess.Write, FileShare.None).Close();
            }
        }
    }
}
