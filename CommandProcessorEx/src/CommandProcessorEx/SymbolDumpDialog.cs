/*
 * Lists the command processor's variables and macros in two sorted list boxes, marking names from
 * the current local symbol table with a leading '*'. Selecting a variable strips the marker,
 * fetches its value and shows it as name = value. The print button writes locals, globals and
 * macro names to a text file in the directory held by _EXEPATH$ and opens it in Notepad. Names are
 * captured once in the constructor, while values are read when selected or printed.
 */
using System;

using Agilent.MassSpectrometry;
using Agilent.MassSpectrometry.MSDChem;

namespace CommandProcessorEx
{
	public class SymbolDumpDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Command processor whose local, global and macro tables feed both lists and the printout.
        /// </summary>
        private Agilent.MassSpectrometry.CommandProcessor cp;
        private System.ComponentModel.IContainer components;

		private System.Windows.Forms.ListBox listBoxVariables;
		private System.Windows.Forms.ListBox listBoxMacros;
		private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button buttonPrint;
		private System.Windows.Forms.TextBox textBoxVariableValue;

        public SymbolDumpDialog(Agilent.MassSpectrometry.CommandProcessor cp)
        {
            this.cp = cp;

            InitializeComponent();

            // The local table may be null, in which case only globals are listed; a name in both
            // tables appears twice, once with the '*' marker.
            CSymbolTable stLocal = cp.m_MacStack.GetLocalSymTab();
            if (stLocal != null)
            {
                foreach (string varName in stLocal.Keys)
                {
                    listBoxVariables.Items.Add("*" + varName);
                }
            }

            foreach (string varName in cp.m_SymTable.Keys)
            {
                listBoxVariables.Items.Add(varName);
            }

            string strMacName;
            foreach (string strMacKeyName in cp.m_MacroList.Keys)
            {
                strMacName = strMacKeyName;
                listBoxMacros.Items.Add(strMacName);
            }

            CenterToParent();
        }

		private void listBoxVariables_SelectedIndexChanged(object sender, System.EventArgs e)

            {
                int index = listBoxVariables.SelectedIndex;
                string varName = (string)listBoxVariables.Items[index];
                // The '*' marker is for display only and is removed before lookup, e.g. "*COUNT"
                // is looked up as COUNT.
                if (varName.StartsWith("*"))
                {
                    varName = varName.Substring(1);
                }

                OBJ_BASECLASS varValue = null;
                cp.GetObject(varName, out varValue);
                    
                string value = varValue.ToString();

                this.textBoxVariableValue.Text = String.Format(
                    @"{0} = {1}", varName, value);
            }

        private void buttonPrint_Click(object sender, System.EventArgs e)
            {
                string filename = String.Empty;
                // Stays null if GetString leaves it unset; an exception sets it to an empty
                // string, so the dump is then written relative to the current directory.
                string path = null;

                try
                {
                    cp.GetString("_EXEPATH$", out path);
                }
                catch (CommandProcessorException)
                {
                    path = String.Empty;
                }

                if (path != null)
                {
                    filename += path;
                }

                // The file name is appended with no separator, so the _EXEPATH$ value must end
                // with one for the file to land in that directory.
                filename += @"CP Variable Dump.TXT";
                
                System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(filename);

                CSymbolTable locSymTab = cp.m_MacStack.GetLocalSymTab();
                // With no local table the header shows 0 and the local section below is skipped.
                int symLocCount = (locSymTab == null) ? 0 : locSymTab.Count;
                streamWriter.WriteLine(String.Format(Properties.Resources.IDS_CP_LVARLIST_HEADER, symLocCount));

                streamWriter.WriteLine();

                int i;
                if (locSymTab != null)
                {
                    for (i = 0; i < this.listBoxVariables.Items.Count; i++)
                    {
                        string sym = (string)this.listBoxVariables.Items[i];
                        if (!sym.StartsWith("*"))
                        {
                            // The local loop stops at the first entry without the marker, so it
                            // needs the sorted list to place all marked names ahead of the global
                            // ones.
                            break;
                        }

                        sym = sym.Substring(1);

                        // The {0,-16} format right-pads the name to 16 characters, e.g. "X" plus
                        // 15 spaces, then one space and the table entry's string form.
                        streamWriter.WriteLine(String.Format(@"{0,-16} {1}", sym, locSymTab[sym]));
                    }

                    streamWriter.WriteLine();
                }

                // Print the Global symbol table summary

                streamWriter.WriteLine(String.Format(Properties.Resources.IDS_CP_GVARLIST_HEADER, cp.m_SymTable.Count));

                streamWriter.WriteLine();

                for (i = 0; i < this.listBoxVariables.Items.Count; i++)
                {
                    string sym = (string)this.listBoxVariables.Items[i];
                    if (sym.StartsWith("*"))
                    {
                        // Marked entries belong to the local section written above, so they are
                        // skipped here.
                        continue;
                    }

                    streamWriter.WriteLine(String.Format(@"{0,-16} {1}", sym, cp.m_SymTable[sym]));
                }

                streamWriter.WriteLine();

                // Print the macro directory

                streamWriter.WriteLine(Properties.Resources.IDS_CP_MACLIST_HEADER);

                for (i = 0; i < this.listBoxMacros.Items.Count; i++)
                {
                    streamWriter.WriteLine(this.listBoxMacros.Items[i]);
                }

                // The writer is closed before Notepad opens the file, so the buffered lines are
                // flushed to disk first.
                streamWriter.Close();

                // Launch an independent notepad to view the result.
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo.FileName = "NOTEPAD.EXE";
                // The quotes are needed because the file name contains spaces; without them
                // Notepad would get it as several arguments.
                process.StartInfo.Arguments = "\"" + filename + "\"";
                try
                {
                    process.Start();
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    // No Notepad here: the dump file is written all the same.
                }
            }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SymbolDumpDialog));
			this.listBoxVariables = new System.Windows.Forms.ListBox();
			this.listBoxMacros = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.buttonPrint = new System.Windows.Forms.Button();
			this.textBoxVariableValue = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// listBoxVariables
			// 
			this.listBoxVariables.FormattingEnabled = true;
			resources.ApplyResources(this.listBoxVariables, "listBoxVariables");
			this.listBoxVariables.Name = "listBoxVariables";
			this.listBoxVariables.Sorted = true;
			this.listBoxVariables.SelectedIndexChanged += new System.EventHandler(this.listBoxVariables_SelectedIndexChanged);
			// 
			// listBoxMacros
			// 
			this.listBoxMacros.FormattingEnabled = true;
			resources.ApplyResources(this.listBoxMacros, "listBoxMacros");
			this.listBoxMacros.Name = "listBoxMacros";
			this.listBoxMacros.Sorted = true;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// buttonPrint
			// 
			resources.ApplyResources(this.buttonPrint, "buttonPrint");
			this.buttonPrint.Name = "buttonPrint";
			this.buttonPrint.UseVisualStyleBackColor = true;
			this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
			// 
			// textBoxVariableValue
			// 
			resources.ApplyResources(this.textBoxVariableValue, "textBoxVariableValue");
			this.textBoxVariableValue.Name = "textBoxVariableValue";
			this.textBoxVariableValue.ReadOnly = true;
			// 
			// SymbolDumpDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.textBoxVariableValue);
			this.Controls.Add(this.buttonPrint);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.listBoxMacros);
			this.Controls.Add(this.listBoxVariables);
			this.Name = "SymbolDumpDialog";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
        #endregion
    }
}
