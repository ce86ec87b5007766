using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Windows.Forms;
using Agilent.MassSpectrometry.MSDChem;
using Microsoft.Win32;

namespace DORMEREX
{
    /// <summary>
    /// Keyword, option and token codes the commands compare with, and managed versions of the
    /// Windows calls (INI files, free disk space, top-level window titles) the commands use.
    /// </summary>
    public partial class CommandProcessorEx : IDisposable
    {
        /// <summary>
        /// Keywords of OPEN "file" FOR APPEND|INPUT|OUTPUT AS #n; KWD_FIRST is FOR.
        /// </summary>
        private enum OpenKeywords
        {
            KWD_AS,
            KWD_FIRST,
            KWD_APPEND,
            KWD_INPUT,
            KWD_OUTPUT
        }

        /// <summary>
        /// The kinds CHECK(kind$, name$) knows, in the order their names are tried.
        /// </summary>
        private enum CheckOptions
        {
            STDFNCHK_FIRST = 0,     // VARIABLE
            STDFNCHK_MAC,
            STDFNCHK_CMD,
            STDFNCHK_FUN,
            STDFNCHK_SCALAR,
            STDFNCHK_STRING,
            STDFNCHK_RANGE,
            STDFNCHK_ARRAY,
            STDFNCHK_MATRIX,
            STDFNCHK_MENU,
            STDFNCHK_LAST
        }

        /// <summary>
        /// Operator codes: the binary ones are the Lex token of the operator, the unary minus is
        /// CP_UNOP_CODE_CHANGESIGN.
        /// </summary>
        private enum SCOPTYPE : short
        {
            IDOP_PLUS = Lex.TOK_PLUS,
            IDOP_UMINUS = CP.CP_UNOP_CODES.CP_UNOP_CODE_CHANGESIGN,
            IDOP_NE = Lex.TOK_NOTEQ,
            IDOP_EQ = Lex.TOK_EQUAL,
            IDOP_RANGE = Lex.TOK_COLON
        }

        /// <summary>
        /// Token codes CLOSE and INPUT compare with CurrTokenType(): POUND is the '#' before a
        /// file number, COMMA the ',' between items, IDENT the identifier of a variable.
        /// </summary>
        private static class LEX_TYPE
        {
            internal const short POUND = Lex.TOK_POUND;
            internal const short COMMA = Lex.TOK_COMMA;
            internal const short IDENT = Lex.TOK_IDENT;
            internal const short TOK_EOLN = Lex.TOK_EOI;
        }

        /// <summary>
        /// Token codes OPEN compares with CurrTokenType(): STRINGKWD is a keyword (an identifier),
        /// POUND the '#' before the file number.
        /// </summary>
        private static class LexCurrTokTypeEn
        {
            internal const short STRINGKWD = Lex.TOK_IDENT;
            internal const short POUND = Lex.TOK_POUND;
        }

        #region Top-level windows

        /// <summary>
        /// Commands run on the command processor's thread; one that works on the main window is
        /// run again on the window's thread, and true tells it the work is done.
        /// </summary>
        private static bool OnWindowThread(CCpClient pCpClient, OBJ_BASECLASS[] args, CP_COMMANDHANDLER handler)
        {
            Form window = pCpClient.m_pCP.ClientMainWindow;
            if (window == null || !window.InvokeRequired)
            {
                return false;
            }

            try
            {
                window.Invoke(handler, pCpClient, args);
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }

            return true;
        }

