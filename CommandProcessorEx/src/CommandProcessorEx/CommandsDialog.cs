/*
 * Builds a read-only catalogue of what a CommandProcessor offers and writes it to a text report.
 * The constructor fills two sorted list boxes from the processor's command and function tables,
 * leaving out the two special function keys "_[]" and "_=". The Print button writes COMMANDS.TXT
 * in a fixed order: unary operators, binary operators, functions, then commands. Each section
 * reads either the list boxes or the processor's operator tables, and the handler then tries to
 * open the file in Notepad. Every type in the report is named through GetObjectClassName, and
 * every entry that carries a client adds that client's module name through WriteDLLInfoToFile.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;

using Agilent.MassSpectrometry.MSDChem;
using Agilent.MassSpectrometry;

using System.Reflection;
using System.Diagnostics;

namespace CommandProcessorEx
{
    public partial class CommandsDialog : Form
    {
        /// <summary>
        /// Processor whose tables feed both the list boxes (at construction) and the report (each
        /// time Print is clicked).
        /// </summary>
        private Agilent.MassSpectrometry.CommandProcessor cp;

        public CommandsDialog(Agilent.MassSpectrometry.CommandProcessor cp)
        {
            this.cp = cp;
            // Must run before the loops below, because it creates the list boxes they fill.
            InitializeComponent();
            
            // m_CmdList is cast to a string-keyed dictionary of command entries, one key per
            // command name. The list box is sorted, so this fixes the order of the Commands
            // section.
            foreach(String s in ((Dictionary<String, CP_CMDENTRY>)cp.m_CmdList).Keys )
            {
                listBoxCommands.Items.Add(s);
            }

            foreach(String s in cp.m_funcTable.Keys )
            {
                // The select ("_[]") and assignment ("_=") keys stay out of the list because
                // PrintFunctions writes them first under their own titles. Every other name gets
                // "()" appended, which OutputFunctions strips again to recover the table key.
                if(s != "_[]" && s != "_=")
                    listBoxFunctions.Items.Add(s + "()");    
            }

            CenterToParent();
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            String fileName, exePath;
            StreamWriter sw;
            try
            {

                // _EXEPATH$ is read as a processor string. If the processor throws its own
                // exception, the prefix becomes empty and the file name is just COMMANDS.TXT,
                // relative to the current directory.
                cp.GetString("_EXEPATH$", out exePath);
            }
            catch (CommandProcessorException)
            {
                exePath = String.Empty;
            }


            fileName = String.Empty;
            // The prefix is concatenated with no separator added, so the report lands inside that
            // folder only when the value already ends with a path separator.
            if (exePath != null)
                fileName += exePath;

            fileName += "COMMANDS.TXT";

            // This StreamWriter constructor creates the file or overwrites an existing one.
            sw = new StreamWriter(fileName);

            // Each section is a resource header line followed by a blank line, then its entries.
            sw.WriteLine(Properties.Resources.IDS_CP_UNOPLIST_HEADER);
            sw.WriteLine();
            EnumUnOpsToFile(sw);


            sw.WriteLine(Properties.Resources.IDS_CP_BINOPLIST_HEADER);
            sw.WriteLine();
            EnumBinOpsToFile(sw);


            sw.WriteLine(Properties.Resources.IDS_CP_FUNCLIST_HEADER);
            sw.WriteLine();
            PrintFunctions(sw);



            sw.WriteLine(Properties.Resources.IDS_CP_CMDLIST_HEADER);
            sw.WriteLine();
            EnumCommandsToFile(sw);



            // Closing flushes the buffered text, so the file is complete before Notepad is asked
            // to open it.
            sw.Close();


            Process p = new Process();
            p.StartInfo.FileName = "NOTEPAD.EXE";
            p.StartInfo.Arguments = fileName;
            try
            {
                p.Start();
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // No Notepad here: the report file is written all the same.
            }

           
        }

        /// <summary>
        /// Walks the commands in sorted list-box order and looks each one up by name in m_CmdList,
        /// so every listed name must still be a key there.
        /// </summary>
        private void EnumCommandsToFile(StreamWriter sw)
        {
            CP_CMDENTRY pCmdEntry;
            for (int i = 0; i < listBoxCommands.Items.Count; i++)
            {
                pCmdEntry = ((Dictionary<String, CP_CMDENTRY>)cp.m_CmdList)[(String)listBoxCommands.Items[i]];
                PrintCommand(sw, pCmdEntry);
            }
        }

        /// <summary>
        /// Writes the command name, then a style-specific tail, then two line ends. OLD_STYLE and
        /// unrecognised styles get fixed resource text. NEW_STYLE and CHARTED_STYLE describe only
        /// the first overload entry. OVERLOADED_STYLE writes a header carrying steeringParamNo,
        /// then one line per overload.
        /// </summary>
        private void PrintCommand(StreamWriter sw, CP_CMDENTRY p)
        {
           
            Type[] argList;
            CP_OVERL_CMD_INSTANCE hOverLoadCmdInstance;

            CPCommandStyle st = p.commandStyle;

            sw.Write(p.name);


            if (st == CPCommandStyle.OLD_STYLE)
            {
                sw.Write(Properties.Resources.IDS_CP_OLDSTYLE_CMD);

            }
            else if (st == CPCommandStyle.NEW_STYLE)
            {
                argList = p.hOverLoadCmdData[0].argList;
                // NEW_STYLE prints at most the first four argument types, so a command declaring
                // six shows four.
                PrintArgList(sw, argList, 4);
                WriteDLLInfoToFile(sw, p.hOverLoadCmdData[0].pSrvPasskey);    

            }
            else if (st == CPCommandStyle.CHARTED_STYLE)
            {

                hOverLoadCmdInstance = p.hOverLoadCmdData[0];

                argList = hOverLoadCmdInstance.argList;

                int numArgsToPrint;
                // CountFormalArgList returns the full array length, so every argument type is
                // printed unless PrintArgList meets a null entry first.
                CountFormalArgList(argList, out numArgsToPrint);
                PrintArgList(sw, argList, numArgsToPrint);
                WriteDLLInfoToFile(sw, hOverLoadCmdInstance.pSrvPasskey);
                
            }
            else if (st == CPCommandStyle.OVERLOADED_STYLE)
            {

                sw.WriteLine(String.Format(Properties.Resources.IDS_CP_OVERLOAD_CMD, p.steeringParamNo));
                EnumOverLoadCmd(sw, p.hOverLoadCmdData);
            }
            else
            {
                sw.Write(Properties.Resources.IDS_CP_UNKNOWN_CMD);
            }

            sw.WriteLine();
            sw.WriteLine();
        }

        /// <summary>
        /// Writes up to max type names as "  &lt;A&gt;, &lt;B&gt;" on the current line. The bound
        /// is the smaller of max and the array length, and writing stops at the first null entry.
        /// For example, max 4 with {T1, T2, null, T4} writes only the first two.
        /// </summary>
        void PrintArgList(StreamWriter sw, Type[] sourceArgList, int max)
        {
            int i;
            string type;
            String output, formatString;
            for (i = 0; i < Math.Min(max, sourceArgList.Length); i++)
            {
                if (sourceArgList[i] == null)
                    return;

                if (i == 0)
                    sw.Write("  ");
                else
                    sw.Write(", ");

                GetObjectClassName(sourceArgList[i], out type);


                formatString = "<{0}>";
                output = String.Format(formatString, type);

                sw.Write(output);
            }
        }

        /// <summary>
        /// Writes one line per overload in list order: its argument types, then its module name if
        /// it has one.
        /// </summary>
        private void EnumOverLoadCmd( StreamWriter sw, List<CP_OVERL_CMD_INSTANCE>pOverLoadCmdData)
        {
            {
                CP_OVERL_CMD_INSTANCE cmdInstance;
                int numArgsToPrint;
                for (int i = 0; i < pOverLoadCmdData.Count; i++)
                {
                    cmdInstance = pOverLoadCmdData[i];

                    CountFormalArgList(cmdInstance.argList, out numArgsToPrint);

                    PrintArgList(sw, cmdInstance.argList, numArgsToPrint);

                    WriteDLLInfoToFile(sw, cmdInstance.pSrvPasskey);
                    sw.WriteLine();
                }
            }
        }

        /// <summary>
        /// Appends "        {module}" only when the client reports a non-empty module file name;
        /// otherwise the current line is left untouched.
        /// </summary>
        private void WriteDLLInfoToFile(StreamWriter sw, CCpClient cpClient)
        {
            string moduleName;

            moduleName = cpClient.GetModuleFileName();

            if (String.Empty != moduleName)
            {
                sw.Write("        {");
                sw.Write(cpClient.GetModuleFileName());
                sw.Write("}");
            }
        }

        /// <summary>
        /// Counts every slot, including null ones; it is PrintArgList that stops at a null.
        /// </summary>
        private void CountFormalArgList( Type[] type, out  int count)
        {

            count = type.Length;
        }


        #region Functions

        /// <summary>
        /// Writes the assignment and select entries first, then every function in sorted list-box
        /// order. The two special keys are never in the list box, so none is written twice.
        /// </summary>
        private void PrintFunctions(StreamWriter sw)
        {
            
            OutputFunctions(sw, "_=");
            OutputFunctions(sw, "_[]");

            for (int i = 0; i < this.listBoxFunctions.Items.Count; i++)
            {
                OutputFunctions(sw, (String)listBoxFunctions.Items[i]);
            }
            
        }

        /// <summary>
        /// Dispatches by key. The two special keys get a title line and their own formatter. Any
        /// other name is written as listed, "()" included, then cut at its first '(' to recover the
        /// table key, so "F()" looks up "F".
        /// </summary>
        private void OutputFunctions( StreamWriter sw, String symName )
        {
            if( symName == "_=" )
            {
                sw.WriteLine(Properties.Resources.IDS_CP_ASGFUN_DISP_TITLE);
                EnumAssignFunctionsToFile(sw, cp.m_funcTable[symName]);
                return;
            }


            if( symName == "_[]" )
            {
                sw.WriteLine(Properties.Resources.IDS_CP_SELFUN_DISP_TITLE);
                EnumSelectFunctionsToFile(sw, cp.m_funcTable[symName]);
                return;
            }

            sw.WriteLine(String.Format("{0}", symName));
            symName = symName.Substring(0, symName.IndexOf('('));
            EnumFunctionsToFile(sw, cp.m_funcTable[symName]);

        }

        /// <summary>
        /// Writes each overload as its comma-separated argument types, then the module name and a
        /// blank line. An overload with no arguments writes only the module part.
        /// </summary>
        private void EnumFunctionsToFile( StreamWriter sw, OBJ_FUNCTION pFunction )
        {

            String argPrefixString = "  ";
            String comma = ", ";
            String argOutputString = "<{0}>";


            ushort currentFunction;
            FUNCTION_INSTANCE nextOverLoadedFunction;
            Type[] argList;
            String typeName; 

            for (currentFunction = 0; currentFunction < pFunction.GetNumOverloads(); currentFunction++)
            {

                nextOverLoadedFunction = pFunction[currentFunction];

                argList = nextOverLoadedFunction.argList;

                for (int i = 0; i < argList.Length; i++)
                {
                    if (i == 0)
                        sw.Write(argPrefixString);
                    else
                        sw.Write(comma);

                    GetObjectClassName(argList[i], out typeName);

                    sw.Write(String.Format(argOutputString, typeName));
                }

                WriteDLLInfoToFile(sw, nextOverLoadedFunction.pSrvPasskey);
                sw.WriteLine();
                sw.WriteLine();
            }
        }

        /// <summary>
        /// For select overloads, argument 0 is written before the brackets and the rest inside
        /// them. {A, B, C} becomes "  &lt;A&gt; [ &lt;B&gt;, &lt;C&gt; ] " plus the module name.
        /// Every overload needs at least one argument type.
        /// </summary>
        private void EnumSelectFunctionsToFile(StreamWriter sw, OBJ_FUNCTION pFunction)
        {
            String typeName;
            FUNCTION_INSTANCE nextOverLoadedFunction;
            Type[] argList;

            for (ushort currentFunction = 0; currentFunction < pFunction.GetNumOverloads(); currentFunction++)
            {

                nextOverLoadedFunction = pFunction[currentFunction];
                argList = nextOverLoadedFunction.argList;

                GetObjectClassName(argList[0], out typeName);
                sw.Write(String.Format("  <{0}> [ ", typeName));


                for (int i = 1; i < argList.Length; i++)
                {
                    if (i != 1)
                        sw.Write(", ");

                    GetObjectClassName(argList[i], out typeName);
                    sw.Write(String.Format("<{0}>", typeName));
                }

                sw.Write(" ] ");
                WriteDLLInfoToFile(sw, nextOverLoadedFunction.pSrvPasskey);
                sw.WriteLine();

            }

            sw.WriteLine();
        }

        /// <summary>
        /// For assignment overloads, argList[1] goes before the brackets, entries from index 2 on
        /// go inside them, and argList[0] follows "=". {R, O, I} becomes "  &lt;O&gt; [ &lt;I&gt; ]
        /// = &lt;R&gt;". Every overload needs at least two entries.
        /// </summary>
        private void EnumAssignFunctionsToFile(StreamWriter sw, OBJ_FUNCTION pFunction)
        {

            String typeName;

            FUNCTION_INSTANCE nextOverLoadedFunction;
            Type[] argList;

            for (ushort currentFunction = 0; currentFunction < pFunction.GetNumOverloads(); currentFunction++)
            {
                nextOverLoadedFunction = pFunction[currentFunction];

                argList = nextOverLoadedFunction.argList;
                Type idReturn = argList[0];
                Type idObject = argList[1];

                GetObjectClassName(idObject, out typeName);

                sw.Write(String.Format("  <{0}> [ ", typeName ));

                for (int i = 2; i < argList.Length; i++)
                {
                    if (i != 2)
                        sw.Write(", ");

                    GetObjectClassName(argList[i], out typeName);

                    sw.Write(String.Format("<{0}>", typeName)); 
                }

                GetObjectClassName(idReturn, out typeName);
                sw.Write(String.Format(" ] = <{0}>", typeName));

                WriteDLLInfoToFile(sw, nextOverLoadedFunction.pSrvPasskey);
                sw.WriteLine();
            }
            sw.WriteLine();
        }
        #endregion

        #region Binary Operators

        /// <summary>
        /// The label at position i is printed for m_binOpTable[i], so the order of binOps decides
        /// which label each table slot gets. Each operator first gets a scalar-with-scalar line
        /// with no module name, then one line per registered operand pair.
        /// </summary>
        private void EnumBinOpsToFile(StreamWriter sw)
        {
            string[] binOps = { "+", "-", "*", "/", "<", ">", "<=", ">=", "<>", "=", "AND", "OR", ":" };

            ushort currentOp;
            int count;
            String format;

            OBJ_BINOPLISTENTRY binOpListEntry;
            String leftType, rightType;
            int i;

            format = "  <{0}> {1} <{2}>";

            for( currentOp = 0; currentOp < binOps.Length; currentOp++ )
            {
                sw.WriteLine( binOps[currentOp] );
                GetObjectClassName(typeof(OBJ_SCALAR), out leftType);

   
                sw.WriteLine(String.Format(format, leftType, binOps[currentOp], leftType));

                // A slot with a null or empty list shows only the scalar line.
                if (cp.m_binOpTable[currentOp].pOpList != null )
                {
                    count = cp.m_binOpTable[currentOp].pOpList.Count;

                    if (count != 0)
                    {
                        for (i = 0; i < count; i++)
                        {
                            binOpListEntry = cp.m_binOpTable[currentOp].pOpList[i];

                            GetObjectClassName(binOpListEntry.lOperandType, out leftType);
                            GetObjectClassName(binOpListEntry.rOperandType, out rightType);

                            sw.Write(String.Format(format, leftType,  binOps[currentOp], rightType));

                            WriteDLLInfoToFile(sw, binOpListEntry.pSrvPasskey);
                            sw.WriteLine();
                        }
                    }

                }

              sw.WriteLine();
                
            }


        }



        #endregion
        #region Class names

        /// <summary>
        /// Looks up a public method named OBJOP_GETCLASS by reflection and invokes it with no
        /// instance and no arguments, which suits static ones such as OBJ_RANGE's. A type without
        /// such a method yields an empty name, printed as "&lt;&gt;".
        /// </summary>
        private void GetObjectClassName(Type id, out String rClassName)
        {
            //Invoke static method OBJOP_GETCLASS

            rClassName = String.Empty;

            MethodInfo getClassMethod ;
            
            if ((getClassMethod = id.GetMethod("OBJOP_GETCLASS")) != null)
            {
                rClassName = (String)getClassMethod.Invoke(null, null);
            }
        }
        #endregion

        /// <summary>
        /// Uses the same layout as the binary section for "-" and "NOT": a scalar line, then one
        /// line per entry in that slot's type-keyed list. numOps is fixed at 2 to match unOps, and
        /// m_unOpTable slot i is labelled unOps[i].
        /// </summary>
        private void EnumUnOpsToFile(StreamWriter sw)
        {
            String[] unOps = { "-", "NOT"};

            {
                ushort nextUnOp;
                int numOps = 2;

                String typeName;
                String outString;

                outString = "  {0} <{1}>";

                for (nextUnOp = 0; nextUnOp < numOps; nextUnOp++)
                {
                    sw.WriteLine(unOps[nextUnOp]);

                    GetObjectClassName(typeof(OBJ_SCALAR), out typeName);

                    sw.WriteLine(String.Format(outString, unOps[nextUnOp], typeName));

                    OBJ_UNOPLISTENTRY pUnOpEntry;

                    if (cp.m_unOpTable[nextUnOp].pOpList != null)
                    {
                        foreach (Type t in cp.m_unOpTable[nextUnOp].pOpList.Keys)
                        {
                            pUnOpEntry = cp.m_unOpTable[nextUnOp].pOpList[t];

                            GetObjectClassName(pUnOpEntry.operandType, out typeName);

                            sw.Write(String.Format(outString, unOps[nextUnOp], typeName));

                            WriteDLLInfoToFile(sw, pUnOpEntry.pSrvPasskey);

                            sw.WriteLine();
                        }
                    }

                    sw.WriteLine();
                }
            }




        }






    }
}
