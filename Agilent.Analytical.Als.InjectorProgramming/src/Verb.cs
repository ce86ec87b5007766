using System;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    /// <summary>
    /// One entry of the editor's command list: the instrument verb, its localized name, the
    /// setpoints control that edits it and the command class it builds.
    /// </summary>
    public class Verb
    {
        private readonly string m_name;
        private readonly string m_displayString;
        private readonly Type m_editorControl;
        private readonly Type m_commandType;

        public Verb(string name, string displayString, Type editorControl, Type commandType)
        {
            m_name = name;
            m_displayString = displayString;
            m_editorControl = editorControl;
            m_commandType = commandType;
        }

        public string Name
        {
            get { return m_name; }
        }

        public string DisplayString
        {
            get { return m_displayString; }
        }

        public Type EditorControl
        {
            get { return m_editorControl; }
        }

        public Type CommandType
        {
            get { return m_commandType; }
        }

        public override string ToString()
        {
            return m_displayString;
        }
    }
}
