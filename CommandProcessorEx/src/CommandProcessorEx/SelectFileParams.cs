using System.Windows.Forms;
using Agilent.MassSpectrometry;

namespace CommandProcessorEx
{
    /// <summary>
    /// A file or folder selection of SELECTFILE, LOADMETHPANEL and SAVEMETHPANEL: what to show,
    /// and the path and name chosen.
    /// </summary>
    public class FS_FILE_SELECT
    {
        public bool bCancel;
        public bool bEnforceExistenceCheck;
        public bool bEnforceExtensionMatch;
        public bool bSelectDir;
        public bool fShowNavigation;
        public uint dwHelp;
        public Form hwndParent;
        public string strHelpFilePath;
        public string strName;
        public string strPath;
        public string strPattern;
        public string strTitle;
    }

    /// <summary>
    /// The selection dialog's parameters and results.
    /// </summary>
    public class CORECP_SELECTFILE_PARAMS
    {
        public CommandProcessor pCP;
        public bool fShowNavigation;
        public bool fSelectDir;
        public string strTitle;
        public string strExtension;
        public bool bEnforceExistenceCheck;
        public bool bEnforceExtensionMatch;
        public string strInitPathVarValue;
        public string strInitFileVarValue;
        public Form hwndParent;
        public uint lHelpIndex;
        public string pHelpPathName;
        public bool bNeedPostProcessing;
        public bool usOK;
        public string strPathSelected;
        public string strFinalPath;
        public string strFinalFile;
        public string strNamedFile;
        public string strCurrDir;
    }

    /// <summary>
    /// What the folder browser shows and accepts.
    /// </summary>
    public class FOLDER_BROWSER_CALLBACK_INFO
    {
        public string strExtensionWithDot;
        public string strInitialPath;
        public string strTitleBarText;
        public bool bAnyExtensionIsOk;
    }
}
