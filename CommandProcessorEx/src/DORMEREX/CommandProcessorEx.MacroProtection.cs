/*
 * Implements two script commands for the command processor. The first encrypts a macro file under
 * a password: SHA-512 of the password supplies a 32-byte Rijndael key and a 16-byte IV. The file
 * is encrypted into a ".mac.encrypt" file and the plain file is deleted. File name and password
 * come either from command parameters or from dialogs. The second collects up to six values
 * through one of three dialogs (text inputs, check boxes or radio buttons). It then stores the
 * pressed button in the _BUTTON scalar and, when a button was pressed, writes the answers back
 * into the named variable.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using System.Text;
using Agilent.MassSpectrometry;
using Agilent.MassSpectrometry.MSDChem;
using CommandProcessorEx;
using Properties = CommandProcessorEx.Properties;

namespace DORMEREX
{
    public partial class CommandProcessorEx : IDisposable
    {
        #region corecp_command_protectmacro

        /// <summary>
        /// Parameter 1 is the macro path and parameter 2 the password; each one that is absent is
        /// asked for with a dialog, and cancelling either dialog ends the command silently.
        /// </summary>
        public static void corecp_command_protectmacro(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            CommandProcessor cp = pCpClient.m_pCP;
            string pszMacroFileName;
            string pszPassword;
            string strReason = string.Empty;

            if (null == OBJ_BASECLASS.CP_PARAM(args, 1))
            {
                GetMacroFilename(cp, Properties.Resources.IDS_CP_MACRO_PROTECT,
                    string.Format("{0} (*.mac)|*.mac|{1} (*.*)|*.*",
                    Properties.Resources.IDS_MACRO_FILES, Properties.Resources.IDS_ALL_FILES),
                    "mac", out pszMacroFileName);
                // GetMacroFilename leaves the name empty when the file dialog is not confirmed
                // with OK, which means the user cancelled.
                if (0 == pszMacroFileName.Length)
                {
                    return;
                }
            }
            else
            {
                pszMacroFileName = OBJ_STRING.CP_STRINGPARAM(args, 1);
                // A path given as a parameter is normalized and must exist, otherwise
                // VerifyMacroName throws.
                VerifyMacroName(cp, ref pszMacroFileName);
            }

            if (null == OBJ_BASECLASS.CP_PARAM(args, 2))
            {
                string strPath;
                GetHelpPathName(cp, out strPath);

                ProtectMacroDialog dlg = new ProtectMacroDialog(strPath );
                DialogResult dr = cp.DisplayCPDialog(dlg, true);
                if (DialogResult.Cancel == dr)
                {
                    return;
                }
                pszPassword = dlg.GetPassword();
            }
            else
            {
                pszPassword = OBJ_STRING.CP_STRINGPARAM(args, 2);
            }

            // Success is reported only after encryption and deletion finish; any exception skips
            // the message.
            mac_ScrambleMacro(pszMacroFileName, pszPassword);

            strReason = string.Format(Properties.Resources.IDS_CP_MACRO_PROTECT_DONE, pszMacroFileName);
            cp.PutMsg(CPMessageType.cpmsgINFORMATION, strReason);
        }

        private static void mac_ScrambleMacro(string pFileName, string pPassword)
        {
            byte[] Key = CreateKey(pPassword);
            byte[] IV = CreateIV(pPassword);
            // ChangeExtension replaces only the last extension, so "C:\m\run.mac" becomes
            // "C:\m\run.mac.encrypt".
            string strOutputFile = Path.ChangeExtension(pFileName, ".mac.encrypt");
            EncryptOrDecryptFile(pFileName, strOutputFile, Key, IV, CryptoAction.ActionEncrypt);
            // The source is deleted only after EncryptOrDecryptFile returns; if it throws, the
            // plain file stays.
            File.Delete(pFileName);
        }

        private static byte[] CreateKey(string strPassword)
        {
            //Convert strPassword to an array and store in chrData.
            int i;
            // Each character is converted with Convert.ToByte, which throws OverflowException for
            // characters above 255, so such passwords fail here.
            char[] chrData = strPassword.ToCharArray();

            int intLength = chrData.GetUpperBound(0);
            byte[] bytDataToHash = new byte[intLength];

            //Because we need to use bytes, we need to convert each character in the char array
            //into byte and store in bytDataToHash.
            for (i = 0; i < chrData.GetUpperBound(0); i++)
            {
                bytDataToHash[i] = System.Convert.ToByte(chrData[i]);
            }

            //Perform the key Hash and get the resulting bytes in bytResult.
            SHA512Managed SHA512 = new SHA512Managed();
            // SHA-512 gives 64 bytes; the key is drawn from the front of the hash and CreateIV
            // from bytes 32 to 47, so one password always yields the same key and IV pair.
            byte[] bytResult = SHA512.ComputeHash(bytDataToHash);
            byte[] bytKey = new byte[32];

            //The Rijndael key length must be:
            //- 128 bits (16 bytes) or
            //- 192 bits (24 bytes) or
            //- 256 bits (32 bytes).

            //Because we're using 256 bits (32 bytes).
            for (i = 0; i < 31; i++)
            {
                bytKey[i] = bytResult[i];
            }
            return bytKey;
        }

        private static byte[] CreateIV(string strPassword)
        {
            //Convert strPassword to an array and store in chrData.
            int i;
            char[] chrData = strPassword.ToCharArray();

            int intLength = chrData.GetUpperBound(0);
            byte[] bytDataToHash = new byte[intLength];

            //Because we need to use bytes, we need to convert each character in the char array
            //into byte and store in bytDataToHash.
            for (i = 0; i < chrData.GetUpperBound(0); i++)
            {
                bytDataToHash[i] = System.Convert.ToByte(chrData[i]);
            }

            //Perform the key Hash and get the resulting bytes in bytResult.
            SHA512Managed SHA512 = new SHA512Managed();
            // Hashes the same bytes as CreateKey, so the two hashes are identical and only the
            // chosen slices differ.
            byte[] bytResult = SHA512.ComputeHash(bytDataToHash);
            byte[] bytIV = new byte[16];

            //The Rijndael IV length must always be 128 bits (16 bytes).
            //IV must be different from Key. We take bytes 32 to 47 of the hash, which the Key does not use.
            for (i = 32; i <= 47; i++)
            {
                bytIV[i - 32] = bytResult[i];
            }
            return bytIV;
        }

        internal enum CryptoAction : int
        {
            // Encrypt the file.
            ActionEncrypt = 1,
            // Decrypt the file.
            ActionDecrypt = 2
        }

        /// <summary>
        /// Streams the input through a Rijndael CryptoStream into the output in 4096-byte blocks.
        /// The key and IV must match between encryption and decryption, and a
        /// CryptographicException is reported as an unconfirmed password.
        /// </summary>
        private static void EncryptOrDecryptFile(
            string strInputFile, string strOutputFile,
            byte[] bytKey, byte[] bytIV, CryptoAction Direction)
        {
            //Create the file stream to read the source file.
            FileStream fsInput = new FileStream(strInputFile, FileMode.Open, FileAccess.Read);
            //Create the file steam to write the transformed file.
            FileStream fsOutput = new FileStream(strOutputFile, FileMode.OpenOrCreate, FileAccess.Write);

            // OpenOrCreate keeps an existing file's bytes, so the output is truncated first;
            // otherwise a shorter result would leave old trailing data.
            fsOutput.SetLength(0);
            // holds a block of bytes for processing
            byte[] bytBuffer = new byte[4096];
            // total number of bytes processed
            int bytBytesProcessed = 0;
            // length of the source file
            long lngFileSize = fsInput.Length;
            // number of bytes currently in the buffer
            int bytesRead = 0;
            //Create variables to help with read and write.for encryption
            CryptoStream csEncrypted = null;
            RijndaelManaged RMCrypto = new RijndaelManaged();
            try
            {
                switch (Direction)
                {
                    case CryptoAction.ActionEncrypt:
                        csEncrypted = new CryptoStream(fsOutput, RMCrypto.CreateEncryptor(bytKey, bytIV), CryptoStreamMode.Write);
                        break;
                    case CryptoAction.ActionDecrypt:
                        csEncrypted = new CryptoStream(fsOutput, RMCrypto.CreateDecryptor(bytKey, bytIV), CryptoStreamMode.Write);
                        break;
                }
                // Reads until the running count reaches the length taken at the start. A
                // 10,000-byte file is read as 4096, 4096 and 1808 bytes.
                while (bytBytesProcessed < lngFileSize)
                {
                    bytesRead = fsInput.Read(bytBuffer, 0, 4096);
                    csEncrypted.Write(bytBuffer, 0, bytesRead);
                    bytBytesProcessed = bytBytesProcessed + bytesRead;
                }
                // Closing the CryptoStream writes the final padded block; the transformed output
                // is incomplete without it.
                csEncrypted.Close();
            }
            catch (CryptographicException)
            {
                throw new CommandProcessorException("ERR_CP_PASSWORD_NOT_CONFIRMED", Properties.Resources.ERR_CP_PASSWORD_NOT_CONFIRMED);
            }
            finally
            {
                fsInput.Close();
                fsOutput.Close();
            }
        }

        #endregion
        #region corecp_command_input6
        /// <summary>
        /// Trims spaces and tabs, puts a relative name under the _EXEPATH$ directory and adds
        /// ".MAC" when there is no extension. For example, " test " with an exe path of C:\App
        /// becomes C:\App\test.MAC. The result must exist on disk or ERR_CP_BAD_PATH is thrown.
        /// </summary>
        private static void VerifyMacroName(CommandProcessor cp, ref string pName)
        {
            string strDefaultMacroDir = null;

            pName = pName.Trim(' ', '\t');
            cp.GetString("_EXEPATH$", out strDefaultMacroDir);

            if (!Path.IsPathRooted(pName))
            {
                pName = Path.Combine(strDefaultMacroDir, pName);
            }

            string strExt = Path.GetExtension(pName);
            if (0 == strExt.Length)
            {
                pName = Path.ChangeExtension(pName, ".MAC");
            }

            if (!File.Exists(pName))
            {
                throw new CommandProcessorException("ERR_CP_BAD_PATH",
                    string.Format(Properties.Resources.ERR_CP_BAD_PATH, pName));
            }
        }

        /// <summary>
        /// Returns an empty string unless the dialog ends with OK. It opens in _EXEPATH$ when that
        /// variable is set and only accepts files that exist.
        /// </summary>
        private static void GetMacroFilename(CommandProcessor cp, 
            string title, string filter, string defExt, out string pFile)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            string strExePathName = null;
            DialogResult dr;

            pFile = string.Empty;
            if (0 < defExt.Length)
            {
                ofd.DefaultExt = defExt;
            }

            ofd.FileName = pFile;
            ofd.Filter = filter;
            ofd.Title = title;

            cp.TryGetString("_EXEPATH$", out strExePathName);

            if (null != strExePathName)
            {
                ofd.InitialDirectory = strExePathName;
            }

            ofd.ValidateNames = true;
            ofd.CheckFileExists = true;
            ofd.ShowReadOnly = false;

            dr = cp.DisplayCPDialog(ofd);

            if (DialogResult.OK == dr)
            {
                pFile = ofd.FileName;
            }
        }

        /// <summary>
        /// Parameters 1 to 6 are required: dialog type, item count, title, labels array, buttons
        /// array and the variable name. Parameters 7 and 8 optionally give a help id and help file.
        /// The chosen button number goes to _BUTTON, and the named variable is overwritten only
        /// when that number is nonzero.
        /// </summary>
        public static void corecp_command_input6(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            short i;
            short sParam;
            string bsVarName;
            OBJ_BASECLASS pParam;
            double fVarValue = default;
            CommandProcessor cp = pCpClient.m_pCP;
            CommandProcessorEx pPlug = (CommandProcessorEx)pCpClient.m_dwData;

            for (i = 1; i <= 6; ++i)
            {
                pParam = OBJ_BASECLASS.CP_PARAM(args, (ushort)i);
                if (null == pParam)
                {
                    throw new CommandProcessorException("ERR_CP_NULL_PARAM", string.Format(Properties.Resources.ERR_CP_NULL_PARAM, i));
                }
            }

            // Dialog type 1 is text inputs, 2 is check boxes and 3 is radio buttons; anything else
            // falls back to 1.
            sParam = (short)Math.Round(OBJ_SCALAR.CP_SCALARPARAM(args, 1));
            if (sParam < 1 || sParam > 3)
            {
                sParam = 1;
            }

            OBJ_STRINGARRAY bsLabel;
            OBJ_STRINGARRAY bsButtons;

            // An item count outside 1 to 6 falls back to 6, the largest dialog.
            int nCount = (short)Math.Round(OBJ_SCALAR.CP_SCALARPARAM(args, 2));
            if (nCount < 1 || nCount > 6)
            {
                nCount = 6;
            }

            bsVarName = OBJ_STRING.CP_STRINGPARAM(args, 6);

            int dwHelpID = null == OBJ_BASECLASS.CP_PARAM(args, 7) ? 0 : (int)Math.Round(OBJ_SCALAR.CP_SCALARPARAM(args, 7));
            string strHelpFile = null == OBJ_BASECLASS.CP_PARAM(args, 8) ? string.Empty : OBJ_STRING.CP_STRINGPARAM(args, 8);
            // With a help id but no help file, the file is built as _HELPPATH$ followed by
            // _HELPFILE$, and either part counts as empty when the variable cannot be read.
            if (0 != dwHelpID && 0 == strHelpFile.Length)
            {
                string strParam = null;
                try
                {
                    cp.GetString("_HELPPATH$", out strParam);
                }
                catch (CommandProcessorException)
                {
                    strParam = string.Empty; ;
                }
                strHelpFile = strParam;

                try
                {
                    cp.GetString("_HELPFILE$", out strParam);
                }
                catch (CommandProcessorException )
                {
                    strParam = string.Empty;
                }
                if (0 < strParam.Length)
                {
                    strHelpFile += strParam;
                }
            }


            // The labels array must hold at least nCount entries; only the first nCount are
            // copied.
            bsLabel = (OBJ_STRINGARRAY)OBJ_BASECLASS.CP_PARAM(args, 4);
            string[] labels = new string[nCount];
            for (i = 0; i < nCount; ++i)
            {
                labels[i] = bsLabel[i];
            }

            bsButtons = (OBJ_STRINGARRAY)OBJ_BASECLASS.CP_PARAM(args, 5);
            int nButtons = bsButtons.nElements;
            string[] buttons = new string[nButtons];
            for (i = 0; i < nButtons; ++i)
            {
                buttons[i] = bsButtons[i];
            }
            {
                bool allEmpty = true;
                // At least one button text must be non-empty, otherwise no visible button could
                // close the dialog with a choice.
                for (i = 0; i < nButtons; ++i)
                {
                    if (buttons[i].Length > 0)
                        allEmpty = false;
                }
                if (allEmpty)
                {
                    throw new CommandProcessorException("ERR_CP_INPUT6_BUTTONS",Properties.Resources.ERR_CP_INPUT6_BUTTONS);
                }
            }

            INPUTSIXDATA c6d = new INPUTSIXDATA(cp, nCount, dwHelpID, labels, buttons, strHelpFile);
            if (sParam == 1)
            {
                InputSixDialog iniDlg = new InputSixDialog(c6d);
                iniDlg.Text = OBJ_STRING.CP_STRINGPARAM(args, 3);
                OBJ_BASECLASS Param = null;
                // For text inputs, the variable must already exist as a string array; its first
                // nCount entries seed the edit fields.
                if (false == cp.GetObject(OBJ_STRING.CP_STRINGPARAM(args, 6), out Param))
                {
                    throw new CommandProcessorException("ERR_INPUT6_VARNAME", string.Format(Properties.Resources.ERR_INPUT6_VARNAME, bsVarName));
                }
                if (Param.GetType() != typeof(OBJ_STRINGARRAY))
                {
                    throw new CommandProcessorException("ERR_CP_SPARAM_MISMATCH", string.Format(Properties.Resources.ERR_CP_SPARAM_MISMATCH, 6));
                }

                OBJ_STRINGARRAY bsParam = (OBJ_STRINGARRAY)Param;
                for (i = 0; i < nCount; ++i)
                {
                    iniDlg.m_Text[i] = bsParam[i];
                }

                iniDlg.ShowDialog();
                cp.SetScalar("_BUTTON", (double)c6d.Button);
                // Button 0 is treated as no choice, so the variable is written only when a button
                // number was recorded. The variable is then replaced by a new string array of
                // nCount entries.
                if (c6d.Button != 0)
                {
                    OBJ_STRINGARRAY.OBJOP_CREATE(nCount, out bsParam);
                    for (sParam = 0; sParam < nCount; ++sParam)
                    {
                        bsParam[sParam] = iniDlg.m_Text[sParam];
                    }
                    cp.SetObject(bsVarName, bsParam);
                }
            }
            else if (sParam == 2)
            {
                OBJ_BASECLASS Param = null;
                if (false == cp.GetObject(bsVarName, out Param))
                {
                    throw new CommandProcessorException("ERR_INPUT6_VARNAME", string.Format(Properties.Resources.ERR_INPUT6_VARNAME, bsVarName));
                }
                if (Param.GetType() != typeof(OBJ_SCALARARRAY))
                {
                    throw new CommandProcessorException("ERR_CP_SPARAM_MISMATCH", string.Format(Properties.Resources.ERR_CP_SPARAM_MISMATCH, 6));
                }

                OBJ_SCALARARRAY scalarParam = (OBJ_SCALARARRAY)Param;
                int tempCount = scalarParam.nElements;

                // Every nonzero scalar becomes a checked box. The array always has six entries
                // because CheckSixDialog.GetResult clamps its index to 5.
                bool[] result = new bool[6];
                for (i = 0; i < result.Length; ++i) result[i] = false;
                for (i = 0; i < tempCount; ++i)
                    result[i] = 0.0 != scalarParam[i];
                CheckSixDialog inputSixDialog = new CheckSixDialog(c6d, result,
                    OBJ_STRING.CP_STRINGPARAMDEFAULT(args, 3, string.Empty));
                inputSixDialog.ShowDialog();
                cp.SetScalar("_BUTTON", c6d.Button);

                if (c6d.Button != 0)
                {
                    OBJ_BASECLASS pBaseClass;
                    OBJ_SCALARARRAY bsScalarArray;
                    OBJ_SCALARARRAY.OBJOP_CREATE(nCount, out bsScalarArray);

                    for (i = 0; i < nCount; ++i)
                    {
                        // The variable is replaced by a new array of nCount entries holding 1.0
                        // for checked and 0.0 for unchecked.
                        bsScalarArray[i] = inputSixDialog.GetResult(i) ? 1.0 : 0.0;
                    }
                    pBaseClass = bsScalarArray;
                    cp.SetObject(bsVarName, pBaseClass);
                }
            }
            else if (sParam == 3)
            {
                string strPrompt = OBJ_STRING.CP_STRINGPARAMDEFAULT(args, 3,string.Empty);
                try
                {
                    // A missing or unreadable variable starts the radio selection at 0; the value
                    // is rounded to the nearest integer.
                    cp.GetScalar(bsVarName, out fVarValue);
                }
                catch (CommandProcessorException)
                {
                    fVarValue = 0;
                }

                RadioSixDialog radioSixDialog = new RadioSixDialog(c6d, (int)Math.Round(fVarValue),strPrompt);
                radioSixDialog.ShowDialog();

                cp.SetScalar("_BUTTON", (double)c6d.Button);
                if (c6d.Button != 0)
                {
                    // Only the selected index is stored, as a scalar, and only when a button
                    // number was recorded.
                    cp.SetScalar(bsVarName, (double)radioSixDialog.Result);
                }
            }
        }
        #endregion corecp_command_input6

    }
}
