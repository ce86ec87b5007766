namespace CommandProcessorEx
{
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Agilent.MassSpectrometry;
using Agilent.MassSpectrometry.MSDChem;

// Tree - generic binary tree

/// <summary>
/// Nodes of the menu - when a button indicates it has children it's because it is
/// the parent to one or more Menu Nodes.
/// </summary>
internal class MNU_MENU_NODE : ITreeNodeCompare
{
        MenuNodeTypes m_nodeType;        // if 0 then it is a top level node
        string m_LabelStrId;
        string m_CmdStrId;
        string m_HelpStrId;
        string m_EvalStrId;
        string m_bstrCPInterrupt;        // string will be allocated and set in the ctor

        Agilent.MassSpectrometry.MSDChem.CCpClient cpClient ;

// Properties

		public MenuNodeTypes Type
		{
			get
			{
				return m_nodeType;
			}
		}
		public string LabelStrId
		{
			set
			{
				m_LabelStrId = value;
			}
			get
			{
				return m_LabelStrId;
			}
		}
		public string CmdStrId
		{
			set
			{
				m_CmdStrId = value;
			}
			get
			{
				return m_CmdStrId;
			}
		}
		public string HelpStrId
		{
			set
			{
				m_HelpStrId = value;
			}
			get
			{
				return m_HelpStrId;
			}
		}
		public string EvalStrId
		{
			set
			{
				m_EvalStrId = value;
			}
			get
			{
				return m_EvalStrId;
			}
		}
		public string CPInterrupt
		{
			get
			{
				return m_bstrCPInterrupt;
			}
		}

        public Agilent.MassSpectrometry.MSDChem.CCpClient CPClient
        {
            get { return cpClient; }
            set { cpClient = value; }
        }
	
		/// <summary>
		/// Returns the same field as Type.
		/// </summary>
		public MenuNodeTypes NodeType
		{
			get
			{
				return m_nodeType;
			}
		}

        // Methods

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="nodeType"></param>
		/// <param name="LabelStrId"></param>
		/// <param name="CmdStrId"></param>
		/// <param name="HelpStrId"></param>
		/// <param name="EvalStrId"></param>
		/// <param name="CPInterrupt"></param>

		public MNU_MENU_NODE(
			MenuNodeTypes nodeType, 
			string LabelStrId, 
			string CmdStrId, 
			string HelpStrId, 
			string EvalStrId,
			string CPInterrupt)
		{
			m_nodeType = nodeType;
			m_LabelStrId = LabelStrId;
			m_CmdStrId = CmdStrId;
			m_HelpStrId = HelpStrId;
			m_EvalStrId = EvalStrId;
			m_bstrCPInterrupt = CPInterrupt;
		}


        // The next functions implement the ITreeNodeCompare interface so this data type
        // can be managed by the Tree class

        /// <summary>
        /// These functions implement the ITreeNodeCompare interface. The result of this
        /// function lets the caller determine whether the 'test' string is less than
        /// the node, should be a sibling to the node, or is greater than the object key.
        /// <para>
        /// This implementation ignores the leading '&amp;' characters in the test string and does 
        /// a case insensitive comparison between the label and the original base name.
        /// So [File(&amp;F)] is going to be matched for both search strings
        /// "&amp;F" and "&amp;f", "F", and "f".
        /// </para>
        /// </summary>
        /// <param name="test">The string to test against the node</param>

        public void TreeNodeCompare
        (string test, out TreeDirections compareRslt)
        {
            // A separator, a node with no label or a non-match sends the search to the right
            // sibling. A match sends it down to the left child for the next path component.
            MNU_MENU_NODE nod = this;

            if (nod.Type == MenuNodeTypes.MNU_SEPARATOR)
            {
                compareRslt = TreeDirections.RIGHT_SIBLING;
                return;
            }

            // test must hold at least one character. A string that starts with '\0' never matches.
            if (test[0] == '\0')
            {
                compareRslt = TreeDirections.RIGHT_SIBLING;
                return;
            }

            if (nod.LabelStrId.Length == 0)
            {
                compareRslt = TreeDirections.RIGHT_SIBLING;
                return;
            }

            // test is passed first because only its length is compared, so it works as a prefix of
            // the label.
            if (EqualLabels(test, LabelStrId))
            {
                compareRslt = TreeDirections.LEFT_CHILD;
                return;
            }

            compareRslt = TreeDirections.RIGHT_SIBLING;
        }

        /// <summary>
        /// Compares only as many characters as the converted label_1 holds. For example, "&amp;f"
        /// becomes "f" and "File(&amp;F)" becomes "File", and comparing 1 character
        /// case-insensitively gives a match. If label_1 holds only spaces, '&amp;' and '.', it
        /// converts to empty and matches any label.
        /// </summary>
        private static bool EqualLabels(string label_1, string label_2)
        {
            // Equal if the base names compare case-insensitive and track to the shorter length

            if (label_1.Length == 0 || label_2.Length == 0)
            {
                return false;
            }

            string newLabel1; // strip mnemonic if present
            ConvertString(label_1, out newLabel1);
            string newLabel2; // and the non-mnemonic
            ConvertString(label_2, out newLabel2);

            int length = newLabel1.Length;
            if (String.Compare(newLabel1, 0, newLabel2, 0, length, true) == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The order of steps matters. "&amp;&amp;" is collapsed before the trims, so "
        /// &amp;&amp;.Open" becomes " &amp;.Open", then "&amp;.Open", then ".Open", then "Open". A
        /// space after '&amp;' survives ("&amp; Foo" becomes " Foo"), and so does '&amp;' after
        /// dots ("..&amp;Foo" becomes "&amp;Foo").
        /// </summary>
        private static void ConvertString(string src, out string rdst)
        {
            // converts from the raw form to the 'normal' form
            // &&Foo to Foo
            // Foo to Foo
            rdst = src;
            rdst = rdst.Replace("&&"  , "&"  );
            rdst = rdst.TrimStart(' ');
            rdst = rdst.TrimStart('&');
            rdst = rdst.TrimStart('.');
        }

        internal bool IsRoot()
        {
            return this.Equals(null);
        }
    }


    /// <summary>
    /// Header of a node in the Tree class, holding the node and its links.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    
	internal class TREE_NODEHEADER <T> where T : ITreeNodeCompare
    {
        /// <summary>
        /// Left child
        /// </summary>
        public TREE_NODEHEADER<T> idLC;
        /// <summary>
        /// Right sibling
        /// </summary>
        public TREE_NODEHEADER<T> idRS;
        public T idNode = default(T);	// The idNode read by the tree comparision machinery

        // Constructor - links default to null
        public TREE_NODEHEADER()
        {
			this.idLC = null;
			this.idRS = null;
		}
	}

    /// <summary>
    /// This is a template class which implements the tree of nodes.
    /// </summary>

    internal class Tree<T> : IDisposable where T : ITreeNodeCompare
    {
        public const Int32 MAX_NODE_SIZE = 256;
        public const UInt16 TREE_ROOT_ID = 0;

        /// <summary>
        /// Maps each node to its header. The root is not a key; Lookup reaches it through a null
        /// key.
        /// </summary>
        Dictionary<T, TREE_NODEHEADER<T>> theTree;
        TREE_NODEHEADER<T> rootNode;

        /// <summary>
        /// The Ctor for the tree
        /// </summary>
		public Tree()
		{
            // Create the first node, with no left child and no right sibling

            theTree = new Dictionary<T, TREE_NODEHEADER<T>>();
            TREE_NODEHEADER<T> hdrRoot = new TREE_NODEHEADER<T>();

            hdrRoot.idNode = default(T);
            hdrRoot.idLC = null;
            hdrRoot.idRS = null;

            this.rootNode = hdrRoot;
		}
		
		/// <summary>
		/// Inserts newNode directly after existingNode, and the old next sibling now follows
		/// newNode. existingNode must be in the map or be null, which means the root.
		/// </summary>
		public void AddRightSibling(T existingNode, T newNode)
		{
            TREE_NODEHEADER<T> tempHdr = new TREE_NODEHEADER<T>();

            TREE_NODEHEADER<T> hdr = (TREE_NODEHEADER<T>)Lookup(existingNode);

            TREE_NODEHEADER<T> temprs = hdr.idRS;
            hdr.idRS = tempHdr;

            tempHdr.idNode = newNode;
            tempHdr.idLC = null;
            tempHdr.idRS = temprs;

            // Adding a node that is already a key overwrites its map entry, while the old header
            // stays linked.
            theTree[newNode] = tempHdr;
        }

        /// <summary>
        /// newNode becomes the first child and the previous first child becomes its right sibling.
        /// Children therefore end up in reverse order: adding A and then B under the root gives
        /// root, then B, then A.
        /// </summary>
        public void AddLeftChild(T existingNode, T newNode)
        {
            TREE_NODEHEADER<T> lc;

            TREE_NODEHEADER<T> hdr = (TREE_NODEHEADER<T>)Lookup(existingNode);

            lc = hdr.idLC;

            TREE_NODEHEADER<T> temp = new TREE_NODEHEADER<T>();
            hdr.idLC = temp;
            temp.idNode = newNode;
            temp.idLC = null;
            temp.idRS = lc;

            theTree[newNode] = temp;
        }

        /// <summary>
        /// Walks from the root's first child across siblings until one matches path[i], then
        /// descends. numComponents must be at least 1 and no more than path.Length. On exit, node
        /// is the match for the last component.
        /// </summary>
        public void GetNodeIdByPath(string[] path, UInt16 numComponents, out T node)
        {
            UInt16 i = 0;

            TreeDirections relLocation;
            TREE_NODEHEADER<T> hdr = rootNode;
            // The root must already have a child.
            node = hdr.idLC.idNode;

            while (node != null)
            {
                hdr = theTree[node];

                ITreeNodeCompare nodeNext = (ITreeNodeCompare)node;

                nodeNext.TreeNodeCompare((string)path[i], out relLocation);

                // Running off the last sibling or child ends the search with no node.
                if (relLocation == TreeDirections.RIGHT_SIBLING)
                {
                    node = hdr.idRS == null ? default(T) : hdr.idRS.idNode;
                }
                else
                {
                    ++i;

                    if (i >= numComponents)
                    {
                        break;
                    }
                    node = hdr.idLC == null ? default(T) : hdr.idLC.idNode;
                }
            }
        }

        public void DeleteNode(T node)
        {
            T idRef;
            TREE_NODEHEADER<T> temp;
            TreeDirections refType;

            TREE_NODEHEADER<T> hdr = (TREE_NODEHEADER<T>)Lookup(node);

            TREE_NODEHEADER<T> lc = hdr.idLC;
            temp = hdr.idRS;

            if (!FindReferringNode(node, out idRef, out refType))
            {
                return;
            }

            hdr = (TREE_NODEHEADER<T>)Lookup(idRef);

            if (refType == TreeDirections.LEFT_CHILD)
            {
                hdr.idLC = temp;
            }
            else
            {
                hdr.idRS = temp;
            }

            hdr = (TREE_NODEHEADER<T>)Lookup(node);

            hdr.idRS = null;

            // Now delete the subtree

            DeleteSubtree(node);
        }

        private bool FindReferringNode(
            T node,
            out T idReferring,
            out TreeDirections referType)
        {
            referType = TreeDirections.LEFT_CHILD;

            TREE_NODEHEADER<T> temp;

            // The root header is not in the map but refers to the first top-level node.
            foreach (TREE_NODEHEADER<T> hdr_temp in new List<TREE_NODEHEADER<T>>(theTree.Values) { rootNode })
            {
                temp = (TREE_NODEHEADER<T>)hdr_temp;
                if (temp.idLC != null && temp.idLC.idNode.Equals(node))
                {
                    idReferring = temp.idNode;
                    referType = TreeDirections.LEFT_CHILD;
                    return true;
                }

                if (temp.idRS != null && temp.idRS.idNode.Equals(node))
                {
                    idReferring = temp.idNode;
                    referType = TreeDirections.RIGHT_SIBLING;
                    return true;
                }
            }

            idReferring = default(T);
            return false;
        }

        private void DeleteSubtree(T node)
        {
            TREE_NODEHEADER<T> lc, rs;
            TREE_NODEHEADER<T> hdr = (TREE_NODEHEADER<T>)Lookup(node);

            lc = hdr.idLC;
            rs = hdr.idRS;

            if (lc != null)
            {
                DeleteSubtree(lc.idNode);
            }

            if (rs != null)
            {
                DeleteSubtree(rs.idNode);
            }

            hdr.idNode = node;

            theTree.Remove(node);
        }

        /// <summary>
        /// Replaces oldNode with newNode
        /// </summary>

        public void ReplaceNode(T oldNode, T newNode)
        {
            TREE_NODEHEADER<T> hdr = (TREE_NODEHEADER<T>)Lookup(oldNode);

            hdr.idNode = newNode;
            theTree.Remove(oldNode);
            theTree[newNode] = hdr;
        }

        /// <summary>
        /// A nonzero return skips that node's children and its later siblings, but not the rest of
        /// the walk.
        /// </summary>
        internal delegate int TreeCallback(T t, object oParam);

        /// <summary>
        /// Pre-order: node first, then its children, then its siblings. Recursion depth grows with
        /// sibling count as well as depth.
        /// </summary>
        private void LC_RS_TraverseTree(
            T nodeKey,
            TreeCallback callBack,
            object oParam)
        {
            TREE_NODEHEADER<T> lc, rs;
            TREE_NODEHEADER<T> hdr = Lookup(nodeKey);

            lc = hdr.idLC;
            rs = hdr.idRS;

            if (callBack(nodeKey, oParam) != 0)
            {
                return;
            }

            if (lc != null)
            {
                LC_RS_TraverseTree(lc.idNode, callBack, oParam);
            }

            if (rs != null)
            {
                LC_RS_TraverseTree(rs.idNode, callBack, oParam);
            }
        }

        /// <summary>
        /// Starts at the root, so the callback first receives null (the root) for a reference type.
        /// </summary>
        public void Enumerate(TreeCallback callback, object oParam)
        {
            LC_RS_TraverseTree(default(T), callback, oParam);
        }

        /// <summary>
        /// A key that is not in the tree and is not null throws KeyNotFoundException.
        /// </summary>
        private TREE_NODEHEADER<T> Lookup(T key)
        {

            if (key == null)        // a null node is the root item in the tree
            {
                return this.rootNode;
            }

            return theTree[key];
        }

        public void Dispose()
        {
            theTree.Clear();
        }

    }
}
