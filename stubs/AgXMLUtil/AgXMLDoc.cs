// STAND-IN: the XML utility library's document and selection classes, written over System.Xml
// with only the members the transforms call. Selections hold a list of nodes; a plain element
// path that selects nothing is created, so that callers can write into new branches.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace Agilent.Analytical.Utility.AgXMLUtil
{
    /// <summary>An XML document, possibly shared with its creator.</summary>
    public class AgXMLDoc
    {
        private XmlDocument m_doc = new XmlDocument();

        public AgXMLDoc()
        {
        }

        /// <summary>Shares an XmlDocument (or another AgXMLDoc's document), or loads XML text.</summary>
        public AgXMLDoc(object puDoc)
        {
            if (puDoc is XmlDocument)
                m_doc = (XmlDocument)puDoc;
            else if (puDoc is AgXMLDoc)
                m_doc = ((AgXMLDoc)puDoc).m_doc;
            else if (puDoc is string)
                Load((string)puDoc);
            else
                throw new ArgumentException("Not an XML document", "puDoc");
        }

        public AgXMLDoc(string strXml)
        {
            Load(strXml);
        }

        /// <summary>Loads XML text, or the file it names.</summary>
        public void Load(string strXmlOrPath)
        {
            if (strXmlOrPath.TrimStart().StartsWith("<", StringComparison.Ordinal))
                m_doc.LoadXml(strXmlOrPath);
            else
                m_doc.Load(strXmlOrPath);
        }

        public bool Exists(string strXPath)
        {
            return m_doc.SelectSingleNode(strXPath) != null;
        }

        public AgXMLDocSelection GetDocSelection(string strXPath)
        {
            return AgXMLDocSelection.Select(m_doc, m_doc, strXPath);
        }
    }

    /// <summary>The nodes an XPath selected.</summary>
    public class AgXMLDocSelection
    {
        private static readonly Regex s_plainPath = new Regex(@"^/?[A-Za-z_][\w.\-]*(\[\d+\])?(/[A-Za-z_][\w.\-]*(\[\d+\])?)*$");
        private readonly XmlDocument m_doc;
        private readonly List<XmlNode> m_nodes;

        /// <summary>An empty selection.</summary>
        public AgXMLDocSelection()
            : this(null, new List<XmlNode>())
        {
        }

        private AgXMLDocSelection(XmlDocument doc, List<XmlNode> nodes)
        {
            m_doc = doc;
            m_nodes = nodes;
        }

        internal static AgXMLDocSelection Select(XmlDocument doc, XmlNode context, string strXPath)
        {
            List<XmlNode> nodes = new List<XmlNode>();
            if (context != null)
            {
                foreach (XmlNode n in context.SelectNodes(strXPath))
                    nodes.Add(n);
                if (nodes.Count == 0 && s_plainPath.IsMatch(strXPath))
                {
                    XmlNode created = Create(doc, context, strXPath);
                    if (created != null)
                        nodes.Add(created);
                }
            }
            return new AgXMLDocSelection(doc, nodes);
        }

        /// <summary>Creates the missing elements of a plain path such as "a/b[1]/c".</summary>
        private static XmlNode Create(XmlDocument doc, XmlNode context, string strPath)
        {
            XmlNode node = strPath.StartsWith("/", StringComparison.Ordinal) ? doc : context;
            foreach (string step in strPath.TrimStart('/').Split('/'))
            {
                XmlNode next = node.SelectSingleNode(step);
                if (next == null)
                {
                    if (node == doc && doc.DocumentElement != null)
                        return null;
                    next = node.AppendChild(doc.CreateElement(step.Split('[')[0]));
                }
                node = next;
            }
            return node;
        }

        private XmlNode First
        {
            get
            {
                if (m_nodes.Count == 0)
                    throw new InvalidOperationException("The selection is empty");
                return m_nodes[0];
            }
        }

        /// <summary>Selects below the first node; a missing plain path is created.</summary>
        public AgXMLDocSelection this[string strXPath]
        {
            get { return Select(m_doc, m_nodes.Count == 0 ? null : m_nodes[0], strXPath); }
        }

        /// <summary>The i-th node, counted from 1.</summary>
        public AgXMLDocSelection this[uint i]
        {
            get
            {
                if (i < 1 || i > m_nodes.Count)
                    throw new ArgumentOutOfRangeException("i");
                return new AgXMLDocSelection(m_doc, new List<XmlNode> { m_nodes[(int)i - 1] });
            }
        }

        public string xml()
        {
            StringBuilder sb = new StringBuilder();
            foreach (XmlNode n in m_nodes)
                sb.Append(n.OuterXml);
            return sb.ToString();
        }

        public uint Size()
        {
            return (uint)m_nodes.Count;
        }

        public bool Singleton()
        {
            return m_nodes.Count == 1;
        }

        public string ElementName()
        {
            return First.Name;
        }

        /// <summary>Appends a new element to the first node.</summary>
        public AgXMLDocSelection AppendChild(string strName)
        {
            XmlNode parent = First;
            XmlNode child = parent.AppendChild(m_doc.CreateElement(strName));
            return new AgXMLDocSelection(m_doc, new List<XmlNode> { child });
        }

        /// <summary>Appends the nodes of another selection (imported when from another document) to the first node.</summary>
        public AgXMLDocSelection AppendChild(AgXMLDocSelection sel)
        {
            XmlNode parent = First;
            List<XmlNode> added = new List<XmlNode>();
            foreach (XmlNode n in sel.m_nodes)
            {
                XmlNode child = (n.OwnerDocument == m_doc) ? n : m_doc.ImportNode(n, true);
                added.Add(parent.AppendChild(child));
            }
            return new AgXMLDocSelection(m_doc, added);
        }

        /// <summary>Deep copies of the nodes, not yet in the document.</summary>
        public AgXMLDocSelection Clone()
        {
            List<XmlNode> copies = new List<XmlNode>();
            foreach (XmlNode n in m_nodes)
                copies.Add(n.CloneNode(true));
            return new AgXMLDocSelection(m_doc, copies);
        }

        public void Remove()
        {
            foreach (XmlNode n in m_nodes)
            {
                if (n.ParentNode != null)
                    n.ParentNode.RemoveChild(n);
            }
        }

        /// <summary>The first node's absolute path with positions, e.g. "/a[1]/b[2]".</summary>
        public string Path()
        {
            StringBuilder sb = new StringBuilder();
            for (XmlNode n = First; n != null && n.NodeType == XmlNodeType.Element; n = n.ParentNode)
            {
                int pos = 1;
                for (XmlNode s = n.PreviousSibling; s != null; s = s.PreviousSibling)
                {
                    if (s.NodeType == XmlNodeType.Element && s.Name == n.Name)
                        pos++;
                }
                sb.Insert(0, "/" + n.Name + "[" + pos + "]");
            }
            return sb.ToString();
        }

        public AgXMLAttribute Attribute(string strName)
        {
            return new AgXMLAttribute((XmlElement)First, strName);
        }

        public bool AttributeExists(string strName)
        {
            XmlElement e = First as XmlElement;
            return e != null && e.HasAttribute(strName);
        }
    }

    /// <summary>A named attribute of an element, which need not exist yet.</summary>
    public class AgXMLAttribute
    {
        private readonly XmlElement m_element;
        private readonly string m_name;

        internal AgXMLAttribute(XmlElement element, string strName)
        {
            m_element = element;
            m_name = strName;
        }

        public void SetValue(string strValue)
        {
            m_element.SetAttribute(m_name, strValue);
        }

        /// <summary>The value, or "" when the attribute is missing.</summary>
        public override string ToString()
        {
            return m_element.GetAttribute(m_name);
        }
    }
}
