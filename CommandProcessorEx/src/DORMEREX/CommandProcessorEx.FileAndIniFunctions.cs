namespace DORMEREX
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Text;
    using System.Resources;
    using System.Windows.Forms;

    using System.IO;
    using System.Xml.XPath;
    using System.Xml.Schema;

    using Agilent.MassSpectrometry.MSDChem;
    using Agilent.MassSpectrometry;
    using global::CommandProcessorEx;
    using global::CommandProcessorEx.Properties;

    #region ExecFunctionCallBack
    public partial class CommandProcessorEx : IDisposable
    {
        #region StringArrayEltAssign
        /// <summary>
        ///  StringArrayEltAssign
        /// </summary>
        public static void StringArrayEltAssign(CCpClient pCpClient,
                                                OBJ_BASECLASS[] args,
                                                out OBJ_BASECLASS ppResult)
        {
            int index;
            double val;
            OBJ_STRINGARRAY objectArray;

            val = OBJ_SCALAR.CP_SCALARPARAM(args, 3);
            index = (int)val - 1;
            objectArray = (OBJ_STRINGARRAY)OBJ_BASECLASS.CP_PARAM(args, 2);
            // The macro index is 1-based, and the check reports the 0-based value. Macro index 0
            // fails as -1, and a fractional index such as 2.7 is cut to 2.
            if ((index < 0) || ((UInt32)index >= objectArray.nElements))
            {
                throw new CommandProcessorException("ERR_CP_ARRAY_BOUNDS", String.Format("Index {0} is out of bounds", index));
            }

            objectArray[index] = OBJ_STRING.CP_STRINGPARAM(args, 1);

            // Returns the assigned string argument itself, so a chained assignment sees the same
            // value.
            ppResult = OBJ_BASECLASS.CP_PARAM(args, 1);
        }
        #endregion

        #region StringArrayScalarSelect
        /// <summary>
        /// StringArrayScalarSelect
        /// </summary>
        public static void StringArrayScalarSelect(CCpClient pCpClient,
                                                   OBJ_BASECLASS[] args,
                                                   out OBJ_BASECLASS ppResult)
        {
            int index;
            double val;
            OBJ_STRINGARRAY objectArray;
            string ppElement;
            OBJ_STRING objString = null;

            val = OBJ_SCALAR.CP_SCALARPARAM(args, 2);
            // Same 1-based to 0-based conversion and bounds rule as StringArrayEltAssign.
            index = (int)val - 1;
            objectArray = (OBJ_STRINGARRAY)OBJ_BASECLASS.CP_PARAM(args, 1);
            if ((index < 0) || ((UInt32)index >= objectArray.nElements))
            {
                throw new CommandProcessorException("ERR_CP_ARRAY_BOUNDS", string.Format("Index {0} is out of bounds", index));
            }

            ppElement = objectArray[index];
            OBJ_STRING.OBJOP_CREATE(ppElement, out objString);
            ppResult = objString;
        }
        #endregion

        #region corecp_function_exec
        /// <summary>
        /// Execution Function that runs an application and returns 1 if it was started, otherwise 0.
        /// </summary>
        public static void corecp_function_exec(CCpClient pCpClient,
                                                OBJ_BASECLASS[] args,
                                                out OBJ_BASECLASS ppResult)
        {
            double val;
            string cmdLine;
            short windowStyle;
            ProcessWindowStyle style;
            CommandProcessor pCP = pCpClient.m_pCP;

            // Starting a process is allowed only while a macro is running.
            if (pCP.IsMacroRunning() == false)
            {
                throw new CommandProcessorException("ERR_CP_MACRO_ONLY", Resources.ERR_CP_MACRO_ONLY);
            }

            cmdLine = OBJ_STRING.CP_STRINGPARAM(args, 1);

            val = OBJ_SCALAR.CP_SCALARPARAM(args, 2);
            // The value is cut toward zero before the switch, so 1.7 selects Normal. Anything
            // outside 0 to 3 is rejected.
            windowStyle = (short)val;
            switch (windowStyle)
            {
                case 0:
                    style = ProcessWindowStyle.Hidden;
                    break;
                case 1:
                    style = ProcessWindowStyle.Normal;
                    break;
                case 2:
                    style = ProcessWindowStyle.Minimized;
                    break;
                case 3:
                    style = ProcessWindowStyle.Maximized;
                    break;
                default:
                    throw new CommandProcessorException("ERR_CP_UNEXPECTED_FUNC_ARG", String.Format(Resources.ERR_CP_UNEXPECTED_FUNC_ARG, "EXEC"));
            }

            OBJ_SCALAR ppPID = null;

            Process proc = new Process();

            // Splits the command line into program and arguments. A leading quoted path runs up to
            // and includes its closing quote; otherwise the program ends at the first whitespace
            // outside quotes. For example, "C:\My App\run.exe" -x gives the file name "C:\My
            // App\run.exe" (quotes kept) and the arguments " -x".
            bool insideQuote = false;
            int cmdLineLength = cmdLine.Length;
            int i = 0;
            for (; i < cmdLineLength; i++)
            {
                char ch = cmdLine[i];
                if (ch == '"')
                {
                    if (insideQuote)
                    {
                        // Steps past the closing quote so that the quote stays with the file name
                        // and the arguments start after it.
                        i++;
                        break;
                    }
                    insideQuote = true;
                }

                if (!insideQuote && Char.IsWhiteSpace(ch))
                {
                    break;
                }
            }

            // The arguments keep the separator at position i, so they may begin with a space. When
            // no break is found, i equals the length and the arguments are empty.
            proc.StartInfo.Arguments = cmdLine.Substring(i, cmdLineLength - i);
            proc.StartInfo.FileName = cmdLine.Substring(0, i);
            proc.StartInfo.WindowStyle = style;

            // Only the start is reported. The macro gets 1 or 0 rather than a process id, and
            // nothing waits for the process or disposes it here.
            bool runResult = proc.Start();

            val = (runResult ? 1.0 : 0.0);

            OBJ_SCALAR.OBJOP_CREATE(val, out ppPID);
            ppResult = ppPID;
        }
        #endregion

        #region corecp_function_fileattributesDolr
        /// <summary>
        /// corecp_function_fileattributes
        /// 
        /// Called to set/get file attributes.
        /// 
        /// The attribute string may hold these letters:
        ///  N = Normal, R = Read-only, H = Hidden, Y = System File, T = Temporary File, A = Archive.
        /// 
        /// If only the first parameter (for file name, including path) is given, then the attributes are 
        /// just returned.
        /// 
        /// Return: Attribute String
        /// </summary>
        public static void corecp_function_fileattributesDolr(CCpClient pCpClient,
                                                              OBJ_BASECLASS[] args,
                                                              out OBJ_BASECLASS ppResult)
        {
            string fileName;
            string attrs;
            FileAttributes fileAttributes = (FileAttributes)0;

            fileName = OBJ_STRING.CP_STRINGPARAM(args, 1);
            attrs = OBJ_STRING.CP_STRINGPARAM(args, 2);

            // Letters are not case sensitive. Letters that are not listed are ignored when
            // building the flags.
            attrs = attrs.ToUpper();

            // An empty file name skips both setting and getting, and the upper-cased input string
            // is returned as it is.
            if (fileName.Length != 0)
            {
                if (attrs.Contains("N") == true)
                {
                    fileAttributes |= FileAttributes.Normal;
                }

                if (attrs.Contains("R"))
                {
                    fileAttributes |= FileAttributes.ReadOnly;
                }

                if (attrs.Contains("H"))
                {
                    fileAttributes |= FileAttributes.Hidden;
                }

                if (attrs.Contains("Y"))
                {
                    fileAttributes |= FileAttributes.System;
                }

                if (attrs.Contains("T"))
                {
                    fileAttributes |= FileAttributes.Temporary;
                }

                if (attrs.Contains("A"))
                {
                    fileAttributes |= FileAttributes.Archive;
                }

                #region Set Attributes
                // With one argument, the attribute string is empty, so this only reads the
                // attributes. A non-empty string with no known letters sets the flags to 0.
                if (attrs.Length != 0)
                {
                    try
                    {
                        File.SetAttributes(fileName, fileAttributes);
                    }
                    catch (IOException)
                    {
                        throw new CommandProcessorException("ERR_FILE_ATTRIBUTES",
                            String.Format(Resources.ERR_FILE_ATTRIBUTES, fileName));
                    }
                }
                #endregion

                #region Get Attributes
                fileAttributes = 0;
                attrs = String.Empty;
                fileAttributes = File.GetAttributes(fileName);
                // "N" is reported only when Normal is the sole flag. A file with any other flag
                // never shows N.
                if ((fileAttributes == FileAttributes.Normal))
                {
                    attrs += "N";
                }

                if ((fileAttributes & FileAttributes.ReadOnly) != 0)
                {
                    attrs += "R";
                }

                if ((fileAttributes & FileAttributes.Hidden) != 0)
                {
                    attrs += "H";
                }

                if ((fileAttributes & FileAttributes.System) != 0)
                {
                    attrs += "Y";
                }

                if ((fileAttributes & FileAttributes.Temporary) != 0)
                {
                    attrs += "T";
                }

                if ((fileAttributes & FileAttributes.Archive) != 0)
                {
                    attrs += "A";
                }
                #endregion
            }

            OBJ_STRING ppAttributes = null;
            OBJ_STRING.OBJOP_CREATE(attrs, out ppAttributes);
            ppResult = ppAttributes;
        }
        #endregion

        #region corecp_function_filestat
        /// <summary>
        /// corecp_function_FileStat
        /// 
        /// Called to get an array of file attributes, including the time stamp, type (file, dir), 
        /// size and permissions for the specified file or directory.
        /// 
        /// Return: array of returned attributes
        /// </summary>
        public static void corecp_function_filestat(CCpClient pCpClient,
                                                    OBJ_BASECLASS[] args,
                                                    out OBJ_BASECLASS ppResult)
        {
            int i;

            const short nAttributes = 11;
            int strLen;
            string filename;
            DateTime mtime;
            double dirSize = 0;
            FileInfo fileInfo;
            FileAttributes fileAttributes;

            filename = OBJ_STRING.CP_STRINGPARAM(args, 1);
            strLen = filename.Length;

            // create array to send back to Macro
            OBJ_SCALARARRAY attributesArray;
            // The layout by index is: 0 month, 1 day, 2 year, 3 hour, 4 minute, 5 size, 6 type
            // (1 file, 2 directory), 7 to 9 permission flags, 10 year. Any failure path
            // returns an array of all zeros.
            OBJ_SCALARARRAY.OBJOP_CREATE(nAttributes, out attributesArray);

            ppResult = attributesArray;

            // init to 0
            for (i = 0; i < nAttributes; i++)
            {
                attributesArray[i] = 0.0;
            }

            #region Get Last Modified Time Stamp on File
            // Remove the trailing backslash from the path name; a root such as C:\ is left as it is.
            if (filename.EndsWith("\\"))
            {
                // A root such as "C:\" (3 characters or fewer) returns all zeros without looking
                // at the drive.
                if (strLen <= 3)
                {
                    return;
                }
                else
                {
                    filename = filename.Remove(strLen - 1, 1);
                }
            }

            try
            {
                mtime = File.GetLastWriteTime(filename);
                fileAttributes = File.GetAttributes(filename);
                fileInfo = new FileInfo(filename);
            }
            catch (IOException)
            {
                // Only IOException is caught here, and it leaves the array all zeros. Other
                // exceptions, such as access denied, reach the caller.
                return;
            }

            if ((fileAttributes & FileAttributes.Directory) != 0)
            {
                DirectoryInfo cDir = new DirectoryInfo(filename);
                // Only files directly in the folder are counted. Subfolders are not added to the
                // size.
                FileInfo[] aFile = cDir.GetFiles();
                for (i = 0; i < aFile.Length; i++)
                {
                    dirSize += aFile[i].Length;
                }

                attributesArray[5] = dirSize; // size in bytes
            }
            else
            {
                attributesArray[5] = fileInfo.Length; // size in bytes
            }
            #endregion

            // Index 0 holds the month, so a January time stamp gives 1 and a December one
            // gives 12.
            attributesArray[0] = mtime.Month;
            attributesArray[1] = mtime.Day;
            attributesArray[2] = mtime.Year;
            attributesArray[3] = mtime.Hour;
            attributesArray[4] = mtime.Minute;
            #region Set Permissions
            if ((fileAttributes & FileAttributes.Directory) != 0)
            {
                attributesArray[6] = 2; // Directory
            }
            else if (fileInfo.Exists)
            {
                attributesArray[6] = 1; // File
            }

            attributesArray[7] = 1;

            // Index 8 is 1 only when the file is writable. Indexes 7 and 9 are always 1.
            if (!fileInfo.IsReadOnly)
            {
                attributesArray[8] = 1;
            }

            attributesArray[9] = 1;
            #endregion

            // Index 10 holds the full year, the same as index 2 from the same time stamp.
            attributesArray[10] = mtime.Year;
        }
        #endregion

        #region corecp_function_findfirstfile
        /// <summary>
        /// corecp_function_FindFirstFile
        /// 
        /// Method that finds the files that match a pattern (e.g. "C:\UTL\*.txt") and have one of the 
        /// attributes given in the attribute string: 'N' is normal, 'R' is read-only, 'H' is hidden, 
        /// 'Y' is system, 'A' is archive and 'S' is directory.
        /// 
        /// The name of the first matching file is written to the variable named by the second parameter.
        /// The returned handle is used by corecp_function_FindNextFile(...) and corecp_function_findclose(...).
        /// </summary>
        public static void corecp_function_findfirstfile(CCpClient pCpClient,
                                                         OBJ_BASECLASS[] args,
                                                         out OBJ_BASECLASS ppResult)
        {
            string foundFileVarName;
            string searchPattern;
            string attribute;
            string filename;
            string path;
            CommandProcessorEx cpex = (CommandProcessorEx)(pCpClient.m_dwData);

            foundFileVarName = OBJ_STRING.CP_STRINGPARAM(args, 2);
            filename = OBJ_STRING.CP_STRINGPARAM(args, 1);
            attribute = OBJ_STRING.CP_STRINGPARAM(args, 3);
            attribute = attribute.ToUpper();

            // An IOException while listing the folder, such as a missing directory, leaves this
            // empty array. The macro still gets a valid handle, and the first findnext call
            // returns 18.
            FileInfo[] foundFiles = new FileInfo[0];
            try
            {
                path = Path.GetDirectoryName(filename);
                searchPattern = Path.GetFileName(filename);

                DirectoryInfo directory = new DirectoryInfo(path);
                foundFiles = directory.GetFiles(searchPattern);
            }
            catch (IOException)
            {
            }

            FindFirstFileCache cache = new FindFirstFileCache();
            List<FileInfo> files = new List<FileInfo>();
            for (int i = 0; i < foundFiles.Length; i++)
            {
                // The checks run in order and the first matching letter adds the file. A file
                // therefore goes into the list at most once, even when several requested letters
                // apply.
                FileAttributes cAttr = foundFiles[i].Attributes;
                bool normal = IsNormal(cAttr);
                if (normal == true && (attribute.Contains("N") == true))
                {
                    files.Add(foundFiles[i]);
                }
                else if (((cAttr & FileAttributes.ReadOnly) != 0) && attribute.Contains("R") == true)
                {
                    files.Add(foundFiles[i]);
                }
                else if (((cAttr & FileAttributes.Hidden) != 0) && attribute.Contains("H") == true)
                {
                    files.Add(foundFiles[i]);
                }
                else if (((cAttr & FileAttributes.System) != 0) && attribute.Contains("Y") == true)
                {
                    files.Add(foundFiles[i]);
                }
                else if (((cAttr & FileAttributes.Archive) != 0) && attribute.Contains("A") == true)
                {
                    files.Add(foundFiles[i]);
                }
                else if (((cAttr & FileAttributes.Directory) != 0) && attribute.Contains("S") == true)
                {
                    files.Add(foundFiles[i]);
                }
            }

            if (files.Count > 0)
            {
                // Found file could be empty which is why we check that we found at least one file.
                pCpClient.m_pCP.SetString(foundFileVarName, files[0].Name);
            }

            cache.m_listOfFiles = files;

            OBJ_SCALAR ppFindHandle = null;
            // The handle is the cache object's hash code, so it is only as unique as that hash. A
            // second search whose cache has the same hash replaces the first entry in the
            // dictionary.
            int cachePosition = cache.GetHashCode();
            // The entry stays in the dictionary after findclose. findclose only checks that the
            // handle exists and never removes it.
            cpex.m_FindFirstCache[cachePosition] = cache;
            
            OBJ_SCALAR.OBJOP_CREATE(cachePosition, out ppFindHandle);
            ppResult = ppFindHandle;
        }
        #endregion

        /// <summary>
        /// "Normal" here means not a directory, not hidden and not a system file. This is wider
        /// than FileAttributes.Normal, because read-only and archive files also count.
        /// </summary>
        private static bool IsNormal(FileAttributes attributes)
        {
            return
                ((attributes & FileAttributes.Directory) == 0) &&
                ((attributes & FileAttributes.Hidden) == 0) &&
                ((attributes & FileAttributes.System) == 0);
        }

        #region corecp_function_findnextfile
        /// <summary>
        /// corecp_function_FindNextFile
        /// 
        /// Function that returns the subsequent files that match the pattern from FindFirstFile. 
        /// This function cycles through the list of matching files in the search directory. 
        /// 
        /// The name of the next file is written to the variable named by the second parameter.
        /// 
        /// Note that the return value is an error code. 0 means no error, 18 means no more files.
        /// </summary>
        public static void corecp_function_findnextfile(CCpClient pCpClient,
                                                        OBJ_BASECLASS[] args,
                                                        out OBJ_BASECLASS ppResult)
        {
            string foundFileVarName;
            UInt32 findResult;
            double val;
            CommandProcessor pCP = pCpClient.m_pCP;
            CommandProcessorEx cpex = (CommandProcessorEx)(pCpClient.m_dwData);

            int cachePosition = (int)OBJ_SCALAR.CP_SCALARPARAM(args, 1);
            FindFirstFileCache cache;
            cpex.m_FindFirstCache.TryGetValue(cachePosition, out cache);
            if (cache == null)
            {
                throw new CommandProcessorException("ERR_NULL_FINDNEXTFILE_HANDLE", Resources.ERR_NULL_FINDNEXTFILE_HANDLE);
            }

            foundFileVarName = OBJ_STRING.CP_STRINGPARAM(args, 2);

            string foundFilename = String.Empty;
            // m_currentIndex starts from the first file, which findfirstfile already returned, so
            // each call moves forward one entry. Once the list runs out, the name is set to empty
            // and 18 is returned on every later call.
            if ((cache.m_currentIndex + 1) < cache.m_listOfFiles.Count)
            {
                cache.m_currentIndex++;
                foundFilename = cache.m_listOfFiles[cache.m_currentIndex].Name;
                findResult = 0;
            }
            else
            {
                findResult = 18;
            }

            // The variable is always overwritten, with an empty string once no files are left.
            pCP.SetString(foundFileVarName, foundFilename);

            val = findResult;

            OBJ_SCALAR ppReturnResult = null;
            OBJ_SCALAR.OBJOP_CREATE(val, out ppReturnResult);
            ppResult = ppReturnResult;
        }
        #endregion

        #region corecp_function_findclose
        /// <summary>
        /// corecp_function_findclose
        /// 
        /// Method to close the find handle that was opened by the call to 
        /// CommandProcessorEx.corecp_function_FindFirstFile(...)
        ///  
        /// The return value is zero, signifying success.
        /// see also CommandProcessorEx.corecp_function_findfirstfile(...)
        /// </summary>
        public static  void corecp_function_findclose(CCpClient pCpClient,
                                                      OBJ_BASECLASS[] args,
                                                      out OBJ_BASECLASS ppResult)
        {
            double val;
            CommandProcessor pCP = pCpClient.m_pCP;
            CommandProcessorEx cpex = (CommandProcessorEx)(pCpClient.m_dwData);

            int cachePosition = (int)OBJ_SCALAR.CP_SCALARPARAM(args, 1);
            FindFirstFileCache cache;
            cpex.m_FindFirstCache.TryGetValue(cachePosition, out cache);
            if (cache == null)
            {
                throw new CommandProcessorException("ERR_NULL_FINDNEXTFILE_HANDLE", Resources.ERR_NULL_FINDNEXTFILE_HANDLE);
            }

            val = (int)0;

            OBJ_SCALAR ppReturnResult = null;
            OBJ_SCALAR.OBJOP_CREATE(val, out ppReturnResult);
            ppResult = ppReturnResult;
        }
        #endregion

        #region corecp_function_getinistringDolr
        // INI File API's
        public static string GetIniString(string sectionName, string keyName, string defaultValue, string iniFileName)
        {
            StringBuilder systemMessage = new StringBuilder(255);
            GetPrivateProfileString(sectionName, keyName, defaultValue, systemMessage, 255, iniFileName);
            return systemMessage.ToString();
        }

        /// <summary>
        /// corecp_function_getinistring
        /// 
        /// Function to return values from an INI file. If the file name is empty, MSDChem.ini is used.
        /// 
        /// The final parameter is the key whose values is requested. If this value is missing, 
        /// then all keys of the given section are returned.
        /// 
        /// Return: the value string, or a string array of the section's keys
        /// </summary>
        public static void corecp_function_getinistringDolr(CCpClient pCpClient,
                                                            OBJ_BASECLASS[] args,
                                                            out OBJ_BASECLASS ppResult)
        {
            string path = OBJ_STRING.CP_STRINGPARAM(args, 1);
            string sectionName = OBJ_STRING.CP_STRINGPARAM(args, 2);
            string keyName = OBJ_STRING.CP_STRINGPARAM(args, 3);

            // An empty path falls back to the default INI file. The same rule is used by
            // getiniint, setinistring and inistrforint.
            if (path.Length == 0)
            {
                path = MSDCHEM_INI_FILE;
            }

            // An empty key name returns the section's key names instead of a value.
            if (keyName.Length == 0)
            {
                GetMultiIniString(path, sectionName, out ppResult);
            }
            else
            {
                GetSingleIniString(path, sectionName, keyName, out ppResult);
            }
        }

        /// <summary>
        /// GetMultiIniString
        /// </summary>
        static private void GetMultiIniString(string pstrFileName, string pstrAppName, out OBJ_BASECLASS ppResult)
        {
            string errString;
            // The list of key names must fit in 256 characters. A longer list is cut off by
            // GetPrivateProfileString, so the last name may come back truncated.
            char[] mult_buf = new char[256];
            int x = 0;

            errString = g_NoSuchINISection;
            GetPrivateProfileString(pstrAppName, null, errString, mult_buf, (uint)mult_buf.Length, pstrFileName);

            // The string keeps all 256 characters, including the trailing NUL padding. A missing
            // section gives the error text followed by NULs, so this compare only matches if the
            // library ignores them. After Split, the padding becomes empty entries that end the
            // count.
            string mult_string = new string(mult_buf);
            if (0 == errString.CompareTo(mult_string))
            {
                throw new CommandProcessorException("ERR_GETINISTRING_NO_KEY",
                    String.Format(Resources.ERR_GETINISTRING_NO_KEY, pstrAppName, pstrFileName));
            }

            string[] output = mult_string.Split(new char[] { '\0' });
            if (output.Length == 0)
            {
                output = new string[] { String.Empty };
            }

            // Counting stops at the first empty entry. With keys "A\0B\0\0", the result is 2
            // names: A and B.
            int found = FindNumberOfNonemptyStrings(output);

            // A single key comes back as a plain string instead of a one-element array. An empty
            // section gives a count of 0 and so an empty array.
            if (1 == found)
            {
                OBJ_STRING objString = null;
                OBJ_STRING.OBJOP_CREATE(output[0], out objString);
                ppResult = objString;
            }
            else
            {
                OBJ_STRINGARRAY stringArray;
                OBJ_STRINGARRAY.OBJOP_CREATE(found, out stringArray);
                for (x = 0; x < found; x++)
                {
                    stringArray[x] = output[x];
                }

                ppResult = stringArray;
            }
        }

        private static int FindNumberOfNonemptyStrings(string[] input)
        {
            int i;
            for (i = 0; i < input.Length; i++)
            {
                if (input[i].Length == 0)
                {
                    break;
                }
            }

            return i;
        }

        /// <summary>
        /// GetSingleIniString
        /// </summary>
        static private void GetSingleIniString(string pstrFileName, string pstrAppName, string pstrKeyName, out OBJ_BASECLASS ppResult)
        {
            string defaultValue;
            uint numCharsCopied;
            StringBuilder achReturn = new StringBuilder(256);
            defaultValue = String.Empty;

            numCharsCopied = GetPrivateProfileString(pstrAppName, pstrKeyName, defaultValue, achReturn, 256, pstrFileName);
            // A return of 0 means nothing was copied, such as when the key is missing or the value
            // is empty. The result is cleared so the macro gets an empty string.
            if (numCharsCopied == 0)
            {
                achReturn.Length = 0;
            }

            OBJ_STRING objString = null;
            OBJ_STRING.OBJOP_CREATE(achReturn.ToString(), out objString);
            ppResult = objString;
        }
        #endregion

        #region corecp_function_getiniint
        /// <summary>
        /// corecp_function_getiniint
        /// 
        /// Function to get a single integer value from MSDChem.ini.
        /// 
        /// The function takes three parameters. 
        /// The first is the path/file name of the INI file (empty for MSDChem.ini). 
        /// The second is name of the section inside of the file. 
        /// The third is the key to retrieve.
        /// 
        /// Return: the value, or -1 if the key isn't present
        /// </summary>
        public static void corecp_function_getiniint(CCpClient pCpClient,
                                                     OBJ_BASECLASS[] args,
                                                     out OBJ_BASECLASS ppResult)
        {
            string path = OBJ_STRING.CP_STRINGPARAM(args, 1);
            string sectionName = OBJ_STRING.CP_STRINGPARAM(args, 2);
            string keyName = OBJ_STRING.CP_STRINGPARAM(args, 3);

            if (path.Length == 0)
            {
                path = MSDCHEM_INI_FILE;
            }

            double returnValue;
            // GetPrivateProfileInt returns an unsigned value, and the cast back to int turns the
            // -1 default for a missing key into -1.
            int value = (int)GetPrivateProfileInt(sectionName, keyName, -1, path);

            returnValue = value;
            OBJ_SCALAR returnResult = null;
            OBJ_SCALAR.OBJOP_CREATE(returnValue, out returnResult);
            ppResult = returnResult;
        }
        #endregion

        #region corecp_function_setinistring
        /// <summary>
        /// corecp_function_setinistring
        /// 
        /// Function to set a string to a key in MSDChem.ini
        /// 
        /// The first to third parameters represent the name of the INI file to write, 
        /// the section name and the key name.  The fourth is the value string to write. 
        /// 
        /// If the key is empty, then the entire section is removed.  
        /// 
        /// If the value parameter is empty, then the key is removed.
        /// 
        /// Success: nonzero.  
        /// Error: 0 on failure: e.g. invalid area or section name, or invalid write permissions. 
        /// </summary>
        public static void corecp_function_setinistring(CCpClient pCpClient,
                                                        OBJ_BASECLASS[] args,
                                                        out OBJ_BASECLASS ppResult)
        {
            double retTest;
            string filename;
            string sectionName;
            string keyName;
            string value;
            CommandProcessor pCP = pCpClient.m_pCP;

            // Writing INI files is allowed only while a macro is running.
            if (pCP.IsMacroRunning() == false)
            {
                throw new CommandProcessorException("ERR_CP_MACRO_ONLY", Resources.ERR_CP_MACRO_ONLY);
            }

            // read the parameters
            filename = OBJ_STRING.CP_STRINGPARAM(args, 1);
            sectionName = OBJ_STRING.CP_STRINGPARAM(args, 2);
            keyName = OBJ_STRING.CP_STRINGPARAM(args, 3);
            value = OBJ_STRING.CP_STRINGPARAM(args, 4);

            if (filename.Length == 0)
            {
                filename = MSDCHEM_INI_FILE;
            }

            if (keyName.Length == 0)
            {
                // A null key name deletes the entire section, and the value is ignored.
                retTest = WritePrivateProfileString(sectionName, null, value, filename);
            }
            else
            {
                if (value.Length == 0)
                {
                    // A null value deletes the key rather than writing an empty value.
                    retTest = WritePrivateProfileString(sectionName, keyName, null, filename);
                }
                else
                {
                    retTest = WritePrivateProfileString(sectionName, keyName, value, filename);
                }
            }

            OBJ_SCALAR ppIniWritten = null;
            OBJ_SCALAR.OBJOP_CREATE(retTest, out ppIniWritten);
            ppResult = ppIniWritten;
        }
        #endregion

        #region corecp_function_inistrforintDolr
        /// <summary>
        /// corecp_function_inistrforintDolr
        /// 
        /// Function that will return the key that matches a given integer value.  
        /// 
        /// Given an empty string for the INI path, the function will use the default 
        /// application INI path: MSDCHEM.INI.
        /// 
        /// Here is an example INI file:
        ///
        /// [HYBRIDS]
        /// QQQ=0
        /// QTOF=1
        /// 
        /// Then function is called like this:
        /// 
        /// keyname = GetKeyValueFromIni( "", "HYBRIDS", 1);
        /// returns "QTOF"
        /// </summary>
        public static void corecp_function_inistrforintDolr(CCpClient pCpClient,
                                                OBJ_BASECLASS[] args,
                                                out OBJ_BASECLASS ppResult)
        {
            double val;
            string filename;
            string sectionName;
            StringBuilder returnString = new StringBuilder(STRDIM_MAX_ELEMENTS);

            // get the params
            filename = OBJ_STRING.CP_STRINGPARAM(args, 1);
            if (filename.Length == 0)
            {
                filename = MSDCHEM_INI_FILE;
            }

            sectionName = OBJ_STRING.CP_STRINGPARAM(args, 2);
            val = OBJ_SCALAR.CP_SCALARPARAM(args, 3);

            // find out the keys in the section that we're searching for
            OBJ_STRING ppReturnString = null;
            uint value;

            // A fractional value is cut toward zero before the compare, so 1.9 looks for 1.
            int iReqVal = (int)val;

            uint retVal = GetPrivateProfileString(sectionName, null, String.Empty, returnString, STRDIM_MAX_ELEMENTS, filename);
            // A section that is missing or empty returns an empty string.
            if (retVal == 0)
            {
                OBJ_STRING.OBJOP_CREATE(String.Empty, out ppReturnString);
                ppResult = ppReturnString;
                return;
            }

            string keyStringsValues = returnString.ToString();
            // The list from the API ends in NULs, so the split leaves empty trailing entries.
            // Looking one of these up returns -1, and so it can match only a requested value of
            // -1.
            string[] keyStringsValuesArray = keyStringsValues.Split(new char[] { '\0' });

            // now check the values of those keys by selecting them one at a time.
            for (int i = 0; i < keyStringsValuesArray.Length; i++)
            {
                value = GetPrivateProfileInt(sectionName, keyStringsValuesArray[i], -1, filename);
                // iReqVal is converted to uint for the compare, so -1 matches the 0xFFFFFFFF
                // default. A request of -1 can therefore return the first key that is missing or
                // not a number.
                if (iReqVal == value)
                {
                    OBJ_STRING.OBJOP_CREATE(keyStringsValuesArray[i], out ppReturnString);
                    ppResult = ppReturnString;
                    return;
                }
            }

            OBJ_STRING.OBJOP_CREATE(String.Empty, out ppReturnString);
            ppResult = ppReturnString;
        }
        #endregion

        #region corecp_function__Dolr
        /// <summary>
        /// corecp_function__
        /// 
        /// This function is the macro "safe" var substitution mechanism. It returns the resource string 
        /// with the given id, or the given name if the resource string is empty or the "_No_$" 
        /// scalar is greater than zero.
        /// 
        /// Return: string to be substituted
        /// </summary>
        public static void corecp_function__Dolr(CCpClient pCpClient,
                                                 OBJ_BASECLASS[] args,
                                                 out OBJ_BASECLASS ppResult)
        {
            string resultString;
            double result_No_ = 0;
            CommandProcessor pCP = pCpClient.m_pCP;
            CommandProcessorEx cpex = (CommandProcessorEx)(pCpClient.m_dwData);

            // The id is rounded, not cut, so 4.6 selects resource 5.
            UInt32 id = (UInt32)Math.Round(OBJ_SCALAR.CP_SCALARPARAM(args, 1));
            string varName = OBJ_STRING.CP_STRINGPARAM(args, 2);

            resultString = varName;

            // If "_No_$" is not set, the value stays 0 and the resource lookup runs.
            pCP.TryGetScalar("_No_$", out result_No_);
            bool not_result_No_ = (0.0 < result_No_);

            if (!not_result_No_)
            {
                /* Get the string. */
                StringBuilder returnName = new StringBuilder(255);
                try
                {
                    cpres32_GetString((int)id, returnName, 255);
                }
                catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
                {
                    returnName.Length = 0;
                }

                // An empty resource string falls back to the name the caller passed in.
                resultString = returnName.Length == 0 ? varName : returnName.ToString();
            }

            OBJ_STRING ret = null;
            OBJ_STRING.OBJOP_CREATE(resultString, out ret);
            ppResult = ret;
        }
        #endregion

        #region MENUS
        #region corecp_command_menunew

        /// <summary>
        /// Called when the macro wants to create a new submenu
        /// </summary>
        public static void corecp_command_menunew(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            CommandProcessor pCP = pCpClient.m_pCP;
            CommandProcessorEx cpex = (CommandProcessorEx)(pCpClient.m_dwData);

            if (pCP.IsMacroRunning() == false)
            {
                throw new CommandProcessorException("ERR_CP_MACRO_ONLY", Resources.ERR_CP_MACRO_ONLY);
            }

            // menubeg must be called first to create the working tree.
            if (cpex.m_pTempTree == null)
            {
                throw new CommandProcessorException("ERR_CP_NO_MENUBEG_CALL", Resources.ERR_CP_NO_MENUBEG_CALL);
            }

            if (OBJ_BASECLASS.CP_PARAM(args, 1) == null)
            {
                throw new CommandProcessorException("ERR_CP_NULL_PARAM", String.Format(Resources.ERR_CP_NULL_PARAM, 1));
            }

            // Each new submenu becomes a sibling of the previous one. The first one, with no
            // previous submenu, is added as the left child of the root. Later menucmd calls attach
            // after this submenu through m_LastNodeId.
            cpex.m_LastRootNodeId = mnu_CreateSubMenu(cpex.m_pTempTree,
                                                       cpex.m_LastRootNodeId,
                                                       OBJ_STRING.CP_STRINGPARAM(args, 1));
            cpex.m_LastNodeId = cpex.m_LastRootNodeId;
        }

        static MNU_MENU_NODE mnu_CreateSubMenu(Tree<MNU_MENU_NODE> pMenuTree,
                                               MNU_MENU_NODE nodeid,
                                               string LabelTxt)
        {
            MNU_MENU_NODE pMenuItem = new MNU_MENU_NODE(MenuNodeTypes.MNU_POPUP,
                                                        LabelTxt,
                                                        null, null, null, null);
            // A null node id means the root, so the first popup hangs under the root and later
            // ones follow it.
            if (nodeid == null)
            {
                pMenuTree.AddLeftChild(nodeid, pMenuItem);
            }
            else
            {
                pMenuTree.AddRightSibling(nodeid, pMenuItem);
            }

            return pMenuItem;
        }

        #endregion

        #region corecp_command_menubeg
        /// <summary>
        /// Called when the macro wants a new root menu in the context menu
        /// </summary>
        public static void corecp_command_menubeg(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            CommandProcessor pCP = pCpClient.m_pCP;
            CommandProcessorEx cpex = (CommandProcessorEx)(pCpClient.m_dwData);

            if (pCP.IsMacroRunning() == false)
            {
                throw new CommandProcessorException("ERR_CP_MACRO_ONLY", Resources.ERR_CP_MACRO_ONLY);
            }
            // Calling menubeg again throws away any partly built tree and resets the last-node
            // pointers.
            if (cpex.m_pTempTree != null)
            {
                mnu_FreeMenu(cpex.m_pTempTree);
                cpex.m_pTempTree = null;
            }

            cpex.m_pTempTree = mnu_CreateMenu();
            cpex.m_LastRootNodeId = null;
            cpex.m_LastNodeId = null;
        }

        private static Tree<MNU_MENU_NODE> mnu_CreateMenu()
        {
            return new Tree<MNU_MENU_NODE>(); 
        }

        static void mnu_FreeMenu(Tree<MNU_MENU_NODE> pMenuTree)
        {
            pMenuTree.Dispose();
            // This only clears the parameter. The caller must set its own field to null itself.
            pMenuTree = null;
        }
        #endregion

        #region corecp_command_menucmd
        /// <summary>
        /// Adds commands to the context menu that is being built
        /// </summary>
        public static void corecp_command_menucmd(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            CommandProcessor pCP = pCpClient.m_pCP;
            CommandProcessorEx cpex = (CommandProcessorEx)(pCpClient.m_dwData);

            if (OBJ_BASECLASS.CP_PARAM(args, 1) == null)
            {
                throw new CommandProcessorException("ERR_CP_NULL_PARAM", String.Format(Resources.ERR_CP_NULL_PARAM, 1));
            }

            if (OBJ_BASECLASS.CP_PARAM(args, 2) == null)
            {
                throw new CommandProcessorException("ERR_CP_NULL_PARAM", String.Format(Resources.ERR_CP_NULL_PARAM, 2));
            }

            // Help and data arguments are optional and are passed as null when missing. Label and
            // command are required.
            string pHelp = OBJ_BASECLASS.CP_PARAM(args, 3) == null ? null : OBJ_STRING.CP_STRINGPARAM(args, 3);
            string pData = OBJ_BASECLASS.CP_PARAM(args, 4) == null ? null : OBJ_STRING.CP_STRINGPARAM(args, 4);

            // Unlike menunew, this does not check for a running macro or an existing tree. The
            // item attaches after m_LastNodeId, which is the last submenu or command added.
            cpex.m_LastNodeId = mnu_AddMenuItem(cpex.m_pTempTree,
                                                cpex.m_LastNodeId,
                                                MenuNodeTypes.MNU_CMDITEM,
                                                OBJ_STRING.CP_STRINGPARAM(args, 1),
                                                OBJ_STRING.CP_STRINGPARAM(args, 2),
                                                pHelp,
                                                pData, null);
        }
        #endregion
        #endregion
    }
    #endregion
}
