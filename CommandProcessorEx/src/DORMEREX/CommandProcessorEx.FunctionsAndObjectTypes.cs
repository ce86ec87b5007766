/*
 * Implements built-in script functions and type-class operations for a command processor. Every
 * static method takes the calling client and a positional argument array, and returns its answer
 * through ppResult. That answer is usually a new OBJ_SCALAR or OBJ_STRING built by OBJOP_CREATE.
 * Script indexes are 1-based and are converted to 0-based before use; indexes out of range raise
 * CommandProcessorException with ERR_CP_ARRAY_BOUNDS. The check function turns a possibly
 * shortened option word into a CheckOptions value through GetOptionIndex. It then hands the name
 * to a helper that looks it up in the processor's object, function, command or macro tables and
 * answers 1 or 0. The remaining functions read process or system state: clock time, tick count,
 * working directory, main window caption and disk free space.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections.Generic;

using Agilent.MassSpectrometry;
using Agilent.MassSpectrometry.MSDChem;

using OBJ_RANGE = global::CommandProcessorEx.OBJ_RANGE;
using OBJ_SCALARARRAY = global::CommandProcessorEx.OBJ_SCALARARRAY;
using OBJ_SCALARMATRIX = global::CommandProcessorEx.OBJ_SCALARMATRIX;
using OBJ_STRINGARRAY = global::CommandProcessorEx.OBJ_STRINGARRAY;
using OBJ_MENU = global::CommandProcessorEx.OBJ_MENU;

namespace DORMEREX
{
    public partial class CommandProcessorEx : IDisposable
    {
        #region Function methods

        /// <summary>
        /// Math.Round with no mode rounds halves to even, so 2.5 gives 2 and 3.5 gives 4; the value
        /// is read from position 1 of args.
        /// </summary>
        public static void corecp_function_round(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
        {
            double value = OBJ_SCALAR.CP_SCALARPARAM(args, 1);
            double resultVal = Math.Round(value);
            OBJ_SCALAR osResult = null;
            OBJ_SCALAR.OBJOP_CREATE(resultVal, out osResult);
            ppResult = osResult;
        }

        /// <summary>
        /// Squares by multiplying the value by itself; a large enough input overflows to positive
        /// infinity instead of throwing.
        /// </summary>
        public static void corecp_function_sqr(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
        {
            double value = OBJ_SCALAR.CP_SCALARPARAM(args, 1);
            double resultVal = value * value;
            OBJ_SCALAR osResult = null;
            OBJ_SCALAR.OBJOP_CREATE(resultVal, out osResult);
            ppResult = osResult;
        }

        public static void corecp_function_sqrt(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
        {
            double value = OBJ_SCALAR.CP_SCALARPARAM(args, 1);
            // Negative input is rejected here because Math.Sqrt would otherwise hand NaN back to
            // the script.
            if (value < 0)
            {
                throw new CommandProcessorException("ERR_CP_INVALID_FUNC_ARG", "Invalid argument for the SQRT function");
            }
            OBJ_SCALAR osResult = null;
            OBJ_SCALAR.OBJOP_CREATE(Math.Sqrt(value), out osResult);
            ppResult = osResult;
        }

        public static void corecp_function_strcmp(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
        {
            // String.Compare only guarantees the sign of its result (negative, zero or positive),
            // so callers must test the sign, not -1 or 1; case is ignored under the current
            // culture, so "abc" against "ABC" gives 0.
            double resultVal = String.Compare(
                OBJ_STRING.CP_STRINGPARAM(args, 1), 
                OBJ_STRING.CP_STRINGPARAM(args, 2), 
                StringComparison.CurrentCultureIgnoreCase);

            OBJ_SCALAR osResult = null;
            OBJ_SCALAR.OBJOP_CREATE(resultVal, out osResult);
            ppResult = osResult;
        }

        public static void corecp_function_trunc(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
        {
            double inputVal = OBJ_SCALAR.CP_SCALARPARAM(args, 1);
            // Truncate drops the fraction toward zero, so -2.7 gives -2, where round would give
            // -3.
            double resultVal = Math.Truncate(inputVal);
            OBJ_SCALAR osResult = null;
            OBJ_SCALAR.OBJOP_CREATE(resultVal, out osResult);
            ppResult = osResult;
        }

		public static void corecp_function_upperDolr(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
        {
            String resultVal = OBJ_STRING.CP_STRINGPARAM(args, 1);
            // ToUpper follows the current culture, so a few letters can map differently from
            // machine to machine.
            resultVal = resultVal.ToUpper();
            OBJ_STRING osResult = null;
            OBJ_STRING.OBJOP_CREATE(resultVal, out osResult);
            ppResult = osResult;
        }
        
        public static void corecp_function_val(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
        {
            double resultVal;
            String strVal = OBJ_STRING.CP_STRINGPARAM(args, 1);
            try
            {
                resultVal = (strVal == "") ? 0 : Convert.ToDouble(strVal);
            }
            catch (FormatException)
            {
                // no valid char => result is zero.
                resultVal = 0;
            }
            OBJ_SCALAR osResult = null;
            OBJ_SCALAR.OBJOP_CREATE(resultVal, out osResult);
            ppResult = osResult;
        }

        public static void corecp_function_valDolr(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
        {
            double inputVal = OBJ_SCALAR.CP_SCALARPARAM(args, 1);
            // The default ToString formats with the current culture, so 0.5 may come back as "0.5"
            // or "0,5".
            String resultVal = inputVal.ToString();
            OBJ_STRING osResult = null;
            OBJ_STRING.OBJOP_CREATE(resultVal, out osResult);
            ppResult = osResult;
        }

        public static void corecp_function_versionDolr(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
        {
            String version;
            // The version text comes entirely from BuildVersionString; args are not read.
            BuildVersionString(out version);
			
            OBJ_STRING osResult = null;
			OBJ_STRING.OBJOP_CREATE(version, out osResult);
            ppResult = osResult;
        }

        #endregion

		#region Type class methods

        /// <summary>
        /// Answers the constant 1 without reading args.
        /// </summary>
        public static void ScalarNum(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
        {
            OBJ_SCALAR num = null;
            Agilent.MassSpectrometry.MSDChem.OBJ_SCALAR.OBJOP_CREATE(1, out num);
            ppResult = num;
        }
        
		/// <summary>
		/// Like ScalarNum, answers 1 without reading args, so the result does not depend on the
		/// string's length.
		/// </summary>
		public static void StringNum(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
		{
			OBJ_SCALAR num = null;
			OBJ_SCALAR.OBJOP_CREATE(1, out num);
            ppResult = num;
		}
        

        /// <summary>
        /// Reads the caption of the client's main window through the CommandProcessor that the
        /// client holds; a string object is returned even when there is no window.
        /// </summary>
        public static void corecp_function_cptitleDolr(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
        {
            CommandProcessor pCP = pCpClient.m_pCP;
            String title;

			// No main window, return an empty string
			Form mainWindow = pCP.ClientMainWindow;
			title = String.Empty;
			if (mainWindow != null)
			{
				// we have a main window, return the text from that object
				title = mainWindow.Text;
			}

			OBJ_STRING osResult = null;
            OBJ_STRING.OBJOP_CREATE(title, out osResult);
            ppResult = osResult;
        }

        public static void StringScalarSelect(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
        {
            CommandProcessor pCP = pCpClient.m_pCP;
            String resultString;
            //retrieve the original string
            String originalString = OBJ_STRING.CP_STRINGPARAM(args, 1);
            int slen = originalString.Length;

            // Get the 1-indexed value - subtract 1 to get the 0-indexed value
            int index = (int)Math.Round(OBJ_SCALAR.CP_SCALARPARAM(args, 2)) - 1;
            // The scalar is rounded before the 1-based shift, so for "ABC" an index of 2.4 rounds
            // to 2, becomes 0-based 1 and yields "B". Indexes 0 or 4 fail, and the error message
            // reports the rounded 1-based value.
            if (index < 0 || index >= slen)
            {
                throw new CommandProcessorException("ERR_CP_ARRAY_BOUNDS", String.Format("Index {0} is out of bounds", index + 1));
            }

            // use substring to extract the character at the requested index.
            resultString = originalString.Substring(index, 1);
            OBJ_STRING osResult = null;
            OBJ_STRING.OBJOP_CREATE(resultString, out osResult);
            ppResult = osResult;
        }

        public static void corecp_function_getcwdDolr(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
        {
            OBJ_STRING osResult = null;
            // Reads the process-wide current directory, which any code in the process can change
            // between calls.
            string resultVal = System.Environment.CurrentDirectory;
            OBJ_STRING.OBJOP_CREATE(resultVal, out osResult);
            ppResult = osResult;
        }

        public static void StringRangeSelect(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
        {
            String resultString;
            //retrieve the original string
            String originalString = OBJ_STRING.CP_STRINGPARAM(args, 1);
            // The second argument is cast directly to OBJ_RANGE; an object of another type throws
            // InvalidCastException instead of a command processor error.
            OBJ_RANGE range = (OBJ_RANGE)OBJ_BASECLASS.CP_PARAM(args, 2);

            // calculate the 0 index for each range bound
            Int32 left = (Int32)((Math.Round((Double)range.LeftBound)) - 1);
            // Only negative bounds are errors here; bounds past the end of the string are
            // tolerated below.
            if (left < 0)
            {
                throw new CommandProcessorException("ERR_CP_ARRAY_BOUNDS",String.Format("Index {0} is out of bounds", left + 1));
            }
            Int32 right = (Int32)((Math.Round((Double)range.RightBound)) - 1);
            if (right < 0)
            {
                throw new CommandProcessorException("ERR_CP_ARRAY_BOUNDS", String.Format("Index {0} is out of bounds", right + 1));
            }

            //Get the range substring    
            if (left >= originalString.Length)        
            {
                // A range that starts beyond the end gives an empty string rather than an error;
                // for example, range 7..9 on "ABC".
                resultString = String.Empty;  
            }
            else
            {
                // A right bound past the end is clamped to the last character. For "ABCDEF" and
                // range 2..10, left is 1 and right 9 becomes 5, so Substring(1, 5) yields "BCDEF".
                if (right >= originalString.Length)             
                {
                    right = originalString.Length-1;     
                }
                resultString = originalString.Substring(left, right - left + 1);  
            }

            OBJ_STRING osResult = null;
            OBJ_STRING.OBJOP_CREATE(resultString, out osResult);
            ppResult = osResult;
        }

        public static void ScalarArrayNum(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
        {
            // retrieve the array
            OBJ_SCALARARRAY inArray = (OBJ_SCALARARRAY)OBJ_BASECLASS.CP_PARAM(args, 1);
            // create the response scalar
            OBJ_SCALAR resultVal = null;
            // nElements is passed directly as the scalar value, so the answer is the element count
            // of the array argument.
            OBJ_SCALAR.OBJOP_CREATE(inArray.nElements, out resultVal);
            ppResult = resultVal;
        }

        /// <summary>
        /// Reads args by raw position: args[0] is the value to store, args[1] the array and args[2]
        /// the 1-based index.
        /// </summary>
        public static void ScalarArrayEltAssign(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
        {
            int index;

            // get the 1-based index before converting it to 0-based
            double val = ((OBJ_SCALAR)args[2]).Value;
            // The int cast truncates instead of rounding, so an index of 2.9 addresses 0-based
            // element 1; StringScalarSelect rounds the same input.
            index = (int)val - 1;

            // Get the array and validate the index
            OBJ_SCALARARRAY inArray = (OBJ_SCALARARRAY)args[1];
            if (index < 0 || index >= inArray.nElements)
            {
                throw new CommandProcessorException("ERR_CP_ARRAY_BOUNDS", String.Format("Index {0} is out of bounds", index + 1));
            }

            // assign the scalar parameter to the array
            inArray[index] = ((OBJ_SCALAR)args[0]).Value;
            // The stored scalar object itself is returned, so the assignment evaluates to the
            // assigned value.
            ppResult = args[0];
        }

        public static void ScalarArrayScalarSelect(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
        {
            int index;
            double scalarVal;
            double val;

            // get the array param
            OBJ_SCALARARRAY inArray = (OBJ_SCALARARRAY)OBJ_BASECLASS.CP_PARAM(args, 1);

            // get the scalar param - the element number within the array
            val = OBJ_SCALAR.CP_SCALARPARAM(args, 2);
            // 1-based - convert to 0-based
            index = (int)val - 1;
            // Uses the same truncating conversion as assignment, so 3.7 reads 0-based element 2;
            // values below 1 or above nElements fail.
            if (index < 0 || index >= inArray.nElements)
            {
                throw new CommandProcessorException("ERR_CP_ARRAY_BOUNDS", String.Format("Index {0} is out of bounds", index + 1));
            }

            // get the scalar value from the array
            scalarVal = inArray[index];
            // create the response scalar
            OBJ_SCALAR resultVal = null;
            OBJ_SCALAR.OBJOP_CREATE(scalarVal, out resultVal);
            ppResult = resultVal;
        }

		#endregion
		
		#region Matrix type methods

		/// <summary>
		/// Reads the matrix from args[0] and returns its column count as a scalar.
		/// </summary>
		public static void ScalarMatrixCols(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
		{
			OBJ_SCALARMATRIX inMat = (OBJ_SCALARMATRIX)args[0];

			double val = inMat.NumColumns;

			// create the response scalar
			OBJ_SCALAR num = null;
			Agilent.MassSpectrometry.MSDChem.OBJ_SCALAR.OBJOP_CREATE(val, out num);
			ppResult = num;
		}

		/// <summary>
		/// Same as ScalarMatrixCols but answers NumRows, again reading the matrix from args[0].
		/// </summary>
		public static void ScalarMatrixRows(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
		{
			OBJ_SCALARMATRIX inMat = (OBJ_SCALARMATRIX)args[0];

			double val = inMat.NumRows;

			// create the response scalar
			OBJ_SCALAR num = null;
			Agilent.MassSpectrometry.MSDChem.OBJ_SCALAR.OBJOP_CREATE(val, out num);
			ppResult = num;
		}

		public static void ScalarMatrixEltAssign(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
		{
			// Argument layout here is value at position 1, matrix at 2, row at 3 and column at 4;
			// both indexes are truncated, then made 0-based.
			int rowIndex = (int)OBJ_SCALAR.CP_SCALARPARAM(args, 3) - 1;
			int colIndex = (int)OBJ_SCALAR.CP_SCALARPARAM(args, 4) - 1;

			// Get the array and validate the index
			OBJ_SCALARMATRIX matrix = (OBJ_SCALARMATRIX)OBJ_BASECLASS.CP_PARAM(args, 2);
			
			// The row is checked before the column, and each message carries only the 1-based
			// number, not which axis failed.
			if (rowIndex < 0 || rowIndex >= matrix.NumRows)
			{
				throw new CommandProcessorException("ERR_CP_ARRAY_BOUNDS", String.Format("Matrix index {0} is out of bounds", rowIndex + 1));
			}
			if (colIndex < 0 || colIndex >= matrix.NumColumns)
			{
				throw new CommandProcessorException("ERR_CP_ARRAY_BOUNDS", String.Format("Matrix index {0} is out of bounds", colIndex + 1));
			}

			// assign the scalar parameter to the array
			matrix[rowIndex, colIndex] = OBJ_SCALAR.CP_SCALARPARAM(args, 1);
			// Returns args[0] rather than a new scalar, so the result is whatever object the
			// caller placed first.
			ppResult = args[0];
		}

		public static void ScalarMatrixScalarSelect(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
		{
			// Matrix at position 1, row at 2, column at 3, all 1-based; for a 2x3 matrix, (2, 3)
			// reads the last element at [1, 2].
			int rowIndex = (int)OBJ_SCALAR.CP_SCALARPARAM(args, 2) - 1;
			int colIndex = (int)OBJ_SCALAR.CP_SCALARPARAM(args, 3) - 1;

			// get the array param
			OBJ_SCALARMATRIX matrix = (OBJ_SCALARMATRIX)OBJ_BASECLASS.CP_PARAM(args, 1);

			if (rowIndex < 0 || rowIndex >= matrix.NumRows)
			{
				throw new CommandProcessorException("ERR_CP_ARRAY_BOUNDS", String.Format("Matrix index {0} is out of bounds", rowIndex + 1));
			}
			if (colIndex < 0 || colIndex >= matrix.NumColumns)
			{
				throw new CommandProcessorException("ERR_CP_ARRAY_BOUNDS", String.Format("Matrix index {0} is out of bounds", colIndex + 1));
			}

			// get the scalar value from the array
			double scalarVal = matrix[rowIndex, colIndex];

			// create the response scalar
			OBJ_SCALAR resultVal = null;
			OBJ_SCALAR.OBJOP_CREATE(scalarVal, out resultVal);
			ppResult = resultVal;
		}

		#endregion
		/// <summary>
		/// Answers 1 or 0. The first string says what kind of thing to look for and the second
		/// gives its name. Option words may be abbreviated; a word matching no option reaches the
		/// default case and is treated as a class name.
		/// </summary>
		public static void corecp_function_check(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
        {
            CommandProcessor pCP = pCpClient.m_pCP;

            String checktype = OBJ_STRING.CP_STRINGPARAM(args, 1);
            String checkname = OBJ_STRING.CP_STRINGPARAM(args, 2);

            // Identify which argument was specified
            CheckOptions mode = GetOptionIndex(checktype);
            // Call the function to carry out the argument-specific check
            switch (mode)
            {
                case CheckOptions.STDFNCHK_FIRST:
                    // The VARIABLE option maps to STDFNCHK_FIRST and only asks whether any object
                    // with that name exists, whatever its type.
                    CheckVariable(pCP, checkname, out ppResult);
                    break;
                case CheckOptions.STDFNCHK_MAC:
                    CheckMacro(pCP, checkname, out ppResult);
                    break;
                case CheckOptions.STDFNCHK_CMD:
                    CheckCommand(pCP, checkname, out ppResult);
                    break;
                case CheckOptions.STDFNCHK_FUN:
                    CheckFunction(pCP, checkname, out ppResult);
                    break;
                case CheckOptions.STDFNCHK_SCALAR:
                    // The type options go through CheckVarType, which needs exact runtime type
                    // equality, so an object of a derived type answers 0.
                    CheckVarType(pCP, checkname, typeof(OBJ_SCALAR), out ppResult);
                    break;
                case CheckOptions.STDFNCHK_STRING:
                    CheckVarType(pCP, checkname, typeof(OBJ_STRING), out ppResult);
                    break;
                case CheckOptions.STDFNCHK_RANGE:
                    CheckVarType(pCP, checkname, typeof(OBJ_RANGE), out ppResult);
                    break;
                case CheckOptions.STDFNCHK_ARRAY:
                    CheckVarType(pCP, checkname, typeof(OBJ_SCALARARRAY), out ppResult);
                    break;
                case CheckOptions.STDFNCHK_MATRIX:
                    CheckVarType(pCP, checkname, typeof(OBJ_SCALARMATRIX), out ppResult);
                    break;
                case CheckOptions.STDFNCHK_MENU:
                    CheckVarType(pCP, checkname, typeof(OBJ_MENU), out ppResult);
                    break;
                default:
                    // Default is to check that there is an object of the specified checktype class.
                    CheckCPClass(pCP, checktype, checkname, out ppResult);
                    break;
            }

        }

        /// <summary>
        /// Compares the object's runtime type name with the supplied class name, ignoring case.
        /// ToString on a Type gives the namespace-qualified name, so a bare class name without its
        /// namespace never matches.
        /// </summary>
        private static void CheckCPClass(CommandProcessor pCP, String strClassName, String strObjectName,
                                                     out OBJ_BASECLASS ppResult)
        {
            OBJ_BASECLASS pObject = null;
            bool bRet = pCP.GetObject(strObjectName, out pObject);
            // The && short-circuits, so pObject is dereferenced only when GetObject succeeded.
            bool bExists = (bRet && (0 == String.Compare(pObject.GetType().ToString(), strClassName, true)));
            // 1.0f and 0.0f widen exactly to double, so the result is exactly 1 or 0.
            double val = (bExists) ? 1.0f : 0.0f;
            OBJ_SCALAR resultVal = null;
            OBJ_SCALAR.OBJOP_CREATE(val, out resultVal);
            ppResult = resultVal;
        }

        private static void CheckVarType(CommandProcessor pCP, String name, System.Type type, out
                                        OBJ_BASECLASS ppResult)
        {
            OBJ_BASECLASS pObject = null;
            // The object must exist and be of the requested type.
            bool bRet = pCP.GetObject(name, out pObject) && pObject.GetType() == type;
            double val = (bRet) ? 1.0f : 0.0f;
            OBJ_SCALAR resultVal = null;
            OBJ_SCALAR.OBJOP_CREATE(val, out resultVal);
            ppResult = resultVal;
        }

        private static void CheckFunction(CommandProcessor pCP, String name, out OBJ_BASECLASS ppResult)
        {
            double val;
            OBJ_FUNCTION temp = null;
            
			// TryGetValue leaves temp null on a miss, so a missing name and an entry stored as
			// null both answer 0.
			pCP.m_funcTable.TryGetValue(name, out temp);
            val = (temp != null) ? 1.0f : 0.0f;
			OBJ_SCALAR resultVal = null;
			OBJ_SCALAR.OBJOP_CREATE(val, out resultVal);
			ppResult = resultVal;
        }

        private static void CheckCommand(CommandProcessor pCP, String name, out OBJ_BASECLASS ppResult)
        {
            double val;
            CP_CMDENTRY temp = null;

            ((Dictionary<String, CP_CMDENTRY>)pCP.m_CmdList).TryGetValue(name, out temp);
            // Follows the same miss-means-null rule as CheckFunction; the cast above needs
            // m_CmdList to be a Dictionary<String, CP_CMDENTRY> at run time.
            val = (temp != null) ? 1.0f : 0.0f;
            OBJ_SCALAR resultVal = null;
            OBJ_SCALAR.OBJOP_CREATE(val, out resultVal);
            ppResult = resultVal;
        }

        private static void CheckMacro(CommandProcessor pCP, String name, out OBJ_BASECLASS ppResult)
        {
            double val;
            CP_MACRO temp = null;

            ((Dictionary<String, CP_MACRO>)pCP.m_MacroList).TryGetValue(name, out temp);
            // The same lookup pattern as CheckCommand, applied to m_MacroList, whose cast likewise
            // needs a Dictionary<String, CP_MACRO>.
            val = (temp != null) ? 1.0f : 0.0f;
            OBJ_SCALAR resultVal = null;
            OBJ_SCALAR.OBJOP_CREATE(val, out resultVal);
            ppResult = resultVal;
        }

        private static void CheckVariable(CommandProcessor pCP, String name, out OBJ_BASECLASS ppResult)
        {
            double val;
            OBJ_BASECLASS dummy = null;
            // The found object is discarded; only the success flag from GetObject decides the
            // answer.
            val = (pCP.GetObject(name, out dummy)) ? 1.0f : 0.0f;
            OBJ_SCALAR resultVal = null;
            OBJ_SCALAR.OBJOP_CREATE(val, out resultVal);
            ppResult = resultVal;
        }


        /// <summary>
        /// Walks the options in enum order from STDFNCHK_FIRST while below DEPTH_LIMIT and gives
        /// each its keyword. It returns the first option whose keyword begins with the test text,
        /// ignoring case.
        /// </summary>
        private static CheckOptions GetOptionIndex(String test)
        {
            // STDFNCHK_LAST is the no-match result, which the caller's switch sends to its default
            // case.
            CheckOptions ret = CheckOptions.STDFNCHK_LAST;
            String val = "BOGUS";

            for (CheckOptions option = CheckOptions.STDFNCHK_FIRST; option < (CheckOptions)DEPTH_LIMIT; ++option)
            {
                switch (option)
                {
                    case CheckOptions.STDFNCHK_FIRST:
                        {
                            val = "VARIABLE";
                            break;
                        }
                    case CheckOptions.STDFNCHK_MAC:
                        {
                            val = "MACRO";
                            break;
                        }
                    case CheckOptions.STDFNCHK_CMD:
                        {
                            val = "COMMAND";
                            break;
                        }
                    case CheckOptions.STDFNCHK_FUN:
                        {
                            val = "FUNCTION";
                            break;
                        }
                    case CheckOptions.STDFNCHK_SCALAR:
                        {
                            val = "SCALAR";
                            break;
                        }
                    case CheckOptions.STDFNCHK_STRING:
                        {
                            val = "STRING";
                            break;
                        }
                     case CheckOptions.STDFNCHK_RANGE:
                        {
                            val = "RANGE";
                            break;
                        }
                    case CheckOptions.STDFNCHK_ARRAY:
                        {
                            val = "ARRAY";
                            break;
                        }
                    case CheckOptions.STDFNCHK_MATRIX:
                        {
                            val = "MATRIX";
                            break;
                        }
                    case CheckOptions.STDFNCHK_MENU:
                        {
                            val = "MENU";
                            break;
                        }
                }

                // The entries in the command options table can be shortened, as
                // long as the value which the user supplies is unambiguous
                // In this case treat the whole token as a case-insensitive string
                if (String.Compare(test, 0, val, 0, test.Length, true) == 0)
                {
                    // The first hit ends the loop, so a prefix shared by several keywords, such as
                    // "S", selects whichever comes first in enum order. An empty test matches the
                    // first option, and text longer than a keyword, such as "VARIABLES", never
                    // matches it.
                    ret = option;
                    break;
                }
            }
            return ret;
        }

        public static void corecp_function_time(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
        {
            //ANSI form of time (in seconds) since 1-Jan-1970 UTC (Javascript compatible)
            DateTime now = DateTime.UtcNow;
            // Subtracting the Unix epoch gives a TimeSpan whose TotalSeconds keeps the fraction,
            // so a moment 1.5 seconds after the epoch yields 1.5.
            DateTime epoch = new DateTime(1970,1,1,0,0,0,DateTimeKind.Utc);
            TimeSpan elapse = now - epoch;
            double resultVal = elapse.TotalSeconds;
            OBJ_SCALAR osResult = null;
            OBJ_SCALAR.OBJOP_CREATE(resultVal, out osResult);
            ppResult = osResult;
        }

        public static void corecp_function_timeDolr(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
        {
            String resultVal; 
            // The false flag is passed to GetTimeString, which builds the whole text.
            GetTimeString(false, out resultVal);
            OBJ_STRING osResult = null;
            OBJ_STRING.OBJOP_CREATE(resultVal, out osResult);
            ppResult = osResult;
        }

        /// <summary>
        /// Answers Environment.TickCount as a scalar; it is a signed 32-bit millisecond count that
        /// wraps to negative after about 24.9 days of uptime.
        /// </summary>
        public static void corecp_function_mtime(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
        {
            //time since system startup in milliseconds
            double resultVal = Environment.TickCount;
            OBJ_SCALAR osResult = null;
            OBJ_SCALAR.OBJOP_CREATE(resultVal, out osResult);
            ppResult = osResult;
        }

        /// <summary>
        /// Answers the free bytes on the volume named by the first argument through the Win32
        /// GetDiskFreeSpaceEx call. Both failed validation and a failed call raise
        /// ERR_CP_INVALID_DISK.
        /// </summary>
        public static void corecp_function_freespace(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
        {
            double resultVal;
            long freeBytesAvailable = 0;
            long totalNumberOfBytes = 0;
            long totalNumberOfFreeBytes = 0;

            String drive = OBJ_STRING.CP_STRINGPARAM(args, 1);
            // A rooted path is a volume as it is. Otherwise only the first character is checked,
            // so it must be an ASCII letter; an empty drive string gives the volume error.
            if (!System.IO.Path.IsPathRooted(drive) && (drive.Length == 0 ||
                 drive[0] < 'A' ||
                 (drive[0] > 'Z' && drive[0] < 'a') ||
                 drive[0] > 'z'))
            {
                // A first character that is a digit or punctuation, such as "1" or "-x", fails
                // here before any system call is made.
                throw new CommandProcessorException("ERR_CP_INVALID_DISK", String.Format("Invalid volume: {0}", drive));
            }

            // A bare letter "C" becomes "C:\" and "C:" becomes "C:\"; a rooted path or any longer
            // string is passed through unchanged as a full path.
            switch (System.IO.Path.IsPathRooted(drive) ? 0 : drive.Length)
            {
                case 1: drive += ":\\"; break;
                case 2: drive += "\\"; break;
            }

            // All three counters are filled by reference but only freeBytesAvailable is used.
            // Under Win32 rules that is the space available to the calling user, which can be less
            // than the total free bytes when quotas apply.
            bool ret = GetDiskFreeSpaceEx(drive,
                                                 ref freeBytesAvailable,
												 ref totalNumberOfBytes,
												 ref totalNumberOfFreeBytes);
            if (!ret)
            {
                throw new CommandProcessorException("ERR_CP_INVALID_DISK", String.Format("Invalid volume: {0}", drive));
            }
            // The long is converted to double, which holds byte counts exactly up to 2^53.
            resultVal = (double)freeBytesAvailable;
            OBJ_SCALAR osResult = null;
            OBJ_SCALAR.OBJOP_CREATE(resultVal, out osResult);
            ppResult = osResult;
        }

        /// <summary>
        /// Same as ScalarArrayNum but for a string array at position 1: its nElements becomes the
        /// scalar result.
        /// </summary>
        public static void StringArrayNum(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
        {
            // retrieve the array
            OBJ_STRINGARRAY inArray = (OBJ_STRINGARRAY)OBJ_BASECLASS.CP_PARAM(args, 1);
            // create the response scalar
            OBJ_SCALAR resultVal = null;
            OBJ_SCALAR.OBJOP_CREATE(inArray.nElements, out resultVal);
            ppResult = resultVal;
        }
    }
}
