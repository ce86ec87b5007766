using System;
using System.Diagnostics;
using System.Text;
using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.Utility.AgXMLUtil;
using Interop.AgEMethodLib;


namespace AgEMG2070
{
    /// <summary>
    /// Wraps IAgEMTransform.
    /// </summary>
    /// <remarks>
    /// <para>Derived transforms override this class to provide transform-specific implementation.</para>
    /// </remarks>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ComSourceInterfaces(typeof(Interop.AgEMethodLib._IAgEMTransformEvent))]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public abstract class AgEMG2070TransformBase : Interop.AgEMethodLib.IAgEMTransform
    {
        //Method Translation trace source
        public static TraceSource tsMethTrans = new TraceSource("AgEMG2070:", SourceLevels.Error);

        //FIND WIN32_FIND_DATA DECLARE
        public const int MAX_PATH = 260;
        public const int MAX_ALTERNATE = 14;

        /// <summary>
        /// The layout must match the native find-data structure field for field, with fixed Unicode
        /// buffers of MAX_PATH and MAX_ALTERNATE characters.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public struct WIN32_FIND_DATA
        {
            public System.IO.FileAttributes dwFileAttributes;
            public FILETIME ftCreationTime;
            public FILETIME ftLastAccessTime;
            public FILETIME ftLastWriteTime;
            public int nFileSizeHigh;
            public int nFileSizeLow;
            public int dwReserved0;
            public int dwReserved1;
            /// <summary>
            /// With ByValTStr the buffer includes the terminating null, so at most 259 characters
            /// of the name come back.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
            public string cFileName;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = MAX_ALTERNATE)]
            public string cAlternate;
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        public struct FILETIME
        {
            public uint dwLowDateTime;
            public uint dwHighDateTime;
        }

        /// <summary>
        /// The handle that is returned must be released with FindClose, not CloseHandle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public static extern IntPtr FindFirstFile(string lpFileName, out WIN32_FIND_DATA lpFindFileData);

