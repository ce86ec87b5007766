using System;
using Agilent.Analytical.Utility.AgXMLUtil;


namespace AgEMG2070
{
    #region interface defs for AgEMG2070.AgEMTransform

    /// <summary>
    /// Delegate implementation for the CueHelp method.
    /// </summary>
    /// <param name="varTopic">a value corresponding to a doc selection for the xml node name that needs to be looked up in documentation.</param>
    public delegate void _IAgEMTransformEvent_CueHelpEventHandler(object varTopic);
    /// <summary>
    /// Delegate implementation for the CueBranch Method.
    /// </summary>
    public delegate void _IAgEMTransformEvent_CueBranchEventHandler(string strContext, string strThread, int nPos);
    /// <summary>
    /// Delegate implementation for the CueButtons Method.
    /// </summary>
    public delegate void _IAgEMTransformEvent_CueButtonsEventHandler(int setVsisbleButtons, int setEnabledButtons);
    /// <summary>
    /// Delegate implementation for the CuePrint method.
    /// </summary>
    public delegate void _IAgEMTransformEvent_CuePrintEventHandler(string strContent, int setOptions);
    /// <summary>
    /// Delegate implementation for the CueShowControl method.
    /// </summary>
    public delegate void _IAgEMTransformEvent_CueShowControlEventHandler(string strPromptContent, string strCtrl, ref object pvarCtl, string strLicenseKey);
    /// <summary>
    /// Delegate implementation for the CueShowInstruction method.
    /// </summary>
    public delegate void _IAgEMTransformEvent_CueShowInstructionEventHandler(string strGraphicFrame, string strInstructionFrame);
    /// <summary>
    /// Delegate implementation for the CueShowSelect method.
    /// </summary>
	public delegate void _IAgEMTransformEvent_CueShowSelectEventHandler(string strPrompt, int setOptions, string strInitDir, string strFilter, string strDefaultExt, string strDefaultName,string stringContext,string stringPath, string stringLabelName);
	/// <summary>
	/// Delegate implementation for the OnError method.
	/// </summary>
    public delegate void _IAgEMTransformEvent_OnErrorEventHandler(object varErrorInfo, bool bFatal);


    #endregion

}
