/*
 * Checks three XMLParser reads on one fixed answer. ParseXMLString collects the second and third
 * child of each matching element as names and values. ParseXMLStringToByte does the same with the
 * text uppercased. ParseXMLElement collects the inner XML of each matching element. A tag that is
 * not present gives false.
 */
using Xunit;

namespace ValleDex.Tests
{
    public class XMLParserTests
    {
        const string Answer = "<R><T><i>0</i><n>Name</n><v>Value</v></T><T><i>1</i><n>n2</n><v>v2</v></T><E><x>in</x></E></R>";

        [Fact]
        public void ReadsChildrenOneAndTwoOrTheInnerXmlOfEachElement()
        {
            XMLParser parser = new XMLParser();
            string[] names = null, values = null;

            Assert.True(parser.ParseXMLString(Answer, "T", ref names, ref values));
            Assert.Equal(new[] { "Name", "n2" }, names);
            Assert.Equal(new[] { "Value", "v2" }, values);
            Assert.False(parser.ParseXMLString(Answer, "Missing", ref names, ref values));
            // A failed read leaves values empty rather than keeping the previous result.
            Assert.Empty(values);

            Assert.True(parser.ParseXMLStringToByte(Answer, "SN", "T", ref names, ref values));
            Assert.Equal(new[] { "NAME", "N2" }, names);
            Assert.Equal(new[] { "VALUE", "V2" }, values);
            Assert.False(parser.ParseXMLStringToByte(Answer, "SN", "Missing", ref names, ref values));

            Assert.True(parser.ParseXMLElement(Answer, "E", ref names, ref values));
            Assert.Equal(new[] { "<x>in</x>" }, values);
            Assert.False(parser.ParseXMLElement(Answer, "Missing", ref names, ref values));
        }
    }
}
