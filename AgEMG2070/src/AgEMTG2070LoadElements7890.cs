using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Agilent.Analytical.Utility.AgXMLUtil;
using Agilent.DataAnalysis.EffectiveMethod.Interfaces;
using AgEMG2070.Properties;

namespace AgEMG2070
{
    /// <summary>
    /// A loader technique used to pre-populate the transformation blackboard with the 
    /// concrete method that will become the target of the transformation
    /// </summary>
    [
        Guid("95BF5284-1403-4f71-8FAB-22CE1C32595F"),
        ProgId("AgEMG2070.AgEMTG2070LoadElements7890")
    ]
    public class AgEMTG2070LoadElements7890 : AgEMG2070TransformBase
    {
        #region IAgEMTransform Members

        /// <summary>
        /// Both paths are optional; when both are set, the ANSI file is read second and its content
        /// replaces what the Unicode path gave.
        /// </summary>
        public override void Execute()
        {
            tsMethTrans.TraceEvent(TraceEventType.Information, 0, "AgEMTG2070LoadElements7890::Execute()....");
            // This method will load the target method XML string into the transform by setting the Target element 
            // attribute StringTargetPath
            string targetConcreteMethod = null;

            //Get the paths to the target method in both AnsiString and unicode encoding
            string stringTargetPath = m_docBlackBoard.GetDocSelection("AgEMRoot/Platforms/G2070/Target").Attribute(AgEMTAttributeName.TargetPath.ToString()).ToString();
            string ansiPath = m_docBlackBoard.GetDocSelection("AgEMRoot/Platforms/G2070/Target").Attribute(AgEMTAttributeName.AnsiTargetPath.ToString()).ToString();
            if (!string.IsNullOrEmpty(stringTargetPath))
            {
                if (!File.Exists(stringTargetPath))
                {
                    // A TargetPath that is not itself a file is taken as a folder holding the
                    // default method file under that relative path.
                    stringTargetPath = Path.Combine(stringTargetPath, "Agilent", "GC7890_1.RapidMethod");
                    if (!File.Exists(stringTargetPath))
                    {
                        tsMethTrans.TraceEvent(TraceEventType.Information, 0, "Can't find " + stringTargetPath);
                        throw new COMException("", E_FAIL);
                    }
                }
                string stringMethodFileContents = File.ReadAllText(stringTargetPath, Encoding.Unicode);

                // Leading and trailing bytes outside the outermost angle brackets are dropped so
                // the XML parser sees only the markup.
                int nstart = stringMethodFileContents.IndexOf('<');
                int nend = stringMethodFileContents.LastIndexOf('>');
                targetConcreteMethod = stringMethodFileContents.Substring(nstart, nend - nstart+1);

            }
            // Read with File.ReadAllText's default detection, unlike the Unicode path above.
            if (!string.IsNullOrEmpty(ansiPath))
            {
                if(!File.Exists(ansiPath))
                {
                    tsMethTrans.TraceEvent(TraceEventType.Information, 0, "Can't find " + ansiPath);
                    throw new COMException("", E_FAIL);
                }
                targetConcreteMethod = File.ReadAllText(ansiPath);
            }
            try
            {
                // With neither path set the content stays null, nothing is appended, and the
                // blackboard's ConcreteMethod node is left as it was.
                if (!string.IsNullOrEmpty(targetConcreteMethod))
                {
                    //some method files are created with the command tags MethodTerminate and not the default schema xmlns value. 
                    //need to remove this value as the doc does not recognize this element
                    targetConcreteMethod = targetConcreteMethod.Replace(GC7890WSNamespace, "");
                    // Removing the namespace prefix makes element names in the loaded method
                    // plain, so later unqualified XPath selections can match them.
                    AgXMLDoc targetDoc = new AgXMLDoc(targetConcreteMethod);
                    AgXMLDocSelection aNode = targetDoc.GetDocSelection("/*");
                    AgXMLDocSelection destNode = m_docBlackBoard.GetDocSelection("AgEMRoot/Platforms/G2070/Target/ConcreteMethod");
                    // The target's root element becomes a child of ConcreteMethod, so repeated
                    // runs append rather than replace.
                    destNode.AppendChild(aNode);
                }
            }
            catch (Exception e)
            {
                tsMethTrans.TraceEvent(TraceEventType.Critical, 0,
                    "Exception in AgEMG2070.AgEMTG2070LoadElements7890 : Unable to load the target method xml.",
                    e.Message);
                throw new COMException("Unable to load the target method xml :" + stringTargetPath + ansiPath, E_FAIL);
            }
            tsMethTrans.TraceEvent(TraceEventType.Information, 0, "done.");
            // Success is still reported by throwing, using HRESULT 1 rather than E_FAIL, so the
            // COM host can tell it apart from a failure.
            throw new COMException("", 1);
        }

        #endregion
    }
}