        /// <summary>
        /// Calls ewp with the handle of each open form until it returns false.
        /// </summary>
        static int EnumWindows(EnumWindowsProc ewp, int lParam)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!ewp(unchecked((int)form.Handle.ToInt64()), lParam))
                {
                    break;
                }
            }

            return 1;
        }

        /// <summary>
        /// Copies the title of the open form with handle hWnd, cut to size - 1 characters, and
        /// returns its length; 0 when no such form is open.
        /// </summary>
        static int GetWindowText(int hWnd, StringBuilder title, int size)
        {
            title.Length = 0;
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (unchecked((int)form.Handle.ToInt64()) == hWnd)
                {
                    string text = form.InvokeRequired ? (string)form.Invoke(new Func<string>(() => form.Text)) : form.Text;
                    title.Append(text.Length < size ? text : text.Substring(0, Math.Max(0, size - 1)));
                    break;
                }
            }

            return title.Length;
        }

        #endregion

        #region Registry

        /// <summary>
        /// Registry.GetValue as Windows has it: null when the key is missing (Mono gives the
        /// default), the default when only the value is.
        /// </summary>
        static object GetRegistryValue(string keyName, string valueName, object defaultValue)
        {
            int slash = keyName.IndexOf('\\');
            RegistryKey hive = keyName.StartsWith("HKEY_CURRENT_USER", StringComparison.OrdinalIgnoreCase)
                ? Registry.CurrentUser : Registry.LocalMachine;
            using (RegistryKey key = hive.OpenSubKey(slash < 0 ? string.Empty : keyName.Substring(slash + 1)))
            {
                return key == null ? null : key.GetValue(valueName, defaultValue);
            }
        }

        #endregion

        #region Free disk space

        /// <summary>
        /// Free space on the volume holding the directory lpDirectoryName; false when the directory
        /// does not exist.
        /// </summary>
        static bool GetDiskFreeSpaceEx(string lpDirectoryName, ref long lpFreeBytesAvailable,
            ref long lpTotalNumberOfBytes, ref long lpTotalNumberOfFreeBytes)
        {
            if (!Directory.Exists(lpDirectoryName))
            {
                return false;
            }

            string path = Path.GetFullPath(lpDirectoryName);
            DriveInfo volume = DriveInfo.GetDrives()
                .Where(d => path.StartsWith(d.RootDirectory.FullName, StringComparison.Ordinal))
                .OrderByDescending(d => d.RootDirectory.FullName.Length)
                .FirstOrDefault();
            if (volume == null)
            {
                return false;
            }

            lpFreeBytesAvailable = volume.AvailableFreeSpace;
            lpTotalNumberOfBytes = volume.TotalSize;
            lpTotalNumberOfFreeBytes = volume.TotalFreeSpace;
            return true;
        }

        #endregion

        #region INI files

        /// <summary>
        /// An INI file as sections in file order, each with its keys in file order. Section and
        /// key names compare without case; a bare file name lies in the Windows folder (the
        /// current folder where there is none).
        /// </summary>
        private class IniFile
        {
            internal readonly List<KeyValuePair<string, List<KeyValuePair<string, string>>>> Sections =
                new List<KeyValuePair<string, List<KeyValuePair<string, string>>>>();

            private readonly string m_path;

            internal IniFile(string fileName)
            {
                m_path = Path.IsPathRooted(fileName) || fileName.IndexOfAny(new[] { '/', '\\' }) >= 0
                    ? fileName
                    : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), fileName);
                if (!File.Exists(m_path))
                {
                    return;
                }

                List<KeyValuePair<string, string>> section = null;
                foreach (string raw in File.ReadAllLines(m_path))
                {
                    string line = raw.Trim();
                    if (line.StartsWith("[") && line.IndexOf(']') > 0)
                    {
                        section = new List<KeyValuePair<string, string>>();
                        Sections.Add(new KeyValuePair<string, List<KeyValuePair<string, string>>>(
                            line.Substring(1, line.IndexOf(']') - 1).Trim(), section));
                    }
                    else if (section != null && line.Length > 0 && line[0] != ';' && line.IndexOf('=') > 0)
                    {
                        int eq = line.IndexOf('=');
                        string value = line.Substring(eq + 1).Trim();
                        if (value.Length > 1 && (value[0] == '"' || value[0] == '\'') && value[value.Length - 1] == value[0])
                        {
                            value = value.Substring(1, value.Length - 2);
                        }

                        section.Add(new KeyValuePair<string, string>(line.Substring(0, eq).Trim(), value));
                    }
                }
            }

            internal List<KeyValuePair<string, string>> Section(string name)
            {
                return Sections.Where(s => string.Equals(s.Key, name, StringComparison.OrdinalIgnoreCase))
                    .Select(s => s.Value).FirstOrDefault();
            }

            internal int KeyIndex(List<KeyValuePair<string, string>> section, string key)
            {
                return section.FindIndex(k => string.Equals(k.Key, key, StringComparison.OrdinalIgnoreCase));
            }

            internal string Value(string section, string key)
            {
                List<KeyValuePair<string, string>> keys = Section(section);
                int i = keys == null ? -1 : KeyIndex(keys, key);
                return i < 0 ? null : keys[i].Value;
            }

            internal void Save()
            {
                StringBuilder text = new StringBuilder();
                foreach (var section in Sections)
                {
                    text.AppendFormat("[{0}]\r\n", section.Key);
                    foreach (var key in section.Value)
                    {
                        text.AppendFormat("{0}={1}\r\n", key.Key, key.Value);
                    }
                }

                File.WriteAllText(m_path, text.ToString());
            }
        }

        /// <summary>
        /// A null key deletes the section, a null value deletes the key; otherwise the key is
        /// written, with the section and the file created as needed. Nonzero on success.
        /// </summary>
        private static uint WritePrivateProfileString(string lpApplicationName, string lpKeyName, string lpString, string lpFileName)
        {
            try
            {
                IniFile ini = new IniFile(lpFileName);
                List<KeyValuePair<string, string>> keys = ini.Section(lpApplicationName);
                if (lpKeyName == null)
                {
                    ini.Sections.RemoveAll(s => s.Value == keys);
                }
                else if (lpString == null)
                {
                    if (keys != null && ini.KeyIndex(keys, lpKeyName) >= 0)
                    {
                        keys.RemoveAt(ini.KeyIndex(keys, lpKeyName));
                    }
                }
                else
                {
                    if (keys == null)
                    {
                        keys = new List<KeyValuePair<string, string>>();
                        ini.Sections.Add(new KeyValuePair<string, List<KeyValuePair<string, string>>>(lpApplicationName, keys));
                    }

                    int i = ini.KeyIndex(keys, lpKeyName);
                    var entry = new KeyValuePair<string, string>(i < 0 ? lpKeyName : keys[i].Key, lpString);
                    if (i < 0)
                    {
                        keys.Add(entry);
                    }
                    else
                    {
                        keys[i] = entry;
                    }
                }

                ini.Save();
                return 1;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
            {
                return 0;
            }
        }

        /// <summary>
        /// The value of the key, the default when it is missing. With a null key, the section's
        /// key names, each ended by '\0' (the default when there is no such section); with a null
        /// section, the section names. Returns the number of characters copied, the final '\0'
        /// left out; nSize counts it.
        /// </summary>
        private static uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault,
            char[] lpReturnedString, uint nSize, string lpFileName)
        {
            IniFile ini = new IniFile(lpFileName);
            string result;
            bool list = lpAppName == null || lpKeyName == null;
            if (lpAppName == null)
            {
                result = string.Concat(ini.Sections.Select(s => s.Key + "\0"));
            }
            else if (lpKeyName == null)
            {
                List<KeyValuePair<string, string>> keys = ini.Section(lpAppName);
                result = keys == null ? (lpDefault ?? string.Empty) : string.Concat(keys.Select(k => k.Key + "\0"));
                list = keys != null;
            }
            else
            {
                result = ini.Value(lpAppName, lpKeyName) ?? (lpDefault ?? string.Empty);
            }

            if (nSize == 0)
            {
                return 0;
            }

            // A list ends with a second '\0'; what does not fit is cut.
            int room = (int)nSize - (list ? 2 : 1);
            if (result.Length > room)
            {
                result = result.Substring(0, Math.Max(0, room));
            }

            Array.Clear(lpReturnedString, 0, (int)Math.Min(nSize, (uint)lpReturnedString.Length));
            result.CopyTo(0, lpReturnedString, 0, result.Length);
            return (uint)result.Length;
        }

        private static uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault,
            StringBuilder lpReturnedString, int nSize, string lpFileName)
        {
            char[] buffer = new char[Math.Max(nSize, 0)];
            uint copied = GetPrivateProfileString(lpAppName, lpKeyName, lpDefault, buffer, (uint)buffer.Length, lpFileName);
            lpReturnedString.Length = 0;
            lpReturnedString.Append(buffer, 0, (int)copied);
            return copied;
        }

        /// <summary>
        /// The leading integer of the key's value (0 when it has none); the default when the key is
        /// missing.
        /// </summary>
        private static uint GetPrivateProfileInt(string lpAppName, string lpKeyName, int lpDefault, string lpFileName)
        {
            string value = new IniFile(lpFileName).Value(lpAppName, lpKeyName);
            if (value == null)
            {
                return unchecked((uint)lpDefault);
            }

            int end = value.Length > 0 && (value[0] == '-' || value[0] == '+') ? 1 : 0;
            while (end < value.Length && char.IsDigit(value[end]))
            {
                end++;
            }

            int result;
            return int.TryParse(value.Substring(0, end), out result) ? unchecked((uint)result) : 0;
        }

        #endregion
    }
}
