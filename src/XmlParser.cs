/*
 * Parses web-service reply XML. The text is loaded into an XmlDocument with no XmlResolver, so
 * external resources are not fetched, and every element with a given tag name is collected. Each
 * method resizes its output arrays to the number of matches and fills them from each element. It
 * returns true only when at least one element matched. Malformed XML throws from LoadXml and is
 * left for the caller to catch.
 */
using System;

using System.Xml;


namespace ValleDex
{
    public class XMLParser
    {
        public XMLParser()
        { }

        /// <summary>
        /// Reads each match's second and third child nodes as name and value, trimmed and
        /// uppercased. For example, children x, " key " and "ab" give "KEY" and "AB". An element
        /// with fewer than three children makes Item return null, and the call throws.
        /// </summary>
        public bool ParseXMLStringToByte(string XMLstring, string serialnum, string tagname, ref string[] certlist, ref string[] valuelist)
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;


            XmlNodeList xmlTagName;
            int i = 0;

            xmldoc.LoadXml(XMLstring);

            xmlTagName = xmldoc.GetElementsByTagName(tagname);

            int count = xmlTagName.Count;

            Array.Resize(ref certlist, count);
            Array.Resize(ref valuelist, count);

            
            for (i = 0; i <= xmlTagName.Count - 1; i++)
            { 
                certlist[i] = xmlTagName[i].ChildNodes.Item(1).InnerText.Trim().ToUpper();

                valuelist[i] = xmlTagName[i].ChildNodes.Item(2).InnerText.Trim().ToUpper();
              
            }

            if (certlist.Length > 0)
                return true;

            return false;
        }


        /// <summary>
        /// Works as ParseXMLStringToByte does but keeps the original case of names and values.
        /// </summary>
        public bool ParseXMLString(string XMLstring, string tagname, ref string[] fieldlist, ref string[] valuelist)
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;


            XmlNodeList xmlTagName;
            int i = 0;

            xmldoc.LoadXml(XMLstring);

            xmlTagName = xmldoc.GetElementsByTagName(tagname);

            int count = xmlTagName.Count;

            Array.Resize(ref fieldlist, count);
            Array.Resize(ref valuelist, count);


            for (i = 0; i <= xmlTagName.Count - 1; i++)
            { 
                fieldlist[i] = xmlTagName[i].ChildNodes.Item(1).InnerText.Trim();

                valuelist[i] = xmlTagName[i].ChildNodes.Item(2).InnerText.Trim();
               
            }
            if (fieldlist.Length > 0)
                return true;
            return false; 
        }



        /// <summary>
        /// Stores each match's InnerXml, which keeps any child markup, and echoes it to the
        /// console. fieldlist is left unchanged.
        /// </summary>
        public bool ParseXMLElement(string XMLstring, string tagname, ref string[] fieldlist, ref string[] valuelist)
        {

            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;

            xmldoc.LoadXml(XMLstring);

            XmlNodeList xmlTagName = xmldoc.GetElementsByTagName(tagname);

            int count = xmlTagName.Count;

            Array.Resize(ref valuelist, count);



            for (int j = 0; j < xmlTagName.Count; j++)
            {
                valuelist[j] = xmlTagName[j].InnerXml;
                Console.WriteLine(xmlTagName[j].InnerXml);

            }



            if (valuelist.Length > 0)
                return true;
            return false;
        }
    }
}
