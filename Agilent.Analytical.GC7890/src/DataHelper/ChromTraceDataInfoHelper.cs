/*
 * Wraps a single end-of-data flag for a chromatogram trace, set by the constructor and changeable
 * later through the EndOfData property.
 */
using Agilent.RapidControl.DataInterfaces;

namespace Agilent.Analytical.GC7890.DataHelper
{
    public class ChromTraceDataInfoHelper : IRCChromTraceDataInfo
    {
        bool m_EndOfData;

        public ChromTraceDataInfoHelper(bool endOfData)
        {
            m_EndOfData = endOfData;
        }

        public bool EndOfData
        {
            get { return m_EndOfData; }
            set { m_EndOfData = value; }

        }


    }

}
