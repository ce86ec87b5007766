/*
 * Implements command-processor script commands that pick files and folders through Windows Forms
 * dialogs, choose a path for saving a method, report a file's size, decrypt a protected macro and
 * open numbered files. Each command takes its arguments from an args array or a parsed command
 * line and reads or writes named processor variables through GetString, SetString and SetScalar,
 * often reporting the outcome in _BUTTON. The selection helpers pass one CORECP_SELECTFILE_PARAMS
 * or FS_FILE_SELECT object through the steps: it carries the request in and the chosen path and OK
 * or cancel state out. The open command stores each opened stream in the instance's
 * m_pOpenFileList under its file number and refuses a number that is already there.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Agilent.MassSpectrometry;
using Agilent.MassSpectrometry.MSDChem;
using CommandProcessorEx;
using Properties = CommandProcessorEx.Properties;

namespace DORMEREX {
	public partial class CommandProcessorEx : IDisposable {
#region Folder
/// <summary>
/// Shows a folder dialog again and again until the user cancels or makes an acceptable choice. With
/// existence checking on, it uses the folder browser in ShellDirMain and then also requires that
/// the directory exists. Otherwise it uses NameFolderDlg and takes the name from strNamedFile. The
/// result goes to pSfParms.usOK and pSfParms.strPathSelected.
/// </summary>
private static void SelectFolderForOpen(CommandProcessor pCP, CORECP_SELECTFILE_PARAMS pSfParms)
        {
            string strExtWithDot = pSfParms.strExtension;
            bool bValid = false;
            string strInitialDir = null;

            GetInitDlgDir(pSfParms, out strInitialDir);
            string strDefaultPath = pSfParms.strInitFileVarValue;

            // Note that there is an infinite loop here. This is principally 
            // because the old CP system did the same thing: it embedded all of the
            // dialog control inside of the file select call. This, in effect, meant
            // that the dialog would be called over and over until the user responded
            // with a Cancel, or a legal selection.

            while (!bValid)
            {
                string strPathSelected;
                if (pSfParms.bEnforceExistenceCheck)
                {
                    // Passing false for bAnyExtensionIsOk makes the browser itself keep asking
                    // until the chosen folder ends with strExtension.
                    pSfParms.usOK = ShellDirMain(pSfParms, out strPathSelected, false);
                }
                else
                {
                    // if we don't need to worry about whether or not the file we select exists,
                    // the simple dialog box - no extra lists - will do.
                    NameFolderDlg dlg =
                        new NameFolderDlg(pSfParms);
                    // NameFolderDlg receives the whole parameter object and returns the typed name
                    // through pSfParms.strNamedFile, which the next line reads.
                    pSfParms.usOK = (DialogResult.OK == dlg.ShowDialog(pSfParms.pCP.ClientMainWindow));
                    strPathSelected = pSfParms.strNamedFile;
                }
                if (pSfParms.usOK)
                {
                    bValid = true;
                    // The path is stored before the existence test, so after a rejection
                    // strPathSelected still holds the rejected path while the loop shows the
                    // dialog again.
                    pSfParms.strPathSelected = strPathSelected;

                    if (bValid && pSfParms.bEnforceExistenceCheck)
                    {
                        bValid = Directory.Exists(pSfParms.strPathSelected);
                        if (!bValid)
                        {
                            // The local variable is reused as the text of the message box below,
                            // while pSfParms.strPathSelected keeps the real path.
                            strPathSelected = Properties.Resources.ERR_NO_FILE;
                        }
                    }
                    if (!bValid)
                    {
                        System.Windows.Forms.MessageBox.Show(pSfParms.hwndParent, strPathSelected,
                            pSfParms.strTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                }
                else
                {
                    // Cancel ends the loop with usOK still false, so callers can tell a cancel
                    // apart from a valid choice.
                    bValid = true; // cancel AKA good enough
                }
            }        // while

        }
        /// <summary>
        /// Runs a FolderBrowserDialog until the user cancels or picks a path that ends with
        /// strExtension. With bAnyExtensionIsOk, any path is accepted. It returns true only for an
        /// accepted path. pOutputPath keeps the last path picked, even a rejected one followed by a
        /// cancel. For example, with extension ".D", "C:\data\run1.D" is accepted and "C:\data"
        /// produces a message and another dialog. EndsWith here is case-sensitive.
        /// </summary>
        private static bool ShellDirMain(CORECP_SELECTFILE_PARAMS pSfParams, out string pOutputPath, bool bAnyExtensionIsOk)
        {
            string strRootPath = null;
            bool bRet = false;
 
            pOutputPath = null;

            FOLDER_BROWSER_CALLBACK_INFO m_SFCI = new FOLDER_BROWSER_CALLBACK_INFO();
            System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog();
            fbd.ShowNewFolderButton = false;
            try
            {
                // A CommandProcessorException from this lookup, such as for an undefined variable,
                // is treated the same as having no browse root.
                pSfParams.pCP.GetString("browseroot", out strRootPath);
            }
            catch (CommandProcessorException)
            {
                strRootPath = null;
            }
            // Only whether browseroot is set matters; its value is never used. Any value makes My
            // Computer the root, and none makes it Desktop.
            if (strRootPath != null)
            {
                fbd.RootFolder = Environment.SpecialFolder.MyComputer;
            }
            else
            {
                fbd.RootFolder = Environment.SpecialFolder.Desktop;

            }
            m_SFCI.strExtensionWithDot = pSfParams.strExtension;
            m_SFCI.strInitialPath = pSfParams.strInitPathVarValue;
            // The file value is appended with no separator in between, so the path value must
            // already end in one to form a real path.
            m_SFCI.strInitialPath += pSfParams.strInitFileVarValue;
            m_SFCI.strTitleBarText = pSfParams.strTitle;
            m_SFCI.bAnyExtensionIsOk = bAnyExtensionIsOk;
            fbd.Description = pSfParams.strTitle;
            // The dialog's Tag carries the parameter object.
            fbd.Tag = pSfParams;
            while (true)
            {
                DialogResult DR = fbd.ShowDialog();
                if (DialogResult.OK != DR)
                {
                    break;
                }
                else
                {
                    pOutputPath = fbd.SelectedPath;
                    if (bAnyExtensionIsOk || pOutputPath.EndsWith(pSfParams.strExtension))
                    {
                        bRet = true;
                        break;
                    }
                    else
                    {
                        // The warning is shown on every rejected pick, and then the browser opens
                        // again.
                        MessageBox.Show(String.Format("Select a file with a {0} extension", pSfParams.strExtension));
                    }
                }
            }
            return bRet;
        }

        #endregion

        #region Simple File Dialog (non-Folder)
        /// <summary>
        /// Configures an OpenFileDialog from the parameters: a filter built from the extension, an
        /// initial name and directory, a title and existence checks. It shows the dialog once. On
        /// OK, it stores the full path in strFinalPath and the dialog's FileName in strFinalFile,
        /// and clears bNeedPostProcessing. On cancel, only usOK is set to false.
        /// </summary>
        private static void SelectSimpleFileForOpen(CORECP_SELECTFILE_PARAMS pSfParms)
        {
            string strExtension;
            string m_strFileTypes;
            string strInitialDir = string.Empty;
            string strTitle = string.Empty;
            string strInitFileVarValue;
            string pDefaultFileName;
            string strDos = string.Empty;

            OpenFileDialog fd = new OpenFileDialog();

            strExtension = pSfParms.strExtension;

            ConstructFilterString(pSfParms.bEnforceExtensionMatch, strExtension, out m_strFileTypes);
            fd.Filter = m_strFileTypes;
            fd.FilterIndex = 1;
            strInitFileVarValue = pSfParms.strInitFileVarValue;
            pDefaultFileName = strDos;
            // When the initial file value is exactly "*.*" and a filter exists, the name box
            // starts empty (strDos) so the selected filter decides what is listed; any other value
            // is shown as the initial name.
            if ((0 == string.Compare(strInitFileVarValue, "*.*")) && (fd.Filter != null && (fd.Filter.Length > 0)))
            {   // that means there is a filter in the list, and we wnat it by default
                fd.FileName = pDefaultFileName;
            }
            else
            {
                fd.FileName = strInitFileVarValue;
            }
            fd.Title = strInitialDir;
            string strInitialDirectory = strTitle;
            GetInitDlgDir(pSfParms, out strInitialDirectory);
            fd.InitialDirectory = strInitialDirectory;
            fd.Title = pSfParms.strTitle;
            // The path must always exist, but the file itself must exist only when the existence
            // check is requested.
            fd.CheckPathExists = true;
            if (pSfParms.bEnforceExistenceCheck)
            {
                fd.CheckFileExists = true;
            }
            if (pSfParms.bEnforceExtensionMatch)
            {
                if (pSfParms.strExtension != null)
                {
                    // skip first character to remove the ".",
                    // OpenFileDialog will add the "." automatically.
                    fd.DefaultExt = pSfParms.strExtension.Substring(1);
                }
            }
            else
            {
                // A null DefaultExt means no extension is added to a name typed without one.
                fd.DefaultExt = null;
            }
            fd.Tag = 0;
            pSfParms.usOK =
                (DialogResult.OK == fd.ShowDialog(pSfParms.pCP.ClientMainWindow));

            if (pSfParms.usOK)
            {
                pSfParms.bNeedPostProcessing = false;
                // GetFullPath resolves any relative name against the process's current directory.
                pSfParms.strFinalPath = Path.GetFullPath(fd.FileName);
                pSfParms.strFinalFile = fd.FileName;
            }
        }
        /// <summary>
        /// Builds the Filter text for the file dialog. An empty extension becomes ".*". The
        /// extension fills both placeholders of the IDS_CUSTOM_FILETYPE resource. With extension
        /// matching on, the IDS_ALL_FILETYPE resource is appended; otherwise a lone "|" is
        /// appended. Finally, every trailing "|" is trimmed so the filter ends with a pattern.
        /// </summary>
        private static void ConstructFilterString(bool usEnforceExtensionMatch, string pUserExt, out string pFilterStringOutput)
        {
            int n;
            
            if (pUserExt.Length == 0)
            {
                pUserExt = ".*";
            }

            string strFilter = String.Format(Properties.Resources.IDS_CUSTOM_FILETYPE,
                                    pUserExt, pUserExt);

            if (usEnforceExtensionMatch)
            {
                strFilter += Properties.Resources.IDS_ALL_FILETYPE;
            }
            else
            {
                // If the custom entry itself ends in a pattern, the trim loop below removes this
                // "|" straight away, leaving only the custom entry.
                strFilter += "|";
            }
            pFilterStringOutput = strFilter;
            // A trailing '|' is cut, so the filter ends with a pattern.
            for (n = pFilterStringOutput.Length; n > 0 && '|' == pFilterStringOutput[n - 1]; n--)
            {
                // Each pass removes one character and n drops with it, so n - 1 always indexes the
                // current last character. For example, "A|*.x||" becomes "A|*.x".
                if ('|' == pFilterStringOutput[n - 1])
                {
                    pFilterStringOutput = pFilterStringOutput.Substring(0, n - 1);
                }
            }
        }
        #endregion

        #region Folder Dialog
       /// <summary>
       /// Asks for a file name with NameFileDlg, without a file list. First it computes the initial
       /// directory into strCurrDir and makes it the process's current directory, which also
       /// affects any later relative path in the process. On OK, a name containing ':' or a
       /// separator is used as the whole path. Any other name is joined to strCurrDir. For example,
       /// "C:\data" and "run1" give "C:\data\run1", and FixExtension may then add the required
       /// extension.
       /// </summary>
       private static void SelectFileWithoutList(CommandProcessor pCP, CORECP_SELECTFILE_PARAMS pSfParms)
        {

            NameFileDlg dlg = new NameFileDlg();

            GetInitDlgDir(pSfParms, out pSfParms.strCurrDir);
            if (0 != pSfParms.strCurrDir.Length)
            {
                // SetCurrentDirectory throws if the directory does not exist.
                Directory.SetCurrentDirectory(pSfParms.strCurrDir);
            }

            dlg.m_strFileName = pSfParms.strInitFileVarValue;
            dlg.m_strFolderName = pSfParms.strInitPathVarValue;
            dlg.m_strHelpPathName = pSfParms.pHelpPathName;
            dlg.m_lHelpIndex = pSfParms.lHelpIndex;
            dlg.m_pCP = pSfParms.pCP;
            dlg.m_strTitle = pSfParms.strTitle;
            pSfParms.usOK =
                (DialogResult.OK == dlg.ShowDialog());

            if (pSfParms.usOK)
            {
                pSfParms.strNamedFile = dlg.m_strFileName;
                if (HasPathChars(pSfParms.strNamedFile))
                {
                    pSfParms.strPathSelected = pSfParms.strNamedFile;
                }
                else
                {
                    // If strCurrDir is empty, the result is a separator followed by the name,
                    // which is relative to the root of the current drive.
                    pSfParms.strPathSelected = pSfParms.strCurrDir;
                    pSfParms.strPathSelected += Path.DirectorySeparatorChar;
                    pSfParms.strPathSelected += pSfParms.strNamedFile;
                }
                FixExtension(pSfParms);
            }
        }
       /// <summary>
       /// Appends strExtension to strPathSelected when extension matching is on and the typed name
       /// does not already end with it, ignoring case. The test uses strNamedFile, but the append
       /// goes to strPathSelected. For example, with ".M", "a.m" is left as it is, while "run.D"
       /// gets ".M" and becomes "run.D.M". A name shorter than the extension always gets it
       /// appended.
       /// </summary>
       private static void FixExtension(CORECP_SELECTFILE_PARAMS pSfParms)
        {
            int iNamedStrLen;
            int iLastNamedStrChar;
            string strPt;

            if (false == pSfParms.bEnforceExtensionMatch)
            {
                return;
            }

            iNamedStrLen = pSfParms.strExtension.Length;

            if (2 > iNamedStrLen)   // for a string to be a valid extension it needs to have 2 chars in it: '.' and the first extn char or '*'
            {
                return;
            }

            iLastNamedStrChar = pSfParms.strNamedFile.Length;
            if (iLastNamedStrChar < iNamedStrLen)
            {
                pSfParms.strPathSelected += pSfParms.strExtension;
                return;
            }
            strPt = pSfParms.strNamedFile.Substring(iLastNamedStrChar - iNamedStrLen,
                                                    iNamedStrLen);

            if (0 != String.Compare(pSfParms.strExtension, strPt,
                                    true) // case-insensitive compare
                )
            {
                pSfParms.strPathSelected += pSfParms.strExtension;
            }
        }
       /// <summary>
       /// Returns true when the text contains a drive colon or the platform directory separator.
       /// For example, "C:run" and "dir\a" are true and "run.M" is false. On Windows, '/' is not
       /// counted.
       /// </summary>
       private static bool HasPathChars(string pStr)
       {
                    
           if(-1 == pStr.IndexOf(":") &&
               -1 == pStr.IndexOf(Path.DirectorySeparatorChar))
           {
               return false;
           }
           return true;
       }
       /// <summary>
       /// Derives the initial dialog directory from strInitPathVarValue and returns empty when that
       /// value is empty or starts with a NUL character. One trailing separator is removed, for
       /// example "C:\data\" becomes "C:\data". If what remains ends in ':', the original is
       /// restored, so "C:\" stays "C:\" instead of the drive-relative "C:".
       /// </summary>
       private static void GetInitDlgDir(CORECP_SELECTFILE_PARAMS refSfParms, out string pStrInitDir)
                   
        {

            pStrInitDir = String.Empty;
            // An empty path value gives no initial directory.
            if (refSfParms.strInitPathVarValue.Length > 0 && refSfParms.strInitPathVarValue[0] != 0)
            {
                pStrInitDir = refSfParms.strInitPathVarValue;
                int len = pStrInitDir.Length;
                if (len > 0)
                {
                    if (Path.DirectorySeparatorChar == pStrInitDir[len - 1])
                    {
                        pStrInitDir = pStrInitDir.Substring(0, len - 1);
                        len--;
                    }
                    // A bare drive such as "C:" refers to that drive's current directory, not its
                    // root, which is why the separator is kept in that case.
                    if(pStrInitDir[0]!=0 && ':' == pStrInitDir[len-1])
                    {
                        pStrInitDir = refSfParms.strInitPathVarValue;
                    }


                }

            }

        }
       /// <summary>
       /// Splits a full path into a directory that ends with a separator and a file name. For
       /// example, "C:\data\run1.M" gives "C:\data\" and "run1.M". The file part is cleared when it
       /// equals the directory part, ignoring case, or contains it.
       /// </summary>
       private static void GetOutputPathAndName(String pStrPath,
                                                out String pStrFinalPath,
                                                out String pStrFinalFile)
        {
            pStrFinalPath = Path.GetDirectoryName(pStrPath);
            pStrFinalPath += Path.DirectorySeparatorChar;
            pStrFinalFile = Path.GetFileName(pStrPath);

            if (0 == String.Compare(pStrFinalFile, pStrFinalPath, true) // case-insensitive compare
                ||
                -1 != pStrFinalFile.IndexOf(pStrFinalPath)
            )
            {
                pStrFinalFile = string.Empty;
            }
        }
       /// <summary>
       /// Concatenates the _HELPPATH$ and _HELPFILE$ variables with no separator added between
       /// them. Unlike GetStrVarContents, it catches no exception from GetString.
       /// </summary>
       public static void GetHelpPathName(CommandProcessor pCP, out string pHelpPathName)
        {
            pHelpPathName = null;
            pCP.GetString("_HELPPATH$", out pHelpPathName);

            string strTmp = null;
            pCP.GetString("_HELPFILE$", out strTmp);

            pHelpPathName = pHelpPathName
                            + strTmp;
        }
       /// <summary>
       /// Deletes the variables named basename + i + "$" for i from StartIndex up to 998. For
       /// example, "F" with StartIndex 1 removes "F1$" through "F998$". A StartIndex of 999 or more
       /// deletes nothing.
       /// </summary>
       private static void EraseCPVariables(CommandProcessor pCP, UInt16 StartIndex, string basename)
        {
            string p = "$";
            int blen = basename.Length;
            for (UInt16 i = StartIndex; i < 999; i++)
            {
                pCP.DelVariable(basename + i.ToString() + p);
            }
        }
#endregion
#region corecp_command_savemethpanel
        /// <summary>
        /// Chooses where to save a method. With no path argument, it shows SaveMethDlg seeded from
        /// _METHPATH$ and _METHFILE$; otherwise it calls VerifyMethod on the given path. If not
        /// cancelled, it joins path and name, adds ".M" when there is no extension, and sets
        /// _SAVEMETH$ to the result and _BUTTON to the code from SameAsCurMeth. On cancel, _BUTTON
        /// is set to 0.
        /// </summary>
        public static void corecp_command_savemethpanel(CCpClient pCpClient,
            OBJ_BASECLASS[] args)
        {

            double dButton;

            FS_FILE_SELECT pFileStruct = new FS_FILE_SELECT();
            CommandProcessor pCP = pCpClient.m_pCP;

            pFileStruct.strPath = OBJ_STRING.CP_STRINGPARAMDEFAULT(args, 1, string.Empty);



            if (0 == pFileStruct.strPath.Length)
            {
                // Activate dialog

                string strMethDirName = null;
                string strMethFileName = null;
                pCP.GetString("_METHPATH$", out strMethDirName);
                pCP.GetString("_METHFILE$", out strMethFileName);

                SaveMethDlg dlg = new SaveMethDlg(pCP, strMethDirName, strMethFileName);

                // Only a Cancel result counts as cancelled; any other result is taken as accepted.
                pFileStruct.bCancel = (DialogResult.Cancel == dlg.ShowDialog());
                if (!pFileStruct.bCancel)
                {
                    pFileStruct.strPath = dlg.MethPath;
                    pFileStruct.strName = dlg.MethFile;
                }
            }
            else
            {
                VerifyMethod(pCP, pFileStruct);
            }
            if (!pFileStruct.bCancel)
            {
                #region SetResults
                string strResult = pFileStruct.strPath;
                int n = strResult.Length;
                // A doubled trailing separator is cut to one and a missing one is added. For
                // example, "C:\methods\\" with name "A" gives "C:\methods\A.M", and "C:\methods"
                // with "B.m" gives "C:\methods\B.m".
                if ((n > 2) &&
                    (strResult[n - 1] == Path.DirectorySeparatorChar) &&
                    (strResult[n - 2] == Path.DirectorySeparatorChar)
                    )
                {
                    strResult = strResult.Substring(0, n - 1);
                }
                else
                {
                    if (strResult[n - 1] != Path.DirectorySeparatorChar)
                    {
                        strResult += Path.DirectorySeparatorChar;
                    }
                }
                strResult += pFileStruct.strName;
                string ext = Path.GetExtension(strResult);
                if (String.Empty == ext)
                {
                    strResult += ".M";
                }
                // The path is made absolute only if a file by that name already exists; otherwise
                // the text is kept as built.
                if (File.Exists(strResult))
                {
                    strResult = Path.GetFullPath(strResult);
                }

                dButton = SameAsCurMeth(pCP, strResult);

                pCP.SetScalar("_BUTTON", dButton);
                pCP.SetString("_SAVEMETH$", strResult);
                #endregion
            }
            else
            {
                pCP.SetScalar("_BUTTON", 0);
            }

        }
        /// <summary>
        /// Returns 3 if the target cannot be entered as a directory, 1 if it is the same folder as
        /// the current method (_METHPATH$ + _METHFILE$), and 2 otherwise. It compares by entering
        /// each folder and reading Directory.GetCurrentDirectory, which resolves relative forms and
        /// trailing separators before the case-insensitive compare. For example, "c:\M\a.m" matches
        /// "C:\m\" + "A.M". It leaves the process's current directory set to the current method's
        /// folder.
        /// </summary>
        private static double SameAsCurMeth(CommandProcessor pCP, string path)
        {
            string strCurrMethPath = null;
            string strCurrMethFile = null;

            pCP.GetString("_METHPATH$", out strCurrMethPath);
            pCP.GetString("_METHFILE$", out strCurrMethFile);
            strCurrMethPath += strCurrMethFile;

            try
            {
                // Only not-found errors become 3; any other exception propagates. The second
                // SetCurrentDirectory call below is not guarded at all.
                Directory.SetCurrentDirectory(path);
            }
            catch (FileNotFoundException)
            {
                return 3;
            }
            catch (DirectoryNotFoundException)
            {
                return 3;
            }

            strCurrMethFile = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(strCurrMethPath);
            strCurrMethPath = Directory.GetCurrentDirectory();
            if (0 == String.Compare(strCurrMethPath, strCurrMethFile, true))
            {
                return 1;
            }
            return 2;
        }
#endregion
#region corecp_command_selectfile
        /// <summary>
        /// Runs a file or folder selection described by up to seven arguments: a mode from 0 to 4,
        /// a title, a "*." pattern, the names of the path, name and status variables, and a help
        /// index. The starting path and name are read from the variables named in arguments 4 and
        /// 5. SelectFile runs the dialog, and PutSelectFileParams writes the results back to those
        /// variables and to _BUTTON.
        /// </summary>
        public static void corecp_command_selectfile(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            FS_FILE_SELECT pFileStruct = new FS_FILE_SELECT();
            string strVarFile;
            string strVarName;
            string strVarStatus;
            CommandProcessor pCP = pCpClient.m_pCP;

            if (null == OBJ_BASECLASS.CP_PARAM(args, 1))
            {
                throw new CommandProcessorException("ERR_CP_NULL_PARAM",
                                                    String.Format(Properties.Resources.ERR_CP_NULL_PARAM, 1));
            }

            // will fail if invalide variable type as args[1]
            short type = (short)Math.Round(OBJ_SCALAR.CP_SCALARPARAM(args, 1));

            // Mode 0 turns off navigation; every other mode turns it on. Modes 2 and 4 select
            // directories, and modes 1 and 2 require the selection to exist.
            switch (type)
            {
                case 0:
                    pFileStruct.fShowNavigation = false;
                    pFileStruct.bSelectDir = false;
                    pFileStruct.bEnforceExistenceCheck = false;
                    break;

                case 1:
                    pFileStruct.fShowNavigation = true;
                    pFileStruct.bSelectDir = false;
                    pFileStruct.bEnforceExistenceCheck = true;
                    break;

                case 2:
                    pFileStruct.fShowNavigation = true;
                    pFileStruct.bSelectDir = true;
                    pFileStruct.bEnforceExistenceCheck = true;
                    break;

                case 3:
                    pFileStruct.fShowNavigation = true;
                    pFileStruct.bSelectDir = false;
                    pFileStruct.bEnforceExistenceCheck = false;
                    break;

                case 4:
                    pFileStruct.fShowNavigation = true;
                    pFileStruct.bSelectDir = true;
                    pFileStruct.bEnforceExistenceCheck = false;
                    break;

                default:
                    throw new CommandProcessorException("ERR_CP_MUST_BE_0_TO_4",
                                                        Properties.Resources.ERR_CP_MUST_BE_0_TO_4);
            }

            /* Title (ARGS[2]) */
            if (null != OBJ_BASECLASS.CP_PARAM(args, 2))
            {
                pFileStruct.strTitle = OBJ_STRING.CP_STRINGPARAM(args, 2);
            }
            else
            {
                pFileStruct.strTitle = string.Empty;
            }

            /* Extension/Pattern (ARGS[3]) */
            if (null != OBJ_BASECLASS.CP_PARAM(args, 3))
            {
                pFileStruct.strPattern = OBJ_STRING.CP_STRINGPARAM(args, 3);
                // For example, "*.D" is accepted and ".D" is rejected. Giving a pattern always
                // turns on extension matching.
                if (pFileStruct.strPattern[0] != '*' || pFileStruct.strPattern[1] != '.')
                {
                    throw new CommandProcessorException("ERR_CP_MUST_BE_STARDOT",
                                                        Properties.Resources.ERR_CP_MUST_BE_STARDOT);
                }
                
                pFileStruct.bEnforceExtensionMatch = true;

            }
            else
            {
                pFileStruct.strPattern = "*.*";
                pFileStruct.bEnforceExtensionMatch = false;
            }

            /* PATH$ (ARGS[4]) */
            if (null != OBJ_BASECLASS.CP_PARAM(args, 4))
            {
                strVarFile = OBJ_STRING.CP_STRINGPARAM(args, 4);
            }
            else
            {
                throw new CommandProcessorException("ERR_CP_NULL_PARAM",
                                                    String.Format(Properties.Resources.ERR_CP_NULL_PARAM, 4));
            }

            /* NAME$ (ARGS[5]) */
            if (null != OBJ_BASECLASS.CP_PARAM(args, 5))
            {
                strVarName = OBJ_STRING.CP_STRINGPARAM(args, 5);
            }
            else
            {
                throw new CommandProcessorException("ERR_CP_NULL_PARAM",
                                                    String.Format(Properties.Resources.ERR_CP_NULL_PARAM, 5));
            }

            /* STAT (ARGS[6]) */
            if (null != OBJ_BASECLASS.CP_PARAM(args, 6))
            {
                strVarStatus = OBJ_STRING.CP_STRINGPARAM(args, 6);
            }
            else
            {
                throw new CommandProcessorException("ERR_CP_NULL_PARAM",
                                                    String.Format(Properties.Resources.ERR_CP_NULL_PARAM, 6));
            }

            /* HelpIndex (ARGS[7]) */
            if (null != OBJ_BASECLASS.CP_PARAM(args, 7))
            {
                // 0 stands for "use the default", which SelectFile replaces.
                pFileStruct.dwHelp = (uint)Math.Round(OBJ_SCALAR.CP_SCALARPARAM(args, 7));
            }
            else
            {
                pFileStruct.dwHelp = 0;
            }

            // This default applies only when the named variable cannot be read; in that case the
            // path starts at the current directory and the name at "*.*".
            string strDefDir = Directory.GetCurrentDirectory();
            GetStrVarContents(pCP, strVarFile,  out pFileStruct.strPath, strDefDir);
            
            strDefDir = "*.*";
            GetStrVarContents(pCP, strVarName, out pFileStruct.strName, strDefDir);

            SelectFile(pCP, pFileStruct);

            PutSelectFileParams(pCP, pFileStruct, strVarFile, strVarName, strVarStatus);
        }

        /// <summary>
        /// Fills in what FileSelectDlg needs: a help index if none was given (5903 with navigation,
        /// 5904 without), the parent window, and the help file path from GetHelpPathName.
        /// </summary>
        private static void SelectFile(CommandProcessor pCP, FS_FILE_SELECT p)
        {

            if (p.dwHelp == 0)
            {
                if (p.fShowNavigation)
                {
                    p.dwHelp = 5903;
                }
                else
                {
                    p.dwHelp = 5904;
                }
            }

            p.hwndParent = pCP.ClientMainWindow;

            GetHelpPathName(pCP, out p.strHelpFilePath);

            FileSelectDlg(pCP, p);
        }

        /// <summary>
        /// On cancel, it only sets _BUTTON to 0 and writes neither the path, name nor status
        /// variable. Otherwise it stores the path and name, and sets the status variable to 0 if
        /// the combined path is missing, 1 if it is a file and 2 if it is a directory. _BUTTON
        /// becomes 2 if either variable changed and 1 if both were unchanged. For example,
        /// "C:\data\" and "run1.D" naming an existing folder, with unchanged variables, give status
        /// 2 and _BUTTON 1.
        /// </summary>
        private static void PutSelectFileParams(CommandProcessor pCP, FS_FILE_SELECT p, String PathVarName, String FileVarName, String StatVarName)
        {
            Int16 ret;

            if (p.bCancel)
            {
                ret = 0;
            }
            else /* connect file, set cd to this directory */
            {
                bool bPathIsNew;
                bool bFileIsNew;

                CompareAndSetStr(pCP, PathVarName, p.strPath, out bPathIsNew);
                CompareAndSetStr(pCP, FileVarName, p.strName, out bFileIsNew);

                String strNewPath = p.strName;
                // A rooted name is taken as it is; a relative one is prefixed with the path,
                // joined without a separator, so strPath is expected to end with one.
                if (!Path.IsPathRooted(p.strName))
                {
                    strNewPath = p.strPath + p.strName;
                }
                // The directory test comes after the file test, so a directory result overwrites
                // the earlier one.
                ret = 0;
                if (File.Exists(strNewPath))
                {
                    ret = 1;
                }
                if (Directory.Exists(strNewPath))
                {
                    ret = 2;
                }
                pCP.SetScalar(StatVarName, ret); /* set vars */

                if (bPathIsNew || bFileIsNew)
                {
                    ret = 2;
                }
                else
                {
                    ret = 1;
                }
            }

            pCP.SetScalar("_BUTTON", ret);
        }

        /// <summary>
        /// This method compares it against its current value, to determine whether
        /// or not the variable is new, and then sets its value. It returns the same result via IsNew
        /// </summary>
        private static void CompareAndSetStr(CommandProcessor pCP, String VarName, String NewValue, out bool IsNew)
        {
            string strOldValue;
            GetStrVarContents(pCP, VarName, out strOldValue, string.Empty);
            // Both values are normalized so "C:/a" and "C:\a" compare equal, and the normalized
            // new value is what gets stored. An unreadable variable counts as empty, so any
            // non-empty value counts as new.
            FixBackSlash(ref strOldValue);
            FixBackSlash(ref NewValue);
            if (0 == String.Compare(strOldValue, NewValue, true))
            {
                IsNew = false;
            }
            else
            {
                IsNew = true;
            }
            pCP.SetString(VarName, NewValue);
        }
        /// <summary>
        /// Converts forward slashes to the platform separator, so on Windows "a/b" becomes "a\b".
        /// </summary>
        private static void FixBackSlash(ref String strPath)
        {
            strPath = strPath.Replace('/', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// Returns the variable's text, or pDefault when GetString throws
        /// CommandProcessorException, for example for an unknown name. Other exceptions propagate.
        /// </summary>
        private static void GetStrVarContents(CommandProcessor pCP, String name, out string pContents, string pDefault)
        {
            pContents = null;
            try
            {
                pCP.GetString(name, out pContents);
            }
            catch (CommandProcessorException)
            {
                pContents = pDefault;
            }
        }
        #endregion
#region hw_strdos

/// <summary>
/// Returns 0 for every message and does nothing with its arguments.
/// </summary>
private int BrowseCallbackProc(IntPtr hWnd, UInt32 uMsg, IntPtr lParam, IntPtr lpData)
            {
               return 0; 
               
             }
#endregion
#region corecp_command_unprotectmacro
        /// <summary>
        /// Decrypts a protected macro. The file name comes from argument 1, or from a file dialog
        /// filtered to .mac files, where an empty result ends the command quietly. Its extension is
        /// set to ".mac.encrypt", so "test.mac" and "test" both become "test.mac.encrypt", and then
        /// VerifyMacroName checks the name and may change it. The password comes from argument 2 or
        /// from UnprotectMacroDialog, where Cancel ends the command. It then decrypts the file and
        /// reports completion.
        /// </summary>
        public static void corecp_command_unprotectmacro(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            CommandProcessor pCP = pCpClient.m_pCP;
            string strFileName;
            string strPassword;
            String strDos = string.Empty;

            if (null == OBJ_BASECLASS.CP_PARAM(args, 1))
            {
                GetMacroFilename(pCP,
                    Properties.Resources.IDS_CP_MACRO_UNPROTECT,
                    String.Format("{0} (*.mac)|*.mac|{1} (*.*)|*.*",
                        Properties.Resources.IDS_MACRO_FILES,
                        Properties.Resources.IDS_ALL_FILES),
                    "mac", out strFileName);
                if (0 == strFileName.Length)
                {
                    return;
                }
            }
            else
            {
                strFileName = OBJ_STRING.CP_STRINGPARAM(args, 1);
            }
            strFileName = Path.ChangeExtension(strFileName, ".mac.encrypt");
            VerifyMacroName(pCP, ref strFileName);

            if (null == OBJ_BASECLASS.CP_PARAM(args, 2))
            {
                string strHelpPath;
                GetHelpPathName(pCP, out strHelpPath);
                UnprotectMacroDialog dlg = new UnprotectMacroDialog(strHelpPath);
                DialogResult result = pCP.DisplayCPDialog(dlg,true);
                if (DialogResult.Cancel == result)
                {
                    return;
                }
                strPassword = dlg.GetPassword();
            }
            else
            {
                strPassword = OBJ_STRING.CP_STRINGPARAM(args, 2);
            }

            mac_UnScrambleMacro(strFileName, strPassword);

            strDos = string.Format(Properties.Resources.IDS_CP_MACRO_UNPROTECT_DONE, strFileName);
            pCP.PutMsg(CPMessageType.CPMessageTypeMessage, strDos);

        }
        /// <summary>
        /// Derives the key and IV from the password, decrypts into the same name minus its last
        /// extension ("a.mac.encrypt" becomes "a.mac"), and then deletes the encrypted file. If
        /// decryption throws, the delete is never reached.
        /// </summary>
        private static void mac_UnScrambleMacro(string pFileName, string pPassword)
        {
            byte[] key = CreateKey(pPassword);
            byte[] iv = CreateIV(pPassword);
            string strOutPut = Path.ChangeExtension(pFileName, null);
            EncryptOrDecryptFile(pFileName, strOutPut, key, iv, CryptoAction.ActionDecrypt);
            File.Delete(pFileName);
        }
#endregion

#region corecp_command_filesize

/// <summary>
/// Sets the SIZE variable to the file's length in bytes, or to -1 when the argument is not an
/// existing file, which includes a directory or a missing argument.
/// </summary>
public static void corecp_command_filesize(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            double dBytes;
            string strDos = string.Empty;
            CommandProcessor pCP = pCpClient.m_pCP;
            string strPath = OBJ_STRING.CP_STRINGPARAMDEFAULT(args, (ushort)1, strDos);

            if(File.Exists(strPath))
            {
                System.IO.FileInfo fi = new FileInfo(strPath);
                dBytes = fi.Length;
            }
            else
            {
                dBytes = -1;
            }

            pCP.SetScalar("SIZE",dBytes);
        }
#endregion
#region open
        public static void corecp_command_open(CCpClient pCpClient, string strCommandLine)
        {
            string strFile;
            int newAccess = (int)System.IO.FileAccess.Read;
            CommandProcessor pCP = pCpClient.m_pCP;
            System.IO.FileMode newCreate;

            double dFile = 0;
            // m_dwData must hold this class's instance; otherwise the cast throws.
            CommandProcessorEx pThis = (CommandProcessorEx)pCpClient.m_dwData;

            Parse parse = new Parse(pCpClient);
            string strLastValue = string.Empty;
            parse.SetInputLine(strCommandLine);

            // Reads and consumes the command word itself before the file name expression is
            // parsed.
            parse.GetToken();
            parse.Advance();

            string strfilestar = null;
            parse.StringExprAnalyze(out strfilestar); /* get filename */
            strFile = strfilestar;

            if (Directory.Exists(strFile)) // error if it exists. 
            {
                throw new CommandProcessorException("ERR_CP_BAD_PATH", String.Format(Properties.Resources.ERR_CP_BAD_PATH, strFile));
            }
            parse.GetToken();

            // IsKeyword matches by prefix and ignores case, so "for" and "FORx" both count as FOR.
            if ((parse.CurrTokenType() == LexCurrTokTypeEn.STRINGKWD) &&
                IsKeyword(parse.CurrTokStringValue(), OpenKeywords.KWD_FIRST))
            {
                parse.Advance();
                parse.GetToken();
                if (LexCurrTokTypeEn.STRINGKWD != parse.CurrTokenType())
                {
                    throw new CommandProcessorException("ERR_CP_OPEN_SYNTAX", Properties.Resources.ERR_CP_OPEN_SYNTAX);
                }

                if (IsKeyword(parse.CurrTokStringValue(), OpenKeywords.KWD_APPEND))
                {
                    newAccess = (int)System.IO.FileAccess.Write;
                    newCreate = (System.IO.File.Exists(strFile))
                                    ? System.IO.FileMode.Append
                                    : System.IO.FileMode.Create;
                }
                else if (IsKeyword(parse.CurrTokStringValue(), OpenKeywords.KWD_INPUT))
                {
                    newAccess = (int)System.IO.FileAccess.Read;
                    newCreate = System.IO.FileMode.Open;
                }
                else if (IsKeyword(parse.CurrTokStringValue(), OpenKeywords.KWD_OUTPUT))
                {
                    newAccess = (int)System.IO.FileAccess.Write;
                    newCreate = System.IO.FileMode.Create;
                }
                else
                {
                    throw new CommandProcessorException("ERR_CP_OPEN_SYNTAX", Properties.Resources.ERR_CP_OPEN_SYNTAX);
                }
                parse.Advance();
            }
            else
            {
                /* If the files exist, we'll open for input. */
                if (File.Exists(strFile))
                {
                    newAccess = (int)System.IO.FileAccess.Read;
                    newCreate = System.IO.FileMode.Open;
                }
                else
                {
                    /* This saves us from FileIO exceptions */
                    newAccess = (int)System.IO.FileAccess.Write;
                    newCreate = System.IO.FileMode.Create;
                }
            }

            /* No we need to get the keyword "As" */

            parse.GetToken();
            if (parse.CurrTokenType()!=LexCurrTokTypeEn.STRINGKWD) {
                throw new CommandProcessorException("ERR_CP_OPEN_SYNTAX", Properties.Resources.ERR_CP_OPEN_SYNTAX);
            }

            if (!IsKeyword(parse.CurrTokStringValue(), OpenKeywords.KWD_AS )) {
                throw new CommandProcessorException("ERR_CP_OPEN_SYNTAX", Properties.Resources.ERR_CP_OPEN_SYNTAX);
            }
            parse.Advance();
            parse.GetToken();

            // The file number must be preceded by a POUND token (the "#" marker) after AS.
            if(parse.CurrTokenType()!=LexCurrTokTypeEn.POUND) {
                throw new CommandProcessorException("ERR_CP_OPEN_SYNTAX", Properties.Resources.ERR_CP_OPEN_SYNTAX);
            }
            parse.Advance();

            // The number may be any scalar expression, not just a literal.
            parse.ScalarExprAnalyze(out dFile);

            
            CheckFileNumber(dFile); /* file number must be between 1 & 100 */

            int iFile = (int)dFile;

            CP_OPENFILE OpenThisfile;

            // TryGetValue leaves OpenThisfile null when the number is free, so any entry already
            // stored means the number is in use.
            pThis.m_pOpenFileList.TryGetValue(iFile, out OpenThisfile);
            if(null!=OpenThisfile) {
                throw new CommandProcessorException("ERR_CP_FILE_ALREADY_OPEN", String.Format(Properties.Resources.ERR_CP_FILE_ALREADY_OPEN, iFile));
            }

            
            try
            {
                // FileNotFoundException and DirectoryNotFoundException derive from IOException, so
                // INPUT on a missing file is reported as SYSERR_OPENFILE_FAILED. Exceptions
                // outside IOException propagate unchanged.
                OpenThisfile = new CP_OPENFILE((FileAccess)newAccess, 0, System.IO.File.Open(strFile, newCreate, (FileAccess)newAccess));
            }
            catch(System.IO.IOException)
            {
                throw new CommandProcessorException("SYSERR_OPENFILE_FAILED", String.Format(Properties.Resources.SYSERR_OPENFILE_FAILED, strFile));
            }

            // The entry is added only after File.Open succeeds, so a failed open leaves the number
            // free.
            pThis.m_pOpenFileList[iFile] = OpenThisfile;
       }

        /// <summary>
        /// Compares the start of CurPos, ignoring case, with the keyword text for keywd, using at
        /// most the keyword's length. For example, "output" matches OUTPUT and "Asx" matches AS,
        /// while "A" does not match AS because the shorter text differs.
        /// </summary>
        private static bool IsKeyword(string CurPos, OpenKeywords keywd)
        {
            string strWinEntity = string.Empty;

            switch (keywd)
            {
                case OpenKeywords.KWD_AS:
                    strWinEntity = "AS";
                    break;
                case OpenKeywords.KWD_FIRST:
                    strWinEntity = "FOR";
                    break;
                case OpenKeywords.KWD_APPEND:
                    strWinEntity = "APPEND";
                    break;
                case OpenKeywords.KWD_INPUT:
                    strWinEntity = "INPUT";
                    break;
                case OpenKeywords.KWD_OUTPUT:
                    strWinEntity = "OUTPUT";
                    break;
            }
            return 0 == String.Compare(strWinEntity, 0, CurPos, 0, strWinEntity.Length, true);
        }

       /// <summary>
       /// Truncates toward zero before the range check, so 100.9 is accepted as 100, while 0.5 (as
       /// 0) and 101 are rejected.
       /// </summary>
       private static void CheckFileNumber(double dNum)
        {
            int lNum = (int)dNum;
            if((1>lNum) ||(lNum>100))
            {
                throw new CommandProcessorException("ERR_FILE_NUMBER", String.Format(Properties.Resources.ERR_FILE_NUMBER, lNum));
            }
        }
#endregion
    }
}
