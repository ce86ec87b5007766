namespace CommandProcessorEx
{
    /// <summary>
    /// Kinds of node in a macro-built menu tree (MENUNEW, MENUCMD, MENUSEP, MENUSTP, MENUVAR,
    /// MENUMDI).
    /// </summary>
    internal enum MenuNodeTypes
    {
        MNU_POPUP,
        MNU_CMDITEM,
        MNU_SEPARATOR,
        MNU_ABORT,
        MNU_VARASSIGN,
        MNU_MDI
    }

    /// <summary>
    /// Where a tree search goes next: down to the first child (the node matched) or on to the
    /// next sibling.
    /// </summary>
    internal enum TreeDirections
    {
        LEFT_CHILD,
        RIGHT_SIBLING
    }

    /// <summary>
    /// A node of Tree&lt;T&gt;: tells whether a path component matches it.
    /// </summary>
    internal interface ITreeNodeCompare
    {
        void TreeNodeCompare(string test, out TreeDirections compareRslt);
    }
}
