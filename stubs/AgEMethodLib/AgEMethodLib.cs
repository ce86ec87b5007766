// STAND-IN: the interop types of the method translation engine (a COM server that is not
// available here). Only the members the transforms use; the engine itself is stood in for by
// stubs/MethodEngine.
using System.Runtime.InteropServices;

namespace Interop.AgEMethodLib
{
    /// <summary>A transform plug-in: the engine hands it the blackboard document and its environment.</summary>
    [ComVisible(true)]
    public interface IAgEMTransform
    {
        void Execute(object puDoc, string strTransformPath, object puEnvironment);
        void OnButton(int nButton);
    }

    /// <summary>The events a transform raises towards the engine.</summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IAgEMTransformEvent
    {
        void CueHelp(object varTopic);
        void CueBranch(string strContext, string strThread, int nPos);
        void CueButtons(int setVisibleButtons, int setEnabledButtons);
        void CuePrint(string strContent, int setOptions);
        void CueShowControl(string strPromptContent, string strCtrl, ref object pvarCtl, string strLicenseKey);
        void CueShowInstruction(string strGraphicFrame, string strInstructionFrame);
        void CueShowSelect(string strPrompt, int setOptions, string strInitDir, string strFilter, string strDefaultExt, string strDefaultName, string stringContext, string stringPath, string stringLabelName);
        void OnError(object varErrorInfo, bool bFatal);
    }

    /// <summary>Wizard buttons, as bit flags so that the engine can pass sets of them.</summary>
    public enum EMW_BTN
    {
        BTN_CANCEL = 1,
        BTN_NEXT = 2,
        BTN_BACK = 4,
        BTN_PRINT = 8,
        BTN_FINISH = 16,
        BTN_HELP = 32,
    }

    /// <summary>The engine's named properties shared by the transforms of one run.</summary>
    [ComVisible(true)]
    public interface AgEMEnvironment
    {
        object get_Property(string strName);
        void set_Property(string strName, object value);
    }
}

namespace Agilent.DataAnalysis.EffectiveMethod.Interfaces
{
    /// <summary>Attribute names of the blackboard's Target element.</summary>
    public enum AgEMTAttributeName
    {
        TargetPath,
        AnsiTargetPath,
    }
}