        [System.Runtime.InteropServices.DllImport("kernel32", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public static extern bool FindNextFile(IntPtr hFindFile, out WIN32_FIND_DATA lpFindFileData);

        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        [System.Runtime.InteropServices.ComVisible(false)]
        public static extern bool FindClose(IntPtr hFindFile);

        //success/failed
        public static readonly int S_OK = 0x0000;
        public static readonly int S_FALSE = 0x0001;
        /// <summary>
        /// The HRESULT bit pattern does not fit a positive int, so unchecked is needed to store it
        /// as a negative value.
        /// </summary>
        public static readonly int E_FAIL = unchecked((int)0x80004005);

        public Agilent.Analytical.WS7890.Client.GCContextualMethod contextMeth;
        public Agilent.Analytical.WS7890.Client.Method method;
        public Agilent.Analytical.WS7890.Client.GC_ConfigurationFixed fixedConfig;
        public Agilent.Analytical.WS7890.Client.VariableConfiguration variableConfig;
        public AgXMLSetpointsDoc m_setptDoc; //XML document containing instrument parameters

        /// <summary>
        /// Event raised whenever the Transform wants to branch.
        /// </summary>
        private _IAgEMTransformEvent_CueBranchEventHandler _IAgEMTransformEvent_Event_CueBranch;
        public event _IAgEMTransformEvent_CueBranchEventHandler CueBranch
        {
            add { _IAgEMTransformEvent_Event_CueBranch += value; }
            remove { _IAgEMTransformEvent_Event_CueBranch -= value; }
        }

        /// <summary>
        /// Event raised whenever the Transform wants to set the visible and enabled buttons.
        /// </summary>
        private _IAgEMTransformEvent_CueButtonsEventHandler _IAgEMTransformEvent_Event_CueButtons;
        public event _IAgEMTransformEvent_CueButtonsEventHandler CueButtons
        {
            add { _IAgEMTransformEvent_Event_CueButtons += value; }
            remove { _IAgEMTransformEvent_Event_CueButtons -= value; }
        }

        /// <summary>
        /// Event raised whenever the Transform wants to show help.
        /// </summary>
        private _IAgEMTransformEvent_CueHelpEventHandler _IAgEMTransformEvent_Event_CueHelp;
        public event _IAgEMTransformEvent_CueHelpEventHandler CueHelp
        {
            add { _IAgEMTransformEvent_Event_CueHelp += value; }
            remove { _IAgEMTransformEvent_Event_CueHelp -= value; }
        }

        /// <summary>
        /// Event raised whenever the Transform wants to print.
        /// </summary>
        private _IAgEMTransformEvent_CuePrintEventHandler _IAgEMTransformEvent_Event_CuePrint;
        public event _IAgEMTransformEvent_CuePrintEventHandler CuePrint
        {
            add { _IAgEMTransformEvent_Event_CuePrint += value; }
            remove { _IAgEMTransformEvent_Event_CuePrint -= value; }
        }

        /// <summary>
        /// Event raised whenever the Transform wants to show a control.
        /// </summary>
        private _IAgEMTransformEvent_CueShowControlEventHandler _IAgEMTransformEvent_Event_CueShowControl;
        public event _IAgEMTransformEvent_CueShowControlEventHandler CueShowControl
        {
            add { _IAgEMTransformEvent_Event_CueShowControl += value; }
            remove { _IAgEMTransformEvent_Event_CueShowControl -= value; }
        }

        /// <summary>
        /// Event raised whenever the Transform wants to show an instruction.
        /// </summary>
        private _IAgEMTransformEvent_CueShowInstructionEventHandler _IAgEMTransformEvent_Event_CueShowInstruction;
        public event _IAgEMTransformEvent_CueShowInstructionEventHandler CueShowInstruction
        {
            add { _IAgEMTransformEvent_Event_CueShowInstruction += value; }
            remove { _IAgEMTransformEvent_Event_CueShowInstruction -= value; }
        }

        /// <summary>
        /// Event raised whenever the Transform wants to show a selection.
        /// </summary>
        private _IAgEMTransformEvent_CueShowSelectEventHandler _IAgEMTransformEvent_Event_CueShowSelect;
        public event _IAgEMTransformEvent_CueShowSelectEventHandler CueShowSelect
        {
            add { _IAgEMTransformEvent_Event_CueShowSelect += value; }
            remove { _IAgEMTransformEvent_Event_CueShowSelect -= value; }
        }

        /// <summary>
        /// Event raised whenever an error occurs in the Transform.
        /// </summary>
        private _IAgEMTransformEvent_OnErrorEventHandler _IAgEMTransformEvent_Event_OnError;
        public event _IAgEMTransformEvent_OnErrorEventHandler OnError
        {
            add { _IAgEMTransformEvent_Event_OnError += value; }
            remove { _IAgEMTransformEvent_Event_OnError -= value; }
        }

        /// <summary>
        /// Fires the CueBranch event.
        /// </summary>
        /// <param name="strContext">An String value.</param>
        /// <param name="strThread">An String value.</param>
        /// <param name="nPos">An Integer value.</param>
        public void FireCueBranch(string strContext, string strThread, int nPos)
        {
            // Every Fire method raises its event only when a handler is attached, so cues raised
            // before the host subscribes are silently dropped.
            if (_IAgEMTransformEvent_Event_CueBranch != null)
            {
                _IAgEMTransformEvent_Event_CueBranch(strContext, strThread, nPos);
            }
        }

        /// <summary>
        /// Fires the CueButtons event.
        /// </summary>
        /// <param name="setVsisbleButtons">An Long value.</param>
        /// <param name="setEnabledButtons">An Long value.</param>
        public void FireCueButtons(int setVsisbleButtons, int setEnabledButtons)
        {
            if (_IAgEMTransformEvent_Event_CueButtons != null)
            {
                _IAgEMTransformEvent_Event_CueButtons(setVsisbleButtons, setEnabledButtons);
            }
        }

        /// <summary>
        /// Fires the CueHelp event.
        /// </summary>
        /// <param name="varTopic">An Object value.</param>
        public void FireCueHelp(object varTopic)
        {
            if (_IAgEMTransformEvent_Event_CueHelp != null)
            {
                _IAgEMTransformEvent_Event_CueHelp(varTopic);
            }
        }

        /// <summary>
        /// Fires the CuePrint event.
        /// </summary>
        /// <param name="strContent">An String value.</param>
        /// <param name="setOptions">An Long value.</param>
        public void FireCuePrint(string strContent, int setOptions)
        {
            if (_IAgEMTransformEvent_Event_CuePrint != null)
            {
                _IAgEMTransformEvent_Event_CuePrint(strContent, setOptions);
            }
        }

        /// <summary>
        /// Fires the CueShowControl event.
        /// </summary>
        /// <param name="strPromptContent">An String value.</param>
        /// <param name="strCtrl">An String value.</param>
        /// <param name="pvarCtl">An Object value.</param>
        /// <param name="strLicenseKey">An String value.</param>
        public void FireCueShowControl(string strPromptContent, string strCtrl, ref object pvarCtl, string strLicenseKey)
        {
            if (_IAgEMTransformEvent_Event_CueShowControl != null)
            {
                // The host may replace pvarCtl through the ref parameter; without a subscriber it
                // keeps the caller's value.
                _IAgEMTransformEvent_Event_CueShowControl(strPromptContent, strCtrl, ref pvarCtl, strLicenseKey);
            }
        }

        /// <summary>
        /// Fires the CueShowInstruction event.
        /// </summary>
        /// <param name="strGraphicFrame">An String value.</param>
        /// <param name="strInstructionFrame">An String value.</param>
        public void FireCueShowInstruction(string strGraphicFrame, string strInstructionFrame)
        {
            if (_IAgEMTransformEvent_Event_CueShowInstruction != null)
            {
                _IAgEMTransformEvent_Event_CueShowInstruction(strGraphicFrame, strInstructionFrame);
            }
        }

        /// <summary>
        /// Fires the CueShowSelect event.
        /// </summary>
        /// <param name="strPrompt">An String value.</param>
        /// <param name="setOptions">An Long value.</param>
        /// <param name="strInitDir">An String value.</param>
        /// <param name="strFilter">An String value.</param>
        /// <param name="strDefaultExt">An String value.</param>
        /// <param name="strDefaultName">An String value.</param>
        /// <param name="stringContext">An String value.</param>
        /// <param name="stringPath">An String value.</param>
        /// <param name="stringLabelName">An String value.</param>
        public void FireCueShowSelect(string strPrompt, int setOptions, string strInitDir, string strFilter, string strDefaultExt, string strDefaultName, string stringContext, string stringPath, string stringLabelName)
        {
            if (_IAgEMTransformEvent_Event_CueShowSelect != null)
            {
                _IAgEMTransformEvent_Event_CueShowSelect(strPrompt, setOptions, strInitDir, strFilter, strDefaultExt, strDefaultName, stringContext, stringPath, stringLabelName);
            }
        }

        /// <summary>
        /// Fires the OnError event.
        /// </summary>
        /// <param name="varErrorInfo">An Object value.</param>
        /// <param name="bFatal">An Boolean value.</param>
        public void FireOnError(object varErrorInfo, bool bFatal)
        {
            if (_IAgEMTransformEvent_Event_OnError != null)
            {
                _IAgEMTransformEvent_Event_OnError(varErrorInfo, bFatal);
            }
        }

        public AgXMLDoc m_docBlackBoard;        //Needed by connector helper
        public string m_strTransformPath;    //Needed by connector helper
        public AgEMEnvironment m_piEnvironment;       //Needed by connector helper

        public void Execute(object puDoc, string strTransformPath, object puEnvironment)
        {
            // Execute stores the blackboard document, transform path and environment before
            // calling the parameterless Execute. Derived overrides and helpers such as
            // AppendTransformRef and InstNum rely on these fields already being set.
            m_docBlackBoard = new AgXMLDoc(puDoc);
            m_strTransformPath = strTransformPath;
            // The cast throws InvalidCastException if the host passes an object that does not
            // implement AgEMEnvironment.
            m_piEnvironment = (AgEMEnvironment)puEnvironment;

            Execute();
        }

        //IAgEMTransformWrapper
        public void OnButton(int nButton)
        {
            // Button codes outside the six handled values are ignored without raising an error.
            switch ((Interop.AgEMethodLib.EMW_BTN)nButton)
            {
                case Interop.AgEMethodLib.EMW_BTN.BTN_CANCEL:
                    OnCancel();
                    break;

                case Interop.AgEMethodLib.EMW_BTN.BTN_NEXT:
                    OnNext();
                    break;

                case Interop.AgEMethodLib.EMW_BTN.BTN_BACK:
                    OnBack();
                    break;

                case Interop.AgEMethodLib.EMW_BTN.BTN_PRINT:
                    OnPrint();
                    break;

                case Interop.AgEMethodLib.EMW_BTN.BTN_FINISH:
                    OnFinish();
                    break;

                case Interop.AgEMethodLib.EMW_BTN.BTN_HELP:
                    OnHelp();
                    break;
            }
        }


        /// <summary>
        /// The button handlers and Execute are empty by default, so a derived transform only
        /// overrides the steps it uses.
        /// </summary>
        public virtual void OnCancel()
        {
        }

        public virtual void OnNext()
        {
        }

        public virtual void OnBack()
        {

        }

        public virtual void OnPrint()
        {
        }

        public virtual void OnFinish()
        {
        }

        public virtual void OnHelp()
        {
        }

        public virtual void Execute()
        {

        }

        /// <summary>
        /// Adds a component file name in the transform.xml
        /// 	&lt;Transform  ref="path\to\transform.xslt"/&gt;
        /// </summary>
        /// <param name="transform"></param>
        public void AppendTransformRef(System.String transform)
        {
            try
            {
                // Every call appends a new Transform element, so calling twice with the same path
                // adds a duplicate reference. Errors are traced at information level and
                // swallowed, so the caller is not told whether the reference was added.
                AgXMLDocSelection nd = (this.m_docBlackBoard.GetDocSelection("AgEMRoot/Transform/Source/Transforms"));
                nd.AppendChild("Transform").Attribute("ref").SetValue(transform);
            }
            catch (ArgumentException argArg)
            {
                tsMethTrans.TraceInformation("Cannot load {0} - {1} ", transform, argArg.Message);
            }
            catch (Exception Ex)
            {
                tsMethTrans.TraceInformation("Cannot load {0} - {1} ", transform, Ex.Message);
            }
        }

        #region access to the instrument settings in msdchem.ini

        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        [System.Runtime.InteropServices.ComVisible(false)]
        private static extern uint GetPrivateProfileString(
          string lpAppName,
          string lpKeyName,
          string lpDefault,
          System.Text.StringBuilder lpReturnedString,
          uint nSize,
          string lpFileName);

        ///<summary>Works like win32 GetPrivateProfileString()</summary>
        public string InstProfileString(string p)
        {
            // The INI section is named per instrument, e.g. instrument 2 reads section "PCS,2".
            string str = string.Format("PCS,{0}", InstNum());

            System.Text.StringBuilder result = new System.Text.StringBuilder(4096);

            // A missing key or section returns the empty default. The capacity bounds the read, so
            // values longer than 4095 characters come back truncated rather than failing. The file
            // name has no directory, so Windows looks for it in the Windows directory.
            GetPrivateProfileString(str, p, "", result, (uint)result.Capacity, "msdchem.ini");
            return result.ToString();
        }

        public int InstNum()
        {
            // Without an environment (before Execute has run) the instrument number falls back to
            // 0, so settings are then read from section "PCS,0".
            if (m_piEnvironment == null)
                return 0;

            // INSTNUM must come back as an integer string; a non-numeric value makes int.Parse
            // throw, and a missing property makes ToString throw on null.
            int i = int.Parse(m_piEnvironment.get_Property("INSTNUM").ToString());

            return i;
        }
        public string InstPath()
        {
            // The key name is passed as it stands, including the trailing "$".
            return InstProfileString("_INSTPATH$");
        }

        #endregion

        /// <summary>
        /// Deserializes XML string to template type
        /// </summary>
        /// <typeparam name="T">XML derserialized type</typeparam>
        /// <param name="xmlObject">xml string that contains the serialized object</param>
        /// <returns>Deserialized xml string to the proper type</returns>
        public T GetFromXml<T>(string xmlObject) where T : new()
        {
            if (xmlObject == null || xmlObject.Equals(string.Empty))
            {
                // For a reference type default(T) is null, so an empty or null input yields a
                // fresh T instead of null; for a value type it yields default(T), which equals new
                // T().
                return default(T) == null ? new T() : default(T);
            }

            // Deserialize
            System.Xml.Serialization.XmlSerializer deserializer = new System.Xml.Serialization.XmlSerializer(typeof(T), "");
            // Each call builds a new XmlSerializer, and neither the stream nor the reader is
            // disposed. Malformed XML makes Deserialize throw InvalidOperationException to the
            // caller.
            System.IO.MemoryStream memStream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(xmlObject));
            return (T)deserializer.Deserialize(System.Xml.XmlReader.Create(memStream));
        }

        /// <summary>
        /// Writes the XML string to a user selected directory
        /// </summary>
        /// <param name="obj">obj to be serialized and outputted to the file</param>
        /// <param name="fileName">filename to use while saving</param>
        public void PutToFile(object obj, string fileName)
        {
            // A null object writes nothing and leaves any existing file untouched.
            if (obj == null)
            {
                return;
            }

            System.IO.MemoryStream memStream = new System.IO.MemoryStream();
            // The object is serialized under the web-service namespace, so GetFromXml, which uses
            // an empty default namespace, may not read these files back unless the type maps its
            // namespace itself.
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(obj.GetType(), GC7890WSNamespace);
            serializer.Serialize(memStream, obj);
            // GetBuffer returns the whole internal array, which can be longer than the written
            // data, so the decode is bounded by Length to keep trailing zero bytes out of the XML
            // text.
            string xml = Encoding.UTF8.GetString(memStream.GetBuffer(), 0, (int)memStream.Length);

            try
            {
                // An existing file is overwritten. Any write failure is traced with only the stack
                // trace and then swallowed.
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(fileName))
                {
                    writer.WriteLine(xml);
                }
            }
            catch (Exception Ex)
            {
                tsMethTrans.TraceEvent(TraceEventType.Error, 0, "Error Writing XML String to File {0} - {1}", fileName, Ex.StackTrace);
            }
        }
        /// <summary>
        /// Writes a file with the XML string. The 
        /// file name is derived from the
        /// user selection.
        /// Simple versioj
        /// </summary>
        /// <param name="xmlString">the xml string to save</param>
        /// <param name="fileName">filename to use while saving</param>
        public void PutToFile(string xmlString, string fileName)
        {
            // Unlike the object overload, a null string still creates or overwrites the file;
            // WriteLine appends a line terminator.
            try
            {
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(fileName))
                {
                    writer.WriteLine(xmlString);
                }
            }
            catch (Exception Ex)
            {
                tsMethTrans.TraceEvent(TraceEventType.Error, 0, "Error Writing XML String to File {0} - {1}", fileName, Ex.StackTrace);
            }
        }

        //Compile time resolution of the Transform Server Namespace
        public readonly string GC7890WSNamespace = ((System.Web.Services.WebServiceBindingAttribute)
                             typeof(Agilent.Analytical.WS7890.Client.GCDevice).GetCustomAttributes(
                                 typeof(System.Web.Services.WebServiceBindingAttribute), false)[0]).Namespace;
    }
}
