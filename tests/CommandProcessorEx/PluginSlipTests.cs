/*
 * Runs single commands through a CpExHost and checks results at edges: argument counts, registry
 * locations, file dialogs, INPUT6 modes, menu paths, file handles, parsing corners and passwords.
 * Each test uses its own host, so files and variables start empty. A dialog is answered by arming
 * Answer before the Run that opens it, and is found by type or by title.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;

using CommandProcessorEx;
using Microsoft.Win32;
using Xunit;

namespace Tests.CommandProcessorEx
{
    /// <summary>
    /// Faults that were seen to give wrong results, and the rules the jobs rest on.
    /// </summary>
    [Collection("CommandProcessorEx")]
    public class PluginSlipTests
    {
        [Fact]
        public void ModTakesTwoArgumentsAndReverseInstrFindsTheLastMatch()
        {
            using (var h = new CpExHost())
            {
                // 7 = 2 * 3 + 1, so MOD(7, 3) gives 1.
                Assert.Equal("1", h.Run("MOD(7, 3)"));
                // INSTR gives the first match, at position 2, and REVERSEINSTR the last one, at
                // position 4, both counted from 1.
                Assert.Equal("2", h.Run("INSTR(\"abcabc\", \"bc\")"));
                Assert.Equal("4", h.Run("REVERSEINSTR(\"abcabc\", \"bc\")"));
            }
        }

        [Fact]
        public void RegistryValuesPickTheirHandlerByTypeAndLandUnderTheirHive()
        {
            using (var h = new CpExHost())
            {
                // A random key name keeps each run's registry values apart.
                string tail = "cpex" + System.Guid.NewGuid().ToString("N").Substring(0, 8);
                try
                {
                    // The three set commands write under three different keys. GETREGVALUE reads
                    // from the machine hive when its first argument is 0 and from the user hive
                    // when it is 1, matching the cleanup below.
                    h.Run("SETREGVALUE \"" + tail + "\", \"X\", 5",
                          "SETREGVALUE \"" + tail + "\", \"S\", \"str\", 2",
                          "SETMSDREGVALUE \"" + tail + "\", \"Y\", \"yes\"",
                          "GETREGVALUE 0, \"Software\\Agilent\\MSD ChemStation\\" + tail + "\", \"X\", RV",
                          "GETREGVALUE 0, \"Software\\Agilent\\MSD ChemStation Instrument 2\\" + tail + "\", \"S\", RS$",
                          "GETREGVALUE 1, \"Software\\Agilent Technologies\\MS ChemStation\\" + tail + "\", \"Y\", RY$");

                    // A number written to the registry comes back as an OBJ_SCALAR, not as text.
                    Assert.Equal(5.0, h.Object<Agilent.MassSpectrometry.MSDChem.OBJ_SCALAR>("RV").Value);
                    Assert.Equal("str yes", h.Value("RS$") + " " + h.Value("RY$"));
                    h.Run("GETREGVALUE 1, \"Software\\" + tail + "\\None\", \"Y\", RN$");
                    // Reading a key that does not exist sets REGVALUEEXIST to 0.
                    Assert.Equal("0", h.Value("REGVALUEEXIST"));
                }
                finally
                {
                    // Passing false to DeleteSubKeyTree lets cleanup go on when a key was never
                    // created.
                    Registry.LocalMachine.DeleteSubKeyTree("Software\\Agilent\\MSD ChemStation\\" + tail, false);
                    Registry.LocalMachine.DeleteSubKeyTree("Software\\Agilent\\MSD ChemStation Instrument 2\\" + tail, false);
                    Registry.CurrentUser.DeleteSubKeyTree("Software\\Agilent Technologies\\MS ChemStation\\" + tail, false);
                }
            }
        }

        [Fact]
        public void SelectFileReturnsThePathAndTheNameTyped()
        {
            using (var h = new CpExHost())
            {
                h.Run("P$ = \"" + h.Folder + "\"");
                // Mode 0 opens NameFileDlg. The extension from the "*.txt" filter is added to the
                // typed name.
                h.Answer<NameFileDlg>(d => { CpExHost.Set(d, "textBoxName", "named"); CpExHost.Click(d, "buttonOK"); });
                h.Run("SELECTFILE 0, \"Pick\", \"*.txt\", P$, F$, FOUND");

                Assert.Equal(h.Folder, h.Value("P$"));
                Assert.Equal("named.txt", h.Value("F$"));
                // named.txt does not exist in the folder, so FOUND is 0.
                Assert.Equal("0 2", h.Value("FOUND") + " " + h.Value("_BUTTON"));

                // An empty path gives the dialog no initial folder.
                h.Run("P$ = \"\"");
                h.Answer<NameFileDlg>(d => { CpExHost.Set(d, "textBoxName", "second"); CpExHost.Click(d, "buttonOK"); });
                // An empty P$ still opens the dialog and gives no message.
                Assert.Equal(string.Empty, h.Run("SELECTFILE 0, \"Pick\", \"*.txt\", P$, F$, FOUND"));
                Assert.Equal("second.txt", h.Value("F$"));
            }
        }

        [Fact]
        public void SelectFileFindsTheExistingFileChosenInTheDialog()
        {
            using (var h = new CpExHost())
            {
                string f = h.Folder + "peaks.txt";
                File.WriteAllText(f, "12");
                // The form for mode 1 is found by its title, Pick. Its editable combo box takes
                // the full path and its Open button confirms it.
                h.Answer<Form>(d =>
                {
                    d.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = f;
                    d.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                }, "Pick");
                h.Run("SELECTFILE 1, \"Pick\", \"*.txt\", P$, F$, FOUND");

                // F$ gets the full path, and FOUND is 1 because the file exists.
                Assert.Equal(f + " 1", h.Value("F$") + " " + h.Value("FOUND"));
            }
        }

        [Fact]
        public void FreeSpaceOfAnEmptyNameIsTheVolumeError()
        {
            using (var h = new CpExHost())
            {
                // The message ends with the volume name, which is empty here.
                Assert.Equal("Invalid volume: ", h.Run("FREESPACE(\"\")"));
            }
        }

        [Fact]
        public void Input6CheckModeTakesTwoButtons()
        {
            using (var h = new CpExHost())
            {
                // B$ has exactly two captions here, with no empty third entry.
                h.Run("SDIM L$, 2", "L$[1] = \"Peaks\"", "L$[2] = \"Areas\"", "SDIM B$, 2", "B$[1] = \"OK\"", "B$[2] = \"Cancel\"", "DIM C, 2");
                h.Answer<CheckSixDialog>(d => { ((CheckBox)d.Controls.Find("checkBox1", true)[0]).Checked = true; CpExHost.Click(d, "button1"); });
                h.Run("INPUT6 2, 2, \"Report\", L$, B$, C");

                // Checking only the first box gives C as 1 0, and button1 gives _BUTTON 1.
                Assert.Equal("1 0 1", h.Run("C[1]") + " " + h.Run("C[2]") + " " + h.Value("_BUTTON"));
            }
        }

        [Fact]
        public void Input6TextModeStoresTheTextsTyped()
        {
            using (var h = new CpExHost())
            {
                h.Run("SDIM L$, 2", "L$[1] = \"One\"", "L$[2] = \"Two\"", "SDIM B$, 3", "B$[1] = \"OK\"", "B$[2] = \"Cancel\"", "B$[3] = \"\"",
                      "SDIM V$, 2", "V$[1] = \"a\"", "V$[2] = \"b\"");
                h.Answer<InputSixDialog>(d => { CpExHost.Set(d, "textBox1", "typed"); CpExHost.Click(d, "button1"); });
                // Mode 1 writes the typed text into V$[1] and leaves V$[2] as "b".
                h.Run("INPUT6 1, 2, \"Texts\", L$, B$, V$");

                Assert.Equal("typed b 1", h.Run("V$[1]") + " " + h.Run("V$[2]") + " " + h.Value("_BUTTON"));
            }
        }

        [Fact]
        public void MenuItemIsChangedByItsPath()
        {
            using (var h = new CpExHost())
            {
                h.Macros("NAME MKMENU", "MENUBEG", "MENUNEW \"File\"", "MENUCMD \"Open\", \"G = 1\"", "MENUEND", "RETURN");
                // MENUCHG finds the item by "top|item" path and gives it a new caption and a new
                // command line.
                h.Run("MKMENU", "MENUCHG STDMENU, \"File|Open\", \"Load\", \"G = 2\"");

                ToolStripMenuItem item = h.MenuItem("Load");
                Assert.NotNull(item);
                h.OnUi(() => { item.PerformClick(); return 0; });
                Assert.Equal("2", h.Value("G"));
                // A path that matches no item gives a message naming that path.
                Assert.Equal("Menu item not changed: File|Nope", h.Run("MENUCHG STDMENU, \"File|Nope\", \"X\""));
            }
        }

        // A bare CLOSE left the file locked, and a No to "Overwrite file" in a macro's COPY still overwrote it.
        [Fact]
        public void BareCloseReleasesFilesAndNoToOverwriteKeepsTheFile()
        {
            using (var h = new CpExHost())
            {
                string f = h.Folder + "out.txt";
                // CLOSE with no number comes before number 1 is reopened for the same file.
                h.Run("OPEN \"" + f + "\" FOR OUTPUT AS #1", "PRINT #1, \"one\"", "CLOSE");
                // Reopening gives no message, and the rewrite replaces "one" with "two".
                Assert.Equal(string.Empty, h.Run("OPEN \"" + f + "\" FOR OUTPUT AS #1", "PRINT #1, \"two\"", "CLOSE #1"));
                Assert.Equal(new[] { "two" }, File.ReadAllLines(f));

                File.WriteAllText(h.Folder + "new.txt", "new");
                // The target exists and the COPY line has no DONTASK, so the copy asks whether to
                // overwrite.
                h.Macros("NAME CP1", "COPY \"" + h.Folder + "new.txt\", \"" + f + "\"", "RETURN");
                // The mnemonic "&" is removed from each button caption before comparing, to find
                // the No button.
                h.Answer<Form>(d => d.Controls.OfType<Button>().Single(b => b.Text.Replace("&", string.Empty) == "No").PerformClick(), "Overwrite file");
                h.Run("CP1");
                Assert.Equal(new[] { "two" }, File.ReadAllLines(f));
            }
        }

        // A line ending in '>' and a PRINT USING format ending in a quote mark threw instead of giving their result.
        [Fact]
        public void LinesEndingInGreaterThanOrAQuotedFormatQuoteAreHandled()
        {
            using (var h = new CpExHost())
            {
                // A trailing ">" gives the parser's message instead of a result.
                Assert.Equal("One or more variable names expected", h.Run("Q = 2 >"));
                // A doubled quote inside the format is a literal quote mark, so the output is a".
                Assert.Equal("a\"", h.Run("PRINT USING \"a\"\"\""));
            }
        }

        [Fact]
        public void WrongPasswordLeavesTheProtectedMacroForTheRightOne()
        {
            using (var h = new CpExHost())
            {
                string mac = h.Folder + "p.mac";
                File.WriteAllText(mac, "NAME P2\r\n\"ok\"\r\nRETURN\r\n");
                h.Run("PROTECTMACRO \"" + mac + "\", \"secret\"");

                // The password is given as the second argument, so no dialog opens. A wrong one
                // gives the message and leaves the .encrypt file in place.
                Assert.Equal("Wrong password", h.Run("UNPROTECTMACRO \"" + mac + "\", \"nope\""));
                Assert.True(File.Exists(mac + ".encrypt"));
                h.Run("UNPROTECTMACRO \"" + mac + "\", \"secret\"");
                Assert.Equal("ok", h.Run("MACRO \"" + mac + "\"", "P2"));
            }
        }
    }
}
