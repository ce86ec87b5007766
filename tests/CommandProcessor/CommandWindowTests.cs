/*
 * Tests that drive the command processor through its main window, each in its own WindowSession
 * that is disposed at the end. A test types lines and checks the echoed output, where each line
 * appears as "> line" followed by its result on the next line. It may also write macro files into
 * the session folder, load them with MACRO and run them by name, or call the host API on w.CP
 * between typed lines. Anything that touches the window's controls goes through OnUi. The xUnit
 * Collection attribute keeps these tests from running in parallel with one another.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using Agilent.MassSpectrometry;
using Agilent.MassSpectrometry.MSDChem;
using Xunit;

namespace Tests.CommandProcessor
{
    /// <summary>
    /// The command processor's jobs, each run by typing into the program's main window.
    /// </summary>
    [Collection("CommandWindow")]
    public class CommandWindowTests
    {
        /// <summary>
        /// Two macros with LF line ends. SUM2 with its defaults gives t = 1 + 2 = 3 and prints
        /// "small"; with 20, 5 it gives t = 25 and prints "big". RETURN stops it before "not
        /// reached". total is not LOCAL, so it outlives the macro, while t is LOCAL. COUNT3 runs
        /// its WHILE body for i = 1, 2 and 3.
        /// </summary>
        private const string DemoMacros =
            "! demo macros, LF line ends\n" +
            "NAME SUM2\n" +
            "PARAMETER a DEFAULT 1, b DEFAULT 2\n" +
            "LOCAL t\n" +
            "t = a + b\n" +
            "IF t > 10\n" +
            "  \"big\"\n" +
            "ELSE\n" +
            "  \"small\"\n" +
            "ENDIF\n" +
            "total = t\n" +
            "RETURN\n" +
            "\"not reached\"\n" +
            "\n" +
            "NAME COUNT3\n" +
            "LOCAL i\n" +
            "i = 0\n" +
            "WHILE i < 3\n" +
            "  i = i + 1\n" +
            "  \"loop \" + \"pass\"\n" +
            "ENDWHILE\n";

        [Fact]
        public void TypedLinesShowTheirResults()
        {
            using (var w = new WindowSession())
            {
                // Traced: A is 5, so A * 4 - 1 is 19. S$ joins "ab" and "cd" into "abcd". NOSUCH
                // was never assigned.
                string output = w.Type("A = 2 + 3", "A * 4 - 1", "S$ = \"ab\" + \"cd\"", "S$", "NOSUCH");

                Assert.Contains("> A * 4 - 1" + Environment.NewLine + "19" + Environment.NewLine, output);
                Assert.Contains("> S$" + Environment.NewLine + "abcd" + Environment.NewLine, output);
                Assert.Contains("Undefined symbol NOSUCH", output);
            }
        }

        [Fact]
        public void MacroFileRunsWithParametersControlFlowLocalsAndReturn()
        {
            using (var w = new WindowSession())
            {
                w.WriteFile("demo.mac", DemoMacros);
                // A new session starts _EXEPATH$ at the test's base directory with exactly one
                // trailing separator. TrimEnd and then appending one separator makes the
                // comparison hold whether or not BaseDirectory already ends in one. The next line
                // points it at the session folder, where the bare name in MACRO "demo" is expected
                // to be found.
                Assert.Equal(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, w.OnUi(() => { w.CP.GetString("_EXEPATH$", out string p); return p; }));
                w.CP.SetString("_EXEPATH$", w.Folder + Path.DirectorySeparatorChar);
                // SUM2 runs twice, with defaults (total 3) and with 20, 5 (total 25). Typing t
                // afterwards must fail because t was LOCAL.
                string output = w.Type("MACRO \"demo\"", "SUM2", "total", "SUM2 20, 5", "total", "t");

                Assert.Contains("small", output);
                Assert.Contains("> total" + Environment.NewLine + "3" + Environment.NewLine, output);
                Assert.Contains("big", output);
                Assert.Contains("> total" + Environment.NewLine + "25" + Environment.NewLine, output);
                Assert.DoesNotContain("not reached", output);
                Assert.Contains("Undefined symbol t", output);

                // Loading by full path with GO is expected to print "loop pass" exactly three
                // times, once per pass of COUNT3's loop.
                output = w.Type("MACRO \"" + Path.Combine(w.Folder, "demo.mac") + "\", GO");
                Assert.Equal(3, CountOf(output, "loop pass"));
            }
        }

        [Fact]
        public void ErrorsGoToOnErrorThenMastertrap()
        {
            using (var w = new WindowSession())
            {
                // CRLF line ends here, against LF in DemoMacros. In TRAPPED, the ON ERROR line
                // handles the undefined symbol and execution carries on to "after the error".
                // GENERR's user error 5 shows up as code ERR_USER_GENERATED_5. UNTRAPPED has no
                // handler: it prints "boom", stops, and leaves _ERROR at 1 and _ERRMSG$ at "boom".
                w.WriteFile("errs.mac",
                    "NAME TRAPPED\r\n" +
                    "ON ERROR \"trapped: \" + _ERRMSG$\r\n" +
                    "x = NOSUCH + 1\r\n" +
                    "\"after the error\"\r\n" +
                    "NAME GENERR\r\n" +
                    "ON ERROR \"handled \" + _ERRCODE$\r\n" +
                    "GENERATE ERROR 5, \"custom failure\"\r\n" +
                    "NAME UNTRAPPED\r\n" +
                    "GENERATE ERROR 7, \"boom\"\r\n" +
                    "\"not reached\"\r\n");
                // Once trap.mac is loaded, the untrapped error in UNTRAPPED reaches MASTERTRAP.
                // MASTERTRAP reads the message and the failing macro's name from _ERRMSG$ and
                // _ERRMACRO$.
                string trap = w.WriteFile("trap.mac",
                    "NAME MASTERTRAP\r\n\"mastertrap saw \" + _ERRMSG$ + \" in \" + _ERRMACRO$");

                string output = w.Type("MACRO \"" + Path.Combine(w.Folder, "errs.mac") + "\"", "TRAPPED", "GENERR", "UNTRAPPED", "_ERROR", "_ERRMSG$");
                Assert.Contains("trapped: Undefined symbol NOSUCH", output);
                Assert.Contains("after the error", output);
                Assert.Contains("handled ERR_USER_GENERATED_5", output);
                Assert.Contains("> UNTRAPPED" + Environment.NewLine + "boom" + Environment.NewLine, output);
                Assert.DoesNotContain("not reached", output);
                Assert.Contains("> _ERROR" + Environment.NewLine + "1" + Environment.NewLine, output);
                Assert.Contains("> _ERRMSG$" + Environment.NewLine + "boom" + Environment.NewLine, output);

                output = w.Type("MACRO \"" + trap + "\"", "UNTRAPPED");
                Assert.Contains("mastertrap saw boom in UNTRAPPED", output);
            }
        }

        [Fact]
        public void LoggingWritesCommandsMessagesAndErrors()
        {
            using (var w = new WindowSession())
            {
                string log = Path.Combine(w.Folder, "session.log");
                // With all five switches at 1, the log holds each command with its result ("42"),
                // and errors prefixed "Msg: ". LOGGING 0 ends the logging before C = 1, so that
                // line must be absent.
                w.Type("LOGGING 1, \"" + log + "\", 1, 1, 1, 1, 1", "B = 7 * 6", "NOSUCH2", "LOGGING 0", "C = 1");

                string text = File.ReadAllText(log);
                Assert.Contains("B = 7 * 6" + Environment.NewLine + "42" + Environment.NewLine, text);
                Assert.Contains("Msg: Undefined symbol NOSUCH2", text);
                Assert.DoesNotContain("C = 1", text);

                // Errors alone are logged with their message.
                w.Type("LOGGING 1, \"" + log + "\", 0, 0, 1, 0, 1", "NOSUCH3", "LOGGING 0");
                Assert.Contains("Undefined symbol NOSUCH3", File.ReadAllText(log));
            }
        }

        [Fact]
        public void EvaluateRemoveAndAMenuItemRunningACommand()
        {
            using (var w = new WindowSession())
            {
                w.WriteFile("one.mac", "NAME ONE\n\"one ran\"\n");
                // EVALUATE runs its string as a command, so C becomes 4 + 1 = 5 until REMOVE C.
                // ONE is removed before it is called, so "one ran" must never appear.
                string output = w.Type("B = 4", "EVALUATE \"C = B + 1\"", "C", "REMOVE C", "C",
                    "MACRO \"" + Path.Combine(w.Folder, "one.mac") + "\"", "REMOVE ONE", "ONE");
                Assert.Contains("> C" + Environment.NewLine + "5" + Environment.NewLine, output);
                Assert.Contains("Undefined symbol C", output);
                Assert.Contains("ONE has been removed", output);
                Assert.DoesNotContain("one ran", output);

                // A macro-built menu (MENU commands of the plug-in the window installs by DLLINSTALL):
                // its item runs PerformCmd on the window's thread.
                w.WriteFile("menu.mac", "NAME MKMENU\nMENUBEG\nMENUNEW \"Tools\"\nMENUCMD \"Set M\", \"M = 11\"\nMENUEND\n");
                // This session has not changed _EXEPATH$, so DLLINSTALL takes
                // CommandProcessorEx.dll from the base directory. MKMENU then builds the menu
                // through that plug-in.
                w.Type("ID = DLLINSTALL(_EXEPATH$ + \"CommandProcessorEx.dll\")",
                    "MACRO \"" + Path.Combine(w.Folder, "menu.mac") + "\"", "MKMENU");
                // The menu strip is read on the window's thread. Its first top-level item's first
                // drop-down entry is the "Set M" command.
                ToolStripMenuItem item = w.OnUi(() =>
                    (ToolStripMenuItem)((ToolStripMenuItem)w.Window.MainMenuStrip.Items[0]).DropDownItems[0]);
                Assert.Equal("Set M", item.Text);
                Assert.True(w.OnUi(() => w.Window.Controls.Contains(w.Window.MainMenuStrip)));
                // Clicking the item is expected to run M = 11, which typing M then shows.
                w.OnUi(() => { item.PerformClick(); return 0; });
                Assert.Contains("> M" + Environment.NewLine + "11" + Environment.NewLine, w.Type("M"));
            }
        }

        [Fact]
        public void HostApiAbortInterjectMonitorsAndVariables()
        {
            using (var w = new WindowSession())
            {
                // SPIN never ends. WAITGO loops while go is nonzero and then prints "released". go
                // is set to 1 first so WAITGO will block.
                w.WriteFile("spin.mac",
                    "NAME SPIN\nWHILE 1\nLOCAL z\nENDWHILE\n" +
                    "NAME WAITGO\nWHILE go\nLOCAL z\nENDWHILE\n\"released\"\n");
                w.Type("MACRO \"" + Path.Combine(w.Folder, "spin.mac") + "\"", "go = 1");

                // The sleep gives the endless loop time to start before Abort is called. The next
                // typed line shows that the processor accepts input again.
                w.OnUi(() => { w.Window.Submit("SPIN"); return 0; });
                Thread.Sleep(300);
                w.CP.Abort();
                w.WaitFor("Macro aborted");
                Assert.Contains("> 1 + 1" + Environment.NewLine + "2" + Environment.NewLine, w.Type("1 + 1"));

                w.OnUi(() => { w.Window.Submit("WAITGO"); return 0; });
                Thread.Sleep(300);
                // The assignment is interjected while WAITGO runs. It sets go to 0, which ends the
                // loop.
                w.CP.InterjectVariableAssignment("go = 0");
                w.WaitFor("released");

                var seen = new List<string>();
                // The monitor records name=value, and "gone" when the value is null. Expected
                // trace: V = 9 gives "V=9"; the first DelVariable gives "V=gone"; the second
                // returns false. V = 10 comes after DelVarMonitor and is not recorded.
                CPVariableChangedEventHandler monitor = (value, e) => seen.Add(e.GetVariableName() + "=" + (e.GetVariableValue() ?? "gone"));
                w.CP.AddVarMonitor("V", monitor);
                w.Type("V = 9");
                Assert.True(w.CP.DelVariable("V"));
                Assert.False(w.CP.DelVariable("V"));
                w.CP.DelVarMonitor("V", monitor);
                w.Type("V = 10");
                Assert.Equal(new[] { "V=9", "V=gone" }, seen);

                // Variables set by the host are visible to typed lines: H * 2 is 8.
                w.CP.SetScalar("H", 4);
                w.CP.SetString("H$", "host");
                Assert.Contains("> H * 2" + Environment.NewLine + "8" + Environment.NewLine, w.Type("H * 2", "H$ + \"!\""));
                w.CP.GetScalar("H", out double h);
                w.CP.GetString("H$", out string hs);
                // The Try forms do not throw. A scalar read as a string yields null, and a missing
                // scalar yields 0. GetString on a missing name throws, carrying
                // ERR_CP_UNDEFINED_SYMBOL.
                w.CP.TryGetString("H", out string notString);
                w.CP.TryGetScalar("NOSUCH", out double missing);
                Assert.Equal(4.0, h);
                Assert.Equal("host", hs);
                Assert.Null(notString);
                Assert.Equal(0.0, missing);
                var ex = Assert.Throws<CommandProcessorException>(() => w.CP.GetString("NOSUCH$", out string none));
                Assert.Equal("ERR_CP_UNDEFINED_SYMBOL", ex.GetCPErrorCode);
            }
        }

        [Fact]
        public void AFailureOutsideTheProcessorLeavesItReady()
        {
            using (var w = new WindowSession())
            {
                // The plug-in function throws a plain .NET exception, not a processor error. Its
                // message must still reach the output, and the next line must still evaluate.
                w.CP.AddFunction("BOOM", (CCpClient c, OBJ_BASECLASS[] args, out OBJ_BASECLASS result) =>
                    throw new InvalidOperationException("plug-in failed"),
                    new[] { typeof(OBJ_SCALAR) }, new CCpClient(w.CP));

                string output = w.Type("BOOM(1)", "1 + 1");
                Assert.Contains("plug-in failed", output);
                Assert.Contains("> 1 + 1" + Environment.NewLine + "2" + Environment.NewLine, output);
            }
        }

        [Fact]
        public void ASelectorWithNoMatchingOverloadIsABadArrayReference()
        {
            using (var w = new WindowSession())
            {
                // After DLLINSTALL, a numeric index works, but a string selector must fail. The
                // output must end with "Invalid array reference " including its trailing space.
                string output = w.Type("ID = DLLINSTALL(_EXEPATH$ + \"CommandProcessorEx.dll\")", "DIM A, 3", "A[2] = 5", "A[2]", "A[\"x\"]");
                Assert.Contains("> A[2]" + Environment.NewLine + "5" + Environment.NewLine, output);
                Assert.True(output.EndsWith("> A[\"x\"]" + Environment.NewLine + "Invalid array reference " + Environment.NewLine), output);
            }
        }

        [Fact]
        public void DialogsShowFromTheProcessorThreadAndFromTheWindowsOwnThread()
        {
            using (var w = new WindowSession())
            {
                w.CP.AddFunction("ASK", (CCpClient c, OBJ_BASECLASS[] args, out OBJ_BASECLASS result) =>
                {
                    // The dialog is shown from the processor thread through DisplayCPDialog. Its
                    // result becomes the function's scalar, so ASK(1) prints DialogResult.OK as a
                    // number.
                    DialogResult r = c.m_pCP.DisplayCPDialog(SelfClosingDialog(), true);
                    OBJ_SCALAR.OBJOP_CREATE((double)r, out OBJ_SCALAR s);
                    result = s;
                }, new[] { typeof(OBJ_SCALAR) }, new CCpClient(w.CP));

                Assert.Contains("> ASK(1)" + Environment.NewLine + (int)DialogResult.OK + Environment.NewLine, w.Type("ASK(1)"));
                // The same call is made from the window's own thread and must return the same
                // result.
                Assert.Equal(DialogResult.OK, w.OnUi(() => w.CP.DisplayCPDialog(SelfClosingDialog(), true)));
            }
        }

        /// <summary>
        /// Setting DialogResult when the form is first shown closes a modal form at once, so the
        /// test never waits for a user.
        /// </summary>
        private static Form SelfClosingDialog()
        {
            var f = new Form();
            f.Shown += (s, e) => f.DialogResult = DialogResult.OK;
            return f;
        }

        /// <summary>
        /// Counts occurrences with ordinal matching, stepping one character past each match, so
        /// overlaps count. For example, "aa" occurs twice in "aaa".
        /// </summary>
        private static int CountOf(string text, string part)
        {
            int n = 0;
            for (int at = text.IndexOf(part, StringComparison.Ordinal); at >= 0; at = text.IndexOf(part, at + 1, StringComparison.Ordinal))
            {
                n++;
            }

            return n;
        }
    }
}
