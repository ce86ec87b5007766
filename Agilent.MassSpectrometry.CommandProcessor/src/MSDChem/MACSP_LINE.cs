namespace Agilent.MassSpectrometry.MSDChem
{
    /// <summary>
    /// Represents a single line in a macro.
    /// </summary>
    public class MACSP_LINE
    {
        /// <summary>
        /// Used by all branch targets ie. while, loop, else, endif, endwhile, endloop; indexes to the next line location.
        /// </summary>
        public ushort GotoOffset;

        private string _LineOfMacroText;

        /// <summary>
        /// Gets the text of the macro line.
        /// </summary>
        /// <returns>A C# string representing the text of a macro line in an ENGLISH macro.</returns>
        public string GetLineOfMacroText()
        {
            return this._LineOfMacroText;
        }

        /// <summary>
        /// Sets the text inside the line representing a macro.
        /// </summary>
        /// <param name="strLine">Text of the macro line.</param>
        public void SetLineOfMacroText(string strLine)
        {
            this._LineOfMacroText = strLine;
        }

        /// <summary>
        /// Accessor for GotoOffset.
        /// </summary>
        /// <returns>Line offset for a macro line.</returns>
        public ushort GOTOOFFSET()
        {
            return GotoOffset;
        }
    }
}
