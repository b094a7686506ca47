/*
 * Strips namespaces, attributes and XML declarations from XML given as strings or as parsed trees.
 * Namespace removal rebuilds an XElement tree from local names, while attribute removal walks an
 * XmlDocument in place. The declaration helpers either clear the declaration of an owning
 * XDocument or find the declaration text and cut it out of a string. String overloads parse their
 * input, so malformed XML throws from the parser. The XmlDocument loaders set XmlResolver to null
 * so that no external resources are resolved.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace LordeVan.Utilities.General
{
    public class XmlUtility
    {
        #region Cleansing

        /// <summary>
        /// The result is serialized from an XElement, so no declaration is written to the output.
        /// </summary>
        public static string RemoveAllNamespacesFromString(string xmlDocument)
        {
            XElement xmlDocumentWithoutNs = RemoveAllNamespaces(XElement.Parse(xmlDocument));

            return xmlDocumentWithoutNs.ToString();
        }

        /// <summary>
        /// Rebuilds the tree using local names only. A leaf keeps only its text, and mixed text
        /// alongside child elements is dropped. Namespace declarations are removed, and every
        /// other attribute keeps its local name only.
        /// </summary>
        public static XElement RemoveAllNamespaces(XElement root)
        {
            var name = root.Name.LocalName;

            object value;

            if (!root.HasElements)
            { value = root.Value; }
            else
            { value = root.Elements().Select(el => RemoveAllNamespaces(el)); }

            // A sequence as content adds each rebuilt child in order, while a string adds a single
            // text node.
            XElement newEl = new XElement(name, value);

            newEl.ReplaceAttributes(
                from attr in root.Attributes()
                where !attr.IsNamespaceDeclaration
                select new XAttribute(attr.Name.LocalName, attr.Value));

            return newEl;
        }

        public static String RemoveAllAttributes(String xmlDocument)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.LoadXml(xmlDocument);

            // FirstChild may be the declaration; the overload below steps past it before clearing
            // attributes.
            XmlNode xmlnode = document.FirstChild;
            RemoveAllAttributes(xmlnode);

            return document.OuterXml;
        }

        /// <summary>
        /// Skips a leading declaration or processing instructions, then clears attributes
        /// recursively in every child element.
        /// </summary>
        public static void RemoveAllAttributes(XmlNode node)
        {
            while (node != null && (node.NodeType == XmlNodeType.XmlDeclaration || node.NodeType == XmlNodeType.ProcessingInstruction))
            { node = node.NextSibling; }

            if (node.Attributes != null)
            { node.Attributes.RemoveAll(); }

            foreach (XmlNode cNode in node.ChildNodes)
            {
                if (cNode.NodeType == XmlNodeType.Element)
                { RemoveAllAttributes(cNode); }
            }
        }

        #endregion

        #region Declaration

        /// <summary>
        /// A parsed XElement has no owning document, so the overload below changes nothing here.
        /// The declaration is absent because XElement.ToString never writes one.
        /// </summary>
        public static String RemoveDeclaration(String xml)
        {
            XElement xmlDocumentWithoutDec = RemoveDeclaration(XElement.Parse(xml));

            return xmlDocumentWithoutDec.ToString();
        }

        public static XElement RemoveDeclaration(XElement xml)
        {
            // Only an element that belongs to an XDocument has a declaration to clear; that
            // document is changed in place and the same element is returned.
            if (xml.Document != null)
            { xml.Document.Declaration = null; }

            return xml;
        }

        /// <summary>
        /// Returns the declaration's own markup, such as &lt;?xml version="1.0"?&gt;, or null when
        /// the first node of the document is not a declaration.
        /// </summary>
        public static String GetDeclaration(String xml)
        {
            String output = null;

            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.LoadXml(xml);

            if (document.FirstChild.NodeType == XmlNodeType.XmlDeclaration)
            { output = document.FirstChild.OuterXml; }

            return output;
        }

        public static XElement RemoveNameSpacesAndDeclaration(XElement doc)
        {
            doc = RemoveAllNamespaces(doc);
            doc = RemoveDeclaration(doc);

            return doc;
        }

        public static string RemoveNameSpacesAndDeclaration(string doc)
        {
            doc = RemoveAllNamespacesFromString(doc);
            string dec = GetDeclaration(doc);
            // The declaration is removed by plain text replacement, which would also remove
            // identical text anywhere else in the document.
            if (!String.IsNullOrEmpty(dec))
            { doc = doc.Replace(dec, ""); }

            return doc;
        }

        #endregion
    }
}
