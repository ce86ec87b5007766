using System.Collections.Generic;
namespace Agilent.MassSpectrometry.MSDChem
{
    /// <summary>
    /// Header of a stored macro. Lines are appended in order, so a line's list index is its offset.
    /// </summary>
    public class MACSP_MACRO_HDR
    {
        // offset of first line of cmds in hash table. ( should be 0 )
        public int Offset1;                 
        public int Offset2;
        /*
              * When a new line is added to a macro, this number will become that new line's
              * offset.
              */
        public ushort LastLineOffset; 
        // lines of the macro, indexed by line offset
        private List<MACSP_LINE> lines; 

        public ushort LASTLINEOFFSET()
        {
            return LastLineOffset;
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when uLine is at or beyond the number of lines added.
        /// </summary>
        public MACSP_LINE GetLine(ushort uLine)
        {
            return ( lines[ uLine ] );
        }

        /// <summary>
        /// AddLine does not advance LastLineOffset; callers keep that field in step.
        /// </summary>
        public void AddLine(MACSP_LINE line)
        {
            lines.Add(line);
        }

        public MACSP_MACRO_HDR()
        {
            lines = new List<MACSP_LINE>();
        }
    }
}
