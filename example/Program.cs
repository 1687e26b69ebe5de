namespace example
{
    class Program
    {
        // Usage: example <xml file> <xslt file>; writes the three libraries' output into the current folder.
        static void Main(string[] args)
        {
            TranformXMLDLL.Dummy.BGTransform(args[0], args[1], "TranformXMLDLL.sql");
            TransformXML32.Dummy.BGTransform(args[0], args[1], "TransformXML32.sql");
            // As a COM client would create and call it.
            new TransformXML.TransformXMLclass().BGTransform(args[0], args[1], "TransformXML.sql");
        }
    }
}
