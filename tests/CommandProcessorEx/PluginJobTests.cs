/*
 * Each test opens a CpExHost, which installs the plug-in, or a command-window session, and types
 * command lines into the command processor. It then checks three kinds of result: the non-empty
 * messages that Run returns, variables read back through Value or Object, and files left in the
 * host's temporary Folder or state on the host window. A dialog a command opens is answered by a
 * watcher thread armed with Answer before the Run that opens it. Message boxes take their results
 * from the MessageBoxAnswers queue. The Collection attribute puts this class in the
 * CommandProcessorEx collection, whose definition turns off parallel runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using CommandProcessorEx;
using Xunit;

namespace Tests.CommandProcessorEx
{
    /// <summary>
    /// The plug-in's jobs, each typed into a command processor that installed it by DLLINSTALL.
    /// </summary>
    [Collection("CommandProcessorEx")]
    public class PluginJobTests
    {
        /// <summary>
        /// Installs the plug-in through the command window rather than through CpExHost, and checks
        /// the echoed transcript.
        /// </summary>
        [Fact]
        public void PluginIsInstalledFromTheCommandWindow()
        {
            using (var w = new Tests.CommandProcessor.WindowSession())
            {
                // The session's transcript ends lines with Environment.NewLine, whereas
                // CpExHost.Run joins messages with a bare "\n", so the expected strings are built
                // with nl.
                string nl = Environment.NewLine;
                // DLLINSTALL runs first so that the following lines are typed with the plug-in
                // already loaded.
                string output = w.Type("DLLINSTALL(\"" + typeof(DORMEREX.CommandProcessorEx).Assembly.Location + "\")",
                                       "MOD(7, 3)", "DIM A, 2", "A[2] = 5", "A[2] * NUM(A)");

                // Each typed line is echoed after "> " and followed by its result: 7 = 2 * 3 + 1,
                // so MOD gives 1.
                Assert.Contains("> MOD(7, 3)" + nl + "1" + nl, output);
                // DIM A, 2 makes two elements and A[2] is 5, so 5 * NUM(A) = 5 * 2 = 10.
                Assert.Contains("> A[2] * NUM(A)" + nl + "10" + nl, output);
            }
        }

        [Fact]
        public void ScalarAndStringFunctions()
        {
            using (var h = new CpExHost())
            {
                // ABS(-3) is 3 and SQRT(16) is 4, so the sum is 7.
                Assert.Equal("7", h.Run("ABS(-3) + SQRT(16)"));
                Assert.Equal("ABc", h.Run("UPPER$(\"ab\") + LOWER$(\"C\")"));
                // The match ignores case and counts from 1: "AB" begins at the third character of
                // "xxABc".
                Assert.Equal("3", h.Run("INSTR(\"xxABc\", \"ab\")"));
                // VAL parses "2.5" and LEN("ab") is 2, so the product is 5.
                Assert.Equal("5", h.Run("VAL(\"2.5\") * LEN(\"ab\")"));
                Assert.Equal("A", h.Run("CHR$(ASC(\"A\"))"));
                // 12 is 1100 and 10 is 1010 in binary; their bitwise AND is 1000, which is 8.
                Assert.Equal("8", h.Run("BIT_AND(12, 10)"));
                // TRUNC cuts toward zero, so -2.7 gives -2, not -3.
                Assert.Equal("-2", h.Run("TRUNC(-2.7)"));
                Assert.Equal("1", h.Run("CHECK(\"FUNCTION\", \"FREESPACE\")"));
                h.Run("N = 1");
                // Run is called twice because each call returns only the messages of its own
                // lines. N holds a number, so the SCALAR check gives 1 and the STRING check gives
                // 0.
                Assert.Equal("1 0", h.Run("CHECK(\"SCALAR\", \"N\")") + " " + h.Run("CHECK(\"STRING\", \"N\")"));
                // With 5 as its first argument, _$ yields its second argument.
                Assert.Equal("fallback", h.Run("_$(5, \"fallback\")"));
                // A failing call does not throw; its error text comes back as the line's message.
                Assert.Equal("Invalid argument for the SQRT function", h.Run("SQRT(-1)"));
            }
        }

        [Fact]
        public void ArraysMatricesStringArraysAndRanges()
        {
            using (var h = new CpExHost())
            {
                // Builds a three-element array A holding 1, 7 and 4, a matrix M, a two-element
                // string array S$ with only S$[1] set, a string T$, and X from ARRAYSTAT over A.
                h.Run("DIM A, 3", "A[1] = 1", "A[2] = 7", "A[3] = 4", "DIM M, 3, 2", "M[2,3] = 9",
                      "SDIM S$, 2", "S$[1] = \"hi\"", "T$ = \"abcdef\"", "X = ARRAYSTAT(A, 3)");

                Assert.Equal("7", h.Run("A[2]"));
                Assert.Equal("3", h.Run("NUM(A)"));
                // DIM M, 3, 2 gives ROWS 2 and COLS 3 below, so M[2,3] addresses row 2, column 3.
                Assert.Equal("9", h.Run("M[2,3]"));
                Assert.Equal("2 3", h.Run("ROWS(M)") + " " + h.Run("COLS(M)"));
                Assert.Equal("hi", h.Run("S$[1]"));
                // SDIM S$, 2 makes two elements even though only one of them was assigned.
                Assert.Equal("2", h.Run("NUM(S$)"));
                // The range is 1-based and inclusive, so T$[2:4] takes characters 2 to 4 of
                // "abcdef", which is "bcd".
                Assert.Equal("bcd", h.Run("T$[2:4]"));
                // The sum of 1, 7 and 4 is 12, and the largest and smallest elements are 7 and 1;
                // slots 4, 5 and 6 of X hold exactly these values.
                Assert.Equal("4 12 7 1", string.Join(" ", h.Run("X[1]"), h.Run("X[4]"), h.Run("X[5]"), h.Run("X[6]")));
                // A has three elements, so index 4 gives the bounds message instead of a value.
                Assert.Equal("Index 4 is out of bounds", h.Run("A[4]"));
            }
        }

        [Fact]
        public void FilesAreWrittenAppendedAndReadByNumber()
        {
            using (var h = new CpExHost())
            {
                string f = h.Folder + "io.txt";
                // File numbers 1 and 2 are separate handles on the same path. OUTPUT starts the
                // file and APPEND adds after its first line.
                h.Run("OPEN \"" + f + "\" FOR OUTPUT AS #1", "PRINT #1, \"alpha\", 2", "CLOSE #1",
                      "OPEN \"" + f + "\" FOR APPEND AS #2", "PRINT USING #2, \"##.##\", 3.14159", "CLOSE #2");
                // PRINT separates values with a space. The "##.##" format pads 3.14159 to two
                // integer places and rounds to two decimals, which gives " 3.14".
                Assert.Equal(new[] { "alpha 2", " 3.14" }, File.ReadAllLines(f));

                // INPUT reads the whole first line, space included, into L$.
                h.Run("OPEN \"" + f + "\" FOR INPUT AS #3", "INPUT #3, L$");
                Assert.Equal("alpha 2", h.Value("L$"));
                // One line of the two has been read, so EOF(3) is still 0 and the number is still
                // open.
                Assert.Equal("0 1", h.Run("EOF(3)") + " " + h.Run("ISOPEN(3)"));
                // SPRINT formats its values as PRINT does, but stores the text in V$ instead of a
                // file.
                h.Run("CLOSE #3", "SPRINT V$, \"a\", 1");
                Assert.Equal("0", h.Run("ISOPEN(3)"));
                Assert.Equal("a 1", h.Value("V$"));
                // PRINT without a file number gives its text back as the message.
                Assert.Equal("x 2", h.Run("PRINT \"x\", 1 + 1"));
            }
        }

        [Fact]
        public void FileSystemCommandsAndFunctions()
        {
            using (var h = new CpExHost())
            {
                string f = h.Folder;
                // The source file holds five bytes, so FILESIZE below gives 5.
                File.WriteAllText(f + "a.txt", "12345");
                // Fixes the write time so that the date slots FILESTAT returns can be compared
                // below.
                File.SetLastWriteTime(f + "a.txt", new DateTime(2021, 12, 5, 10, 30, 0));
                // These commands are run inside a macro because COPY refuses to run outside one,
                // as the last assertion shows. The macro is named FS and assigns a variable FS as
                // well.
                h.Macros("NAME FS",
                    "MKDIR \"" + f + "d1\"",
                    "COPY \"" + f + "a.txt\", \"" + f + "d1/b.txt\", DONTASK",
                    "RENAME \"" + f + "d1/b.txt\", \"" + f + "d1/c.txt\", DONTASK",
                    "FILESIZE \"" + f + "d1/c.txt\"",
                    "N = SIZE",
                    "H = FINDFIRSTFILE(\"" + f + "d1/*.txt\", \"F1$\", \"N\")",
                    "R = FINDNEXTFILE(H, \"F2$\")",
                    "FS = FILESTAT(\"" + f + "d1/c.txt\")",
                    "DELETE \"" + f + "d1/c.txt\", DONTASK",
                    "RMDIR \"" + f + "d1\"",
                    "E = EXEC(\"touch " + f + "exec.txt\", 0)",
                    "DOSRUN \"touch " + f + "dosrun.txt\"",
                    "RETURN");
                // Running FS by name executes the macro loaded above.
                h.Run("FS");

                // FILESIZE left 5 in SIZE. FINDFIRSTFILE stored the only .txt file in d1, c.txt,
                // and FINDNEXTFILE found no second file and returned 18.
                Assert.Equal("5 c.txt 18", h.Value("N") + " " + h.Value("F1$") + " " + h.Value("R"));
                Assert.Equal("5 1", h.Run("FS[6]") + " " + h.Run("FS[7]"));
                // FILESTAT gave month 13 for December and year + 1900 in its last slot.
                h.Run("FA = FILESTAT(\"" + f + "a.txt\")");
                Assert.Equal("12 5 2021 2021", string.Join(" ", h.Run("FA[1]"), h.Run("FA[2]"), h.Run("FA[3]"), h.Run("FA[11]")));
                // DELETE emptied d1 before RMDIR, so the folder is gone.
                Assert.False(Directory.Exists(f + "d1"));
                Assert.Equal("1", h.Value("E"));
                // EXEC and DOSRUN start outside processes whose files need not exist yet when the
                // macro returns, so the test polls until the timeout.
                Assert.True(SpinWait.SpinUntil(() => File.Exists(f + "exec.txt") && File.Exists(f + "dosrun.txt"), CpExHost.Timeout));

                Assert.True(double.Parse(h.Run("FREESPACE(\"" + f + "\")")) > 0);
                // Typed at the prompt, COPY only gives the macro-only message.
                Assert.Equal("This command may be used in a macro only", h.Run("COPY \"a\", \"b\""));
            }
        }

        [Fact]
        public void IniFilesAreReadAndWritten()
        {
            using (var h = new CpExHost())
            {
                string ini = h.Folder + "t.ini";
                // Two sections: HYBRIDS with integer values, and Paths with a quoted value written
                // with spaces around "=".
                File.WriteAllText(ini, "[HYBRIDS]\r\nQQQ=0\r\nQTOF=1\r\n[Paths]\r\nData = \"/data/x\"\r\n");
                string file = "\"" + ini + "\"";

                // The quotes around the value and the spaces around "=" are removed.
                Assert.Equal("/data/x", h.Run("GETINISTRING$(" + file + ", \"Paths\", \"Data\")"));
                Assert.Equal("1", h.Run("GETINIINT(" + file + ", \"HYBRIDS\", \"QTOF\")"));
                // INISTRFORINT$ finds the key whose value is 1 in HYBRIDS, which is QTOF.
                Assert.Equal("QTOF", h.Run("INISTRFORINT$(" + file + ", \"HYBRIDS\", 1)"));
                // An empty key name returns the section's key names as an array, in file order.
                h.Run("K = GETINISTRING$(" + file + ", \"HYBRIDS\", \"\")");
                Assert.Equal("QQQ QTOF", h.Run("K[1]") + " " + h.Run("K[2]"));

                h.Macros("NAME SETINI",
                    "W = SETINISTRING(" + file + ", \"New\", \"K\", \"v\")",
                    "D = SETINISTRING(" + file + ", \"HYBRIDS\", \"QQQ\", \"\")",
                    "RETURN");
                h.Run("SETINI");
                Assert.Equal("v", h.Run("GETINISTRING$(" + file + ", \"New\", \"K\")"));
                Assert.Equal("-1", h.Run("GETINIINT(" + file + ", \"HYBRIDS\", \"QQQ\")"));
                // A missing section gives a message naming the section and the file's full path.
                Assert.Equal("No section NONE in " + ini, h.Run("GETINISTRING$(" + file + ", \"NONE\", \"\")"));
            }
        }

        [Fact]
        public void AlertAndInputDialogs()
        {
            using (var h = new CpExHost())
            {
                // Queued before ALERT so that the message-box branch of the host's dialog callback
                // dequeues Yes as the result.
                h.MessageBoxAnswers.Enqueue(DialogResult.Yes);
                h.Run("ALERT \"Go on?\", 4");
                // This ALERT went to the message-box branch, which records its text in
                // MessageBoxes.
                Assert.Equal(new[] { "Go on?" }, h.MessageBoxes);
                // Yes from the message box becomes 1 in _BUTTON.
                Assert.Equal("1", h.Value("_BUTTON"));

                h.Answer<AlertDlg>(d => CpExHost.Click(d, "buttonCancel"));
                // With its extra arguments, ALERT opens an AlertDlg form instead of a message box.
                // Cancel on that form sets _BUTTON to 0.
                h.Run("ALERT \"Sure?\", 1, , , \"Title\", 1");
                Assert.Equal("0", h.Value("_BUTTON"));

                // INPUT opens an InputSixDialog; the text typed there goes into N$, and button1
                // sets _BUTTON to 1.
                h.Answer<InputSixDialog>(d => { CpExHost.Set(d, "textBox1", "Bob"); CpExHost.Click(d, "button1"); });
                h.Run("INPUT \"Name?\", N$");
                Assert.Equal("Bob 1", h.Value("N$") + " " + h.Value("_BUTTON"));

                // L$ gives two item labels and B$ gives button captions, the third left empty. C
                // receives the check states and R the radio choice.
                h.Run("SDIM L$, 2", "L$[1] = \"One\"", "L$[2] = \"Two\"", "SDIM B$, 3", "B$[1] = \"OK\"", "B$[2] = \"Cancel\"", "B$[3] = \"\"",
                      "DIM C, 2", "R = 1");
                // Only the second box is checked, so C becomes 0 1.
                h.Answer<CheckSixDialog>(d => { ((CheckBox)d.Controls.Find("checkBox2", true)[0]).Checked = true; CpExHost.Click(d, "button1"); });
                h.Run("INPUT6 2, 2, \"Checks\", L$, B$, C");
                Assert.Equal("0 1", h.Run("C[1]") + " " + h.Run("C[2]"));
                // INPUT6 with 3 as its first argument opens a RadioSixDialog. Picking the second
                // radio button stores 2 in R, replacing its starting value of 1.
                h.Answer<RadioSixDialog>(d => { ((RadioButton)d.Controls.Find("radioButton2", true)[0]).Checked = true; CpExHost.Click(d, "button1"); });
                h.Run("INPUT6 3, 2, \"Pick\", L$, B$, R");
                Assert.Equal("2", h.Value("R"));
            }
        }

        [Fact]
        public void MethodsAreLoadedAndSaved()
        {
            using (var h = new CpExHost())
            {
                // The method is a folder named M2.M inside meth.
                Directory.CreateDirectory(h.Folder + "meth/M2.M");
                h.Run("LOADMETHPANEL \"" + h.Folder + "meth/M2.M\"");
                // LOADMETHPANEL splits the path into _METHPATH$, with the trailing separator kept,
                // and the name in _METHFILE$.
                Assert.Equal(h.Folder + "meth/ M2.M 1", h.Value("_METHPATH$") + " " + h.Value("_METHFILE$") + " " + h.Value("_BUTTON"));

                // The save dialog takes the bare name NEW; the result joins _METHPATH$ with NEW
                // and ".M".
                h.Answer<SaveMethDlg>(d => { CpExHost.Set(d, "textBoxFile", "NEW"); CpExHost.Click(d, "buttonOK"); });
                h.Run("SAVEMETHPANEL");
                Assert.Equal(h.Folder + "meth/NEW.M", h.Value("_SAVEMETH$"));
                Assert.Equal("3", h.Value("_BUTTON"));
            }
        }

        [Fact]
        public void MacroIsProtectedAndUnprotected()
        {
            using (var h = new CpExHost())
            {
                string mac = h.Folder + "prot.mac";
                File.WriteAllText(mac, "NAME PM\r\n\"inside\"\r\nRETURN\r\n");

                // PROTECTMACRO replaces the macro with a file of the same name plus ".encrypt" and
                // removes the plain one.
                h.Run("PROTECTMACRO \"" + mac + "\", \"pw\"");
                Assert.False(File.Exists(mac));
                Assert.DoesNotContain("inside", File.ReadAllText(mac + ".encrypt"));

                // No password is given on the command line, so UNPROTECTMACRO asks for it through
                // UnprotectMacroDialog.
                h.Answer<UnprotectMacroDialog>(d => { CpExHost.Set(d, "textBoxPassword", "pw"); CpExHost.Click(d, "buttonOK"); });
                h.Run("UNPROTECTMACRO \"" + mac + "\"");
                Assert.False(File.Exists(mac + ".encrypt"));
                // MACRO loads the restored file and PM runs it; its quoted line gives "inside" as
                // the message.
                Assert.Equal("inside", h.Run("MACRO \"" + mac + "\"", "PM"));
            }
        }

        [Fact]
        public void WindowAndMenuCommands()
        {
            using (var h = new CpExHost())
            {
                h.Run("CPTITLE \"Lab\"");
                // The Form is read on its UI thread through OnUi; CPTITLE$() returns the same
                // title.
                Assert.Equal("Lab Lab", h.OnUi(() => h.Window.Text) + " " + h.Run("CPTITLE$()"));
                h.Run("GETWINDOWID \"Lab\"");
                // _WINDOWID holds the window handle cut to a 32-bit int.
                Assert.Equal(h.OnUi(() => unchecked((int)h.Window.Handle.ToInt64())).ToString(), h.Value("_WINDOWID"));
                h.Run("GETWINDOWID \"No such window\"");
                Assert.Equal("0", h.Value("_WINDOWID"));

                // WINSIZE and WINMOVE take fractions that GETWINLOC reports back in the same
                // units.
                h.Run("WINSIZE 0.5, 0.4", "WINMOVE 0.25, 0.2");
                // The window may be resized after Run returns, so GETWINLOC is polled until all
                // four values are within 0.01.
                Assert.True(SpinWait.SpinUntil(() =>
                {
                    h.Run("GETWINLOC X, Y, W, H");
                    return Math.Abs(double.Parse(h.Value("W")) - 0.5) < 0.01 && Math.Abs(double.Parse(h.Value("H")) - 0.4) < 0.01
                        && Math.Abs(double.Parse(h.Value("X")) - 0.25) < 0.01 && Math.Abs(double.Parse(h.Value("Y")) - 0.2) < 0.01;
                }, CpExHost.Timeout));

                // Builds the menu inside a macro with two top-level entries, File and Edit, and a
                // Hello command under File.
                h.Macros("NAME MKMENU", "MENUBEG", "MENUNEW \"File\"", "MENUCMD \"Hello\", \"HELLO = 42\"", "MENUSEP",
                         "MENUNEW \"Edit\"", "MENUSTP", "MENUEND", "RETURN");
                h.Run("MKMENU");
                // The MenuChanging handler installed the new strip as the window's MainMenuStrip
                // on the UI thread.
                Assert.Equal("File Edit", h.OnUi(() => h.Window.MainMenuStrip.Items[0].Text + " " + h.Window.MainMenuStrip.Items[1].Text));
                ToolStripMenuItem hello = h.MenuItem("Hello");
                // The click must happen on the UI thread. It runs the item's command line, HELLO =
                // 42; OnUi needs a Func, so the lambda returns 0.
                h.OnUi(() => { hello.PerformClick(); return 0; });
                Assert.Equal("42", h.Value("HELLO"));
            }
        }

        [Fact]
        public void CommandsAndSymbolDumpReports()
        {
            using (var h = new CpExHost())
            {
                // Gives the symbol dump a known line to search for.
                h.Run("ANSWER = 42");
                // Print writes COMMANDS.TXT into Folder, which the host set as _EXEPATH$. The
                // dialog is then closed so that COMMANDS returns.
                h.Answer<CommandsDialog>(d => { CpExHost.Click(d, "buttonPrint"); d.Close(); });
                h.Run("COMMANDS");
                string commands = File.ReadAllText(h.Folder + "COMMANDS.TXT");
                // Entries added by the plug-in carry its name in braces.
                Assert.Contains("DIM  <Symbol>, <Scalar>, <Scalar>        {CommandProcessorEx}", commands);
                Assert.Contains("<Array> + <Array>        {CommandProcessorEx}", commands);

                h.Answer<SymbolDumpDialog>(d => { CpExHost.Click(d, "buttonPrint"); d.Close(); });
                h.Run("SYMBOLDUMP");
                Assert.Contains("ANSWER           42", File.ReadAllText(h.Folder + "CP Variable Dump.TXT"));
            }
        }

        [Fact]
        public void PropertiesSleepEchoAndVarlock()
        {
            using (var h = new CpExHost())
            {
                h.Run("A = 1");
                // Asking for a property that does not exist gives a message, not an exception.
                Assert.Equal("A has no property x", h.Run("GETPROPERTY \"A\", \"x\", V"));
                Assert.Equal(string.Empty, h.Run("PUTPROPERTY \"A\", \"x\", A"));

                Stopwatch watch = Stopwatch.StartNew();
                h.Run("SLEEP 0.3");
                // SLEEP 0.3 is checked against 250 ms, leaving slack for timer resolution.
                Assert.True(watch.ElapsedMilliseconds >= 250);

                h.Macros("NAME QUIET", "ECHO 0", "Q = 5", "ECHO 1", "L = 6", "RETURN");
                // ECHO 0 hides the result of Q = 5. ECHO 1 reports "Echo is ON", after which L = 6
                // shows 6.
                Assert.Equal("Echo is ON\n6", h.Run("QUIET"));
                Assert.Equal("This command may be used in a macro only", h.Run("ECHO 1"));

                // With the lock off, a name starting with "_" can be assigned; with the lock on,
                // the same assignment is refused.
                Assert.Equal("Variable lock is OFF", h.Run("VARLOCK 0"));
                Assert.Equal("3", h.Run("_MINE = 3"));
                Assert.Equal("Variable lock is ON", h.Run("VARLOCK 1"));
                Assert.Equal("System Variables may not be reused in macros", h.Run("_MINE = 4"));
            }
        }
    }
}
