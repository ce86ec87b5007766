/*
 * Pairs a variable name, set and read through its accessors, with a change-event handler field
 * that callers assign directly.
 */
namespace Agilent.MassSpectrometry.MSDChem
{
    // Class for passing symbol info around
    internal class VARNAME_RECORD
    {
        private string varname;
        public CPVariableChangedEventHandler CPVariableChanged;

        public void SetVarName(string varName)
        {
            this.varname = varName;
        }
        public string GetVarName()
        {
            return this.varname;
        }
    }
}
