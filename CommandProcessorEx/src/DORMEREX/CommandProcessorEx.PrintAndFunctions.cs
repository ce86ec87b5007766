/*
 * Implements the PRINT and SPRINT commands and a set of built-in functions for the command
 * processor. Each command reads its line through a Parse object with a GetToken/Advance pattern.
 * It then builds one output line, either free format (values joined by spaces) or from a USING
 * format string that GetNextFmtToken turns, one field at a time, into .NET composite format
 * strings. SPRINT stores the line in a named variable; PRINT copies it into LASTPRINT$ and then
 * shows it as a message or writes it to an open file. Each function reads its arguments by
 * position from args and returns a new scalar, string or array object through ppResult.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Agilent.MassSpectrometry;
using Agilent.MassSpectrometry.MSDChem;
using CommandProcessorEx.Properties;

namespace DORMEREX
{
	/// <summary>
	/// Contains the main generic methods for the CommandProcessor Expansion DLL.
	/// </summary>
	public partial class CommandProcessorEx : IDisposable
	{
		#region Command Processor
                /// <summary>
                /// handle the CP command sprint
                /// does not handle full Basic style Print Using format.
                /// </summary>
                public static void corecp_command_sprint(CCpClient pCpClient, string strCommandLine)
                {
                        string szFormatStrConst = null, resultLine;
                        bool bType;

                        // The processor object supplies both the variable lock checked below and
                        // the SetString call that receives the result.
                        CommandProcessor CPSINGLET_INSTANCE = pCpClient.m_pCP;

                        Parse local_pParse = new Parse(pCpClient);

                        string szFmt = string.Empty;

                        // The client instance is needed because GetUserFormatLine is an instance
                        // method; through _ttoi it uses the instance's m_ttoi pattern.
                        CommandProcessorEx pClient = (CommandProcessorEx)pCpClient.m_dwData;

                        // These token type codes must match the values Parse reports from
                        // CurrTokenType; the same numbers are declared again in each method that
                        // tests tokens.
                        const int LEX_ALPHA = 20;
                        const int LEX_COMMA = 18;
                        const int LEX_SEMICOLON = 23;

                        // The first GetToken/Advance pair steps over the command word itself, and
                        // the second GetToken reads the name of the target variable.
                        local_pParse.SetInputLine(strCommandLine);
                        local_pParse.GetToken();
                        local_pParse.Advance();
                        local_pParse.GetToken();

                        if (local_pParse.CurrTokenType() != LEX_ALPHA)
                        {
                                throw new CommandProcessorException("ERR_CP_SPRINT_SYNTAX", global::CommandProcessorEx.Properties.Resources.ERR_CP_SPRINT_SYNTAX);
                        }

                        string szVarName = local_pParse.CurrTokStringValue();

			// Names beginning with an underscore are refused only while the processor's m_iVarLock
			// is above zero.
			if ('_' == szVarName[0] && 0 < CPSINGLET_INSTANCE.m_iVarLock)
			{
                                throw new CommandProcessorException("ERR_CP_RESERVED_VAR_NAME", string.Format(global::CommandProcessorEx.Properties.Resources.ERR_CP_RESERVED_VAR_NAME, szVarName));

			}

			// The token after the variable name decides the form: a word means a USING clause, and
			// anything else must be a comma.
			local_pParse.Advance();
			local_pParse.GetToken();

                        if (local_pParse.CurrTokenType() == LEX_ALPHA)
                        {
                                string szKeyword = "USING";

                                // Only the first five characters are compared, ignoring case, so
                                // "using" and "Using" pass, and so does any longer word that
                                // begins with those letters.
                                if (string.Compare(local_pParse.CurrTokStringValue(), 0, szKeyword, 0, szKeyword.Length, true) != 0)
                                {
                                        throw new CommandProcessorException("ERR_CP_SPRINT_SYNTAX", global::CommandProcessorEx.Properties.Resources.ERR_CP_SPRINT_SYNTAX);
                                }

                                local_pParse.Advance();
                                local_pParse.GetToken();

                                // The format is parsed as a string expression, so it may be a
                                // literal or a string variable.
                                local_pParse.StringExprAnalyze(out szFormatStrConst);

                                szFmt = szFormatStrConst;

                                // A semicolon after the format is left as the current token, while
                                // a comma is consumed; any other token is a syntax error.
                                if (local_pParse.CurrTokenType() != LEX_SEMICOLON)
                                {
                                        if (local_pParse.CurrTokenType() != LEX_COMMA)
                                        {
                                                throw new CommandProcessorException("ERR_CP_SPRINT_SYNTAX", global::CommandProcessorEx.Properties.Resources.ERR_CP_SPRINT_SYNTAX);
                                        }

                                        local_pParse.Advance();
                                }
                                // we know it's this kind of printout if it contains a 'using' clause 
                                bType = true;
                        }
                        else
                        {
                                // The comma is not consumed here; the loop in GetFreeFormatLine
                                // sees it as its first token and advances past it.
                                if (local_pParse.CurrTokenType() != LEX_COMMA) // must have a comma
                                {
                                        throw new CommandProcessorException("ERR_CP_SPRINT_SYNTAX", global::CommandProcessorEx.Properties.Resources.ERR_CP_SPRINT_SYNTAX);
                                }
                                bType = false;
                        }

                        if (bType) // USING keyword in Sprint command
                        {
                                pClient.GetUserFormatLine(local_pParse, szFmt, out resultLine);
                        }
                        else
                        {
                                GetFreeFormatLine(local_pParse, out resultLine);
                        }

                        // SPRINT only assigns the built line to the variable; unlike PRINT, it
                        // neither shows a message nor sets LASTPRINT$.
                        CPSINGLET_INSTANCE.SetString(szVarName, resultLine);
                }

                /// <summary>
                /// Handle the free format line command.
                /// </summary>
                private static void GetFreeFormatLine(Parse pLocalParse, out string rLine)
                {
                        // Builds a line by evaluating expressions until the current token is a
                        // semicolon, skipping the commas between them, and joins the results with
                        // single spaces. For example, the items 1.5, "a" become "1.5 a".
                        const int LEX_COMMA = 18;
                        const int LEX_SEMICOLON = 23;

                        double doubleVal;
                        string output;
                        OBJ_BASECLASS pObj = null;
                        Type objType;
                        StringBuilder sbLine = new StringBuilder();

			// The loop ends only at a LEX_SEMICOLON token. It relies on ExprAnalyze leaving the
			// parser past each expression it evaluates.
			while (true)
			{
                                pLocalParse.GetToken();

                                if (pLocalParse.CurrTokenType() == LEX_SEMICOLON)
                                {
                                        break;
                                }
                                else if (pLocalParse.CurrTokenType() == LEX_COMMA)
                                {
					pLocalParse.Advance();
                                }
                                else
                                {
                                        // The separator is added before the item is evaluated, so
                                        // an item that yields empty text still leaves a space in
                                        // the line.
                                        if (sbLine.Length > 0)
                                        {
                                                sbLine.Append(' ');
                                        }

                                        pLocalParse.ExprAnalyze(out pObj);

                                        objType = pObj.GetType();
                                        // The test is an exact type match, so only objects whose
                                        // runtime type is OBJ_SCALAR get the numeric formatting;
                                        // every other object uses its ToString.
                                        if (typeof(OBJ_SCALAR) == objType)
					{
                                                OBJ_SCALAR pScalar = (OBJ_SCALAR)pObj;
                                                doubleVal = pScalar.Value;
                                                // The G format gives the shortest general
                                                // representation in the current culture, for example
                                                // 2.50 becomes "2.5" and very large values switch to
                                                // exponent notation.
                                                output = string.Format("{0:G}", doubleVal);
					}
					else
					{
						output = pObj.ToString();
					}

                                        // Empty text is skipped here, but the space before it has
                                        // already been appended.
                                        if (0 < output.Length)
                                        {
                                                sbLine.Append(output);
                                        }
                                }
                        }

			rLine = sbLine.ToString();
		}

                /// <summary>
                /// Handle the formats from a user-defined string.
                /// </summary>
                private void GetUserFormatLine(Parse pLocalParse, string BasicFmt, out string rLine)
                {
                        // Walks the USING format from left to right. Each pass appends one run of
                        // literal text and then, if a field follows it, parses the next expression
                        // and formats it with the composite format that GetNextFmtToken built.
                        // Every field consumes one expression, in order.
                        const int LEX_COMMA = 18;

                        rLine = string.Empty;

                        double doubleVal = 0.0;
                        string theFmt, output = null;
                        string literalText = null;
                        char cType;
                        string stringVal = null;
			
                        int NextPos = 0;
                        // NextPos always moves forward, because GetNextFmtToken either consumes
                        // literal text up to a field or consumes the field characters, so the loop
                        // ends when the whole format has been read.
                        while (NextPos < BasicFmt.Length)
                        {
                                NextPos = GetNextFmtToken(out literalText, out theFmt, out cType, BasicFmt, NextPos);
				
				// Literal text comes before its field in the format, so it is appended first.
				rLine += literalText;
				
                                char cFmt = cType;

                                // A '%' field takes a string expression, formatted left-justified
                                // as "{0,-n}".
                                if ('%' == cFmt) // string value
                                {
                                        pLocalParse.StringExprAnalyze(out stringVal);

                                        output = string.Format(theFmt, stringVal);
                                }
                                else if ('#' == cFmt) // numeric value
                                {
                                        // A '#' field takes a numeric expression, formatted with a
                                        // fixed-point layout such as "{0,6:F2}".
                                        pLocalParse.ScalarExprAnalyze(out doubleVal);

                                        // guard against gigantic numbers for the old-style print using clause
                                        if (System.Math.Abs(doubleVal) > LARGE_PRINT_USING)
                                        {
                                                theFmt = "{0:G}";
                                        }

                                        output = string.Format(theFmt, doubleVal);
                                }
                                else
                                {
                                        // This case is reached when the format ends in literal
                                        // text with no field. No expression is read, and the
                                        // format is empty.
                                        output = string.Empty;
                                }

                                rLine += output;

                                // After each field an optional comma between expressions is
                                // consumed, so "a, b" and "a b" are both accepted here.
                                pLocalParse.GetToken();

                                if (pLocalParse.CurrTokenType() == LEX_COMMA)
                                {
                                        pLocalParse.Advance();
                                }
                        }
                }

                /// <summary>
                /// Read the format string retrieving the next format token.
                /// </summary>
                private int GetNextFmtToken(out string rLiteralTxt, out string rFmt, out char Type, string BasicFmt, int NextPos)
                {

                        // Scans one token from the format starting at NextPos. It returns the
                        // literal text before the next field, a composite format for that field,
                        // the field character, and the position after the field. For "Mass: ###.##
                        // amu" the first call returns "Mass: ", "{0,6:F2}", '#' and 12, and the
                        // next call returns " amu" with an empty format.
                        int OrigPos = NextPos;
                        StringBuilder sb = new StringBuilder();
                        rLiteralTxt = string.Empty;

                        // Type starts as the segment's first character. It is replaced only if a
                        // field is found, so a literal-only segment reports a character other than
                        // '%' or '#'. Callers must pass NextPos below the format length.
                        Type = BasicFmt[NextPos];

                        // first, capture any literal text and process the escapes
                        while (NextPos < BasicFmt.Length && (BasicFmt[NextPos] != '%' && BasicFmt[NextPos]!='#'))
                        {
                                switch (BasicFmt[NextPos])
                                {
                                        // A double quote is copied, and a doubled quote
                                        // immediately after it is dropped, so "" yields a single
                                        // quote mark.
                                        case '"': // quoted string
                                                rLiteralTxt += BasicFmt[NextPos++];
                                                if (NextPos < BasicFmt.Length && BasicFmt[NextPos] == '"')
                                                {
                                                        NextPos++;
                                                }
                                        break;

                                        // A backslash before \, #, % or / yields that character
                                        // literally. Before any other character the backslash
                                        // itself is kept, and the following character is handled
                                        // on the next pass.
                                        case '\\':
                                                NextPos++;
                                                if (NextPos < BasicFmt.Length && (BasicFmt[NextPos] == '\\' || BasicFmt[NextPos] == '#' || BasicFmt[NextPos] == '%' || BasicFmt[NextPos] == '/'))
                                                {
                                                        rLiteralTxt += BasicFmt[NextPos++];
                                                }
                                                else
                                                {
                                                        rLiteralTxt += '\\';
                                                }
                                        break;

                                        // the PP6 Print statement uses the slash ( / ) to insert a line break
                                        case '/':
                                                rLiteralTxt += '\r';
                                                rLiteralTxt += '\n';
                                                NextPos++;
                                        break;
				
                                        default:
                                                rLiteralTxt += BasicFmt[NextPos++];
                                        break;
                                }
                        }


                        int minWidth = 0,
                        precision = 0;

                        // Width and precision are built only when a field character was reached;
                        // otherwise rFmt stays empty.
                        if (NextPos < BasicFmt.Length)
                        {
                                // Id looks back at the character just before the field to find a
                                // repeat count written in digits.
                                int Id = NextPos - 1;

                                // pick off the leading digits part of the literal
                                if (Id >= OrigPos && char.IsDigit(BasicFmt[Id]))
                                {
                                        // One character is removed from the end of the literal
                                        // text for each digit, because those digits were copied
                                        // there by the loop above.
                                        for (; Id >= OrigPos && char.IsDigit(BasicFmt[Id]); Id--)
                                        {
                                                rLiteralTxt = rLiteralTxt.Substring(0, rLiteralTxt.Length - 1);
                                        }

                                        Id++;

                                        // The count is reduced by one because the field character
                                        // itself adds one below. A count read by _ttoi as 5,
                                        // followed by a single '#', therefore gives a width of 5.
                                        minWidth = _ttoi(BasicFmt, Id) - 1;
                                }


                                Type = BasicFmt[NextPos];

                                // move to the end of mandatory chars (currently just % and # for display)
                                for (; NextPos < BasicFmt.Length && BasicFmt[NextPos] == Type; NextPos++)
                                {
                                        minWidth++;
                                }

                                // String fields get a negative alignment, which left-justifies the
                                // value and pads it on the right to minWidth.
                                if (Type == '%')
                                {
                                        // in .NET left-justified strings are handled in the {} " , -n:F3" instructions
                                        sb.Append("{0,-");
                                        sb.Append(minWidth);
                                        sb.Append('}');
                                }
                                else // for printing numbers use the base Fixed class.
                                {
                                        // check for optional precision field
                                        if (NextPos < BasicFmt.Length && BasicFmt[NextPos] == '.')
                                        {
                                                // A period starts a decimal part only when it is
                                                // followed by '#', or by digits that are followed by
                                                // '#'. Otherwise the period stays in the format and
                                                // becomes literal text on the next call.
                                                if (NextPos + 1 < BasicFmt.Length && BasicFmt[NextPos + 1] == '#' || DigitsPrecedePound(BasicFmt, NextPos + 1))
                                                {
                                                        // pick off the period
                                                        minWidth++;
                                                        NextPos++;

                                                        // A digit count after the period, such as ".3#",
                                                        // sets the precision to that count minus one, and
                                                        // the trailing '#' then adds one back.
                                                        if (char.IsDigit(BasicFmt[NextPos]))
                                                        {
                                                                precision = _ttoi(BasicFmt, NextPos) - 1;

                                                                // pick off the rest of the digits
                                                                for (; char.IsDigit(BasicFmt[NextPos]); NextPos++)
                                                                {
                                                                }
                                                        }

                                                        // pick off the pound signs
                                                        for (; NextPos < BasicFmt.Length && BasicFmt[NextPos] == '#'; NextPos++)
                                                        {
                                                                precision++;
                                                        }
                                                }
                                        }
                                        // in .NET the formatting of a floating point number consists of 3 pieces:
                                        // first, specyfing .2F pieces is not allowed and must be supplied as {0:f2}
                                        // second, the {0,10:F2} piece specifies the total minimum number of characters ie the width or size of the number to display, and the justification
                                        // third, the {0,10:f2} specifies the number of places after the decimal point.
                                        sb.Append("{0,");
                                        sb.Append(minWidth + precision);
                                        sb.Append(":F");
                                        sb.Append((precision).ToString());
                                        sb.Append('}');
                                }	

                        }

                        // This is empty when the segment held only literal text; GetUserFormatLine
                        // then outputs nothing for it.
                        rFmt = sb.ToString();
                        return NextPos;
                }

                /// <summary>
                /// Get the digits of a format string.
                /// </summary>
                private int _ttoi(string BasicFmt, int digits)
                {
                        // Matches the instance pattern m_ttoi against the format from position
                        // digits onward and parses the matched text as an integer. It returns 0
                        // when there is no match.
                        string str = BasicFmt.Substring(digits);

                        Match al = m_ttoi.Match(str);
                        if (al.Success)
                        {
                                string target = al.Groups[0].Value;

                                return int.Parse(target);
                        }

			return 0;
		}

                /// <summary>
                /// Tests if the digits at a position of a format string are followed by a pound sign.
                /// </summary>
                private static bool DigitsPrecedePound(string BasicFmt, int CurPos)
                {
			// Returns true only when CurPos starts one or more digits that are immediately
			// followed by '#'. For example "2#" gives true, while "2", "#" or a position past the
			// end gives false.
			if (CurPos >= BasicFmt.Length || !char.IsDigit(BasicFmt[CurPos]))
			{
				return false;
			}
			
			CurPos++;
			
			for (; CurPos < BasicFmt.Length && char.IsDigit(BasicFmt[CurPos]); CurPos++)
			{
                        }

                        if (CurPos < BasicFmt.Length && '#' == BasicFmt[CurPos])
                        {
                                return true;
                        }

                        return false;
                }

                /// <summary>
                /// Handle the CP command print.
                /// </summary>
                public static void corecp_command_print(CCpClient pCpClient, string strCommandLine)
                {
                        // The syntax handled is PRINT [USING] [#file,] [format; or format,] items.
                        // USING must come before the file number, and the format string comes
                        // after it.
                        const string USING_IGNORED = "USING";
                        const int LEX_ALPHA = 20;
                        const int LEX_COMMA = 18;
                        const int LEX_POUND = 19;
                        const int LEX_SEMICOLON = 23;

                        bool bUsing = false;
                        bool bFileNumber = false;

                        string szFmt = string.Empty;

                        string szFormatStrConst = null;
                        string usingClauseStr;
                        double fileNumConst = 0.0;

                        CommandProcessor CPSINGLET_INSTANCE = pCpClient.m_pCP;

                        CommandProcessorEx pClient = (CommandProcessorEx)pCpClient.m_dwData;

                        Parse local_pParse = new Parse(pCpClient);

                        // This skips the command word, so the next GetToken reads the first token
                        // after PRINT.
                        local_pParse.SetInputLine(strCommandLine);
                        local_pParse.GetToken();
                        local_pParse.Advance();

                        usingClauseStr = USING_IGNORED;

                        local_pParse.GetToken();

                        // As in SPRINT, only the first five characters of the word are compared,
                        // ignoring case.
                        if (local_pParse.CurrTokenType() == LEX_ALPHA && string.Compare(local_pParse.CurrTokStringValue(), 0, usingClauseStr, 0, usingClauseStr.Length, true) == 0)
                        {
                                local_pParse.Advance();
                                local_pParse.GetToken();

                                bUsing = true;
                        }

                        // A pound token introduces a file number. That number is evaluated as a
                        // numeric expression and must be followed by a comma.
                        if (local_pParse.CurrTokenType() == LEX_POUND)
                        {
                                local_pParse.Advance();
                                local_pParse.ScalarExprAnalyze(out fileNumConst);

                                bFileNumber = true;

                                local_pParse.GetToken();
                                if (local_pParse.CurrTokenType() != LEX_COMMA)
                                {
                                        throw new CommandProcessorException("ERR_CP_PRINT_SYNTAX", global::CommandProcessorEx.Properties.Resources.ERR_CP_PRINT_SYNTAX);
                                }
				
                                local_pParse.Advance();
                        }

                        if (bUsing)
                        {
                                // we expect a string expression format
                                local_pParse.StringExprAnalyze(out szFormatStrConst);

                                szFmt = szFormatStrConst;

                                // A semicolon after the format is left as the current token, and a
                                // comma is consumed.
                                if (local_pParse.CurrTokenType() != LEX_SEMICOLON)
                                {
                                        if (local_pParse.CurrTokenType() != LEX_COMMA)
                                        {
                                                throw new CommandProcessorException("ERR_CP_PRINT_SYNTAX", global::CommandProcessorEx.Properties.Resources.ERR_CP_PRINT_SYNTAX);
                                        }

                                        local_pParse.Advance();
                                }
                        }

                        // A file number sends the line to that file; otherwise it goes to the
                        // processor's message output.
                        if (bFileNumber)
                        {
                                PrintToFile(CPSINGLET_INSTANCE, pClient, local_pParse, fileNumConst, szFmt, bUsing);
                        }
                        else
                        {
                                pClient.PrintToMsgLine(pCpClient, local_pParse, szFmt, bUsing);
                        }
                }

                /// <summary>
                /// Print to a certain message line.
                /// </summary>
                private void PrintToMsgLine(CCpClient pCpClient, Parse pLocalParse, string fmt, bool bUserFmt)
                {
                        string rLine;

                        // Builds the line in the same way as SPRINT, using the USING format when
                        // one was given.
                        if (bUserFmt)
                        {
                                GetUserFormatLine(pLocalParse, fmt, out rLine);
                        }
                        else
                        {
                                GetFreeFormatLine(pLocalParse, out rLine);
                        }

                        // LASTPRINT$ is updated before the message is shown, so it always holds
                        // the most recently printed line.
                        EchoLineToStrVar(pCpClient.m_pCP, rLine);

                        // The line is sent as an immediate-type message through the processor.
                        pCpClient.m_pCP.PutMsg(CPMessageType.CPMT_IMMED, rLine);
                }

                /// <summary>
                /// Echo a line to a command processor string
                /// </summary>
                private static void EchoLineToStrVar(CommandProcessor pCP, string line)
                {
                        string rValue = null;
                        // Stores each printed line in the LASTPRINT$ string variable, replacing
                        // any earlier value.
                        string name = "LASTPRINT$";

                        // Any CommandProcessorException from reading the current value is ignored,
                        // so the assignment below is still reached.
                        try
                        {
                                pCP.GetString(name, out rValue);
                        }
                        catch (CommandProcessorException)
                        {
                        }

                        pCP.SetString(name, line);
                }

                /// <summary>
                /// Print to a file
                /// </summary>
                private static void PrintToFile(CommandProcessor pCP, CommandProcessorEx pClient, Parse pLocalParse, double fNum, string fmt, bool bUserFmt)
                {
                        // The line is copied to LASTPRINT$ before WriteLine adds its line break.
                        string rLine;

                        if (bUserFmt)
                        {
                                pClient.GetUserFormatLine(pLocalParse, fmt, out rLine);
                        }
                        else
                        {
                                GetFreeFormatLine(pLocalParse, out rLine);
                        }

                        // The file output is echoed to LASTPRINT$ as well, matching
                        // PrintToMsgLine.
                        EchoLineToStrVar(pCP, rLine);

                        global::CommandProcessorEx.CP_OPENFILE cpf;
                        // Looks up the open-file entry for the evaluated file number through
                        // GetFileInfo before the line is written.
                        GetFileInfo(pClient, fNum, out cpf, true);

                        WriteOutTheLine(cpf, rLine);
                }

                /// <summary>
                /// Write out a line.
                /// </summary>
                private static void WriteOutTheLine(global::CommandProcessorEx.CP_OPENFILE cpf, string rLine)
                {
                        // WriteLine adds the writer's newline after the line, so each PRINT
                        // produces exactly one line in the file.
                        cpf.Writer.WriteLine(rLine);
                }
		#endregion

                #region Command Functions

                /// <summary>
                /// Get the length of a string.
                /// </summary>
                public static void corecp_function_len(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
                {
                        // Returns the number of UTF-16 characters in the string argument; an empty
                        // string gives 0.
                        string str = OBJ_STRING.CP_STRINGPARAM(args, 1);

                        OBJ_SCALAR result = null;
                        OBJ_SCALAR.OBJOP_CREATE(str.Length, out result);

                        ppResult = result;
                }

                /// <summary>
                /// Get the length of a string. Multiplied by 2 since it's a char array
                /// </summary>
                public static void corecp_function_bytelen(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
                {
                        string str = OBJ_STRING.CP_STRINGPARAM(args, 1);

                        OBJ_SCALAR result = null;
                        // Two bytes are counted per UTF-16 code unit, so "abc" gives 6.
                        OBJ_SCALAR.OBJOP_CREATE(str.Length * 2, out result);

                        ppResult = result;
                }

                /// <summary>
                /// Gets the absolute value of a number.
                /// </summary>
                public static void corecp_function_abs(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
                {
                        double value = OBJ_SCALAR.CP_SCALARPARAM(args, 1);

                        OBJ_SCALAR result = null;
                        // Returns the magnitude of the numeric argument; for example -3.5 gives
                        // 3.5.
                        OBJ_SCALAR.OBJOP_CREATE(System.Math.Abs(value), out result);

                        ppResult = result;
                }

                /// <summary>
                /// Rounds up to the next highest number.
                /// </summary>
                public static void corecp_function_ceil(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
                {
                        double value = OBJ_SCALAR.CP_SCALARPARAM(args, 1);

                        OBJ_SCALAR result = null;
                        // Math.Ceiling rounds toward positive infinity, so 2.1 gives 3 and -2.1
                        // gives -2.
                        OBJ_SCALAR.OBJOP_CREATE(System.Math.Ceiling(value), out result);

                        ppResult = result;
                }

                /// <summary>
                /// Converts a character into an integer.
                /// </summary>
                public static void corecp_function_asc(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
                {
                        int ret_value;
                        double value;

                        string arg1 = OBJ_STRING.CP_STRINGPARAM(args, 1);

                        // An empty string gives 0 instead of an error.
                        if (arg1.Length == 0)
                        {
                                value = 0;
                        }
                        else
                        {
                                // Only the first character is used, and the result is its UTF-16
                                // code value; for example "A..." gives 65.
                                ret_value = Convert.ToInt32(arg1[0]);
                                value = Convert.ToDouble(ret_value);
                        }

                        OBJ_SCALAR result = null;
                        OBJ_SCALAR.OBJOP_CREATE(value, out result);

                        ppResult = result;
                }

                /// <summary>
                /// Bitwise AND of two numbers.
                /// </summary>
                public static void corecp_function_bit_and(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
                {
                        // Both operands are converted from double to uint before the AND, so
                        // fractional parts are truncated toward zero; for example 6.9 and 3 give 6
                        // & 3 = 2.
                        uint ldwOp1 = (uint)OBJ_SCALAR.CP_SCALARPARAM(args, 1);
                        uint ldwOp2 = (uint)OBJ_SCALAR.CP_SCALARPARAM(args, 2);

                        OBJ_SCALAR result = null;
                        OBJ_SCALAR.OBJOP_CREATE((double)(ldwOp1 & ldwOp2), out result);

                        ppResult = result;
                }

                /// <summary>
                /// Determine the standard set of statistics for an array.
                /// </summary>
                public static void corecp_function_arraystat(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
                {
                        // Returns a six-element array: [0] the mean, [1] the sample standard
                        // deviation, [2] the square root of the absolute difference between the
                        // sum of squares and sum²/n, divided by n, [3] the sum, [4] the maximum
                        // and [5] the minimum.
                        const short OUTPUT_ARRAY_ELEMENTS = 6;

                        double elements;
                        ushort arg1Len;
                        global::CommandProcessorEx.OBJ_SCALARARRAY pOut, arg1;

                        double sum = 0.0, difference = 0.0, denominator = 0.0, numerator = 0.0, summation = 0.0, max, min;

                        arg1 = (global::CommandProcessorEx.OBJ_SCALARARRAY)OBJ_BASECLASS.CP_PARAM(args, 1);
                        // The second argument gives how many leading elements to analyse, starting
                        // at index 0.
                        elements = OBJ_SCALAR.CP_SCALARPARAM(args, 2);

                        arg1Len = (ushort)elements;

                        // if the user is silly enough to specify more elements than are in the array, only analyse up to the end
                        if (arg1Len > (ushort)arg1.nElements)
                        {
                                arg1Len = (ushort)arg1.nElements;
                        }

                        // The output array is created and assigned to ppResult before any checks,
                        // so every return path hands it back.
                        global::CommandProcessorEx.OBJ_SCALARARRAY.OBJOP_CREATE(OUTPUT_ARRAY_ELEMENTS, out pOut);

                        ppResult = pOut;

                        // if there are no input items in this array, just return zeroes and return
                        if (arg1Len == 0)
                        {
                                // With a count of zero all six outputs are zero, including the
                                // maximum and minimum.
                                for (short l = 0; l < OUTPUT_ARRAY_ELEMENTS; l++)
                                {
                                        pOut[l] = 0.0;
                                }

                                return;
                        }

                        // The maximum and minimum start from the first element, so they are
                        // correct even when every value is negative.
                        max = min = arg1[0];

                        for (ushort s = 0; s < arg1Len; s++)
                        {
                                // A single pass collects the sum of squares, the plain sum, the
                                // maximum and the minimum.
                                sum += arg1[s] * arg1[s];
                                summation += arg1[s];

                                if (arg1[s] > max)
                                {
                                        max = arg1[s];
                                }

                                if (arg1[s] < min)
                                {
                                        min = arg1[s];
                                }
                        }

                        // This is sum²/n. For the values 1, 2, 3 it is 36/3 = 12, and the mean
                        // just below is 6/3 = 2.
                        denominator = (summation * summation) / arg1Len;

                        numerator = summation / arg1Len;

                        pOut[0] = numerator;

                        // A single element has no spread, so the standard deviation is reported as
                        // 0 instead of dividing by n−1 = 0.
                        if (arg1Len < 2)
                        {
                                pOut[1] = 0.0;
                        }
                        else
                        {
                                for (ushort s = 0; s < arg1Len; s++)
                                {
                                        // This is a second pass over the squared deviations from
                                        // the mean; for 1, 2, 3 it gives 1 + 0 + 1 = 2.
                                        difference += (arg1[s] - numerator) * (arg1[s] - numerator);
                                }
				
                                // Totals at or below MINDBL are treated as zero spread, so no
                                // square root of a negligible value is taken.
                                if (difference <= MINDBL)
                                {
					pOut[1] = 0.0;
                                }
                                else
                                {
                                        // Dividing by n−1 gives the sample standard deviation; for
                                        // 1, 2, 3 this is sqrt(2/2) = 1.
                                        pOut[1] = System.Math.Sqrt(difference / (arg1Len - 1));
                                }
                        }

                        // Taking the absolute value keeps rounding error from producing a negative
                        // value under the root. For 1, 2, 3 the value is |14 − 12| = 2, so element
                        // 2 becomes sqrt(2)/3 ≈ 0.471.
                        double temp = System.Math.Abs(sum - denominator);

                        if (temp <= MINDBL)
                        {
                                pOut[2] = 0.0;
                        }
                        else
                        {
                                pOut[2] = System.Math.Sqrt(temp) / arg1Len;
                        }

                        pOut[3] = summation;
                        pOut[4] = max;
                        pOut[5] = min;
                }

                /// <summary>
                /// Retrieve a character.
                /// </summary>
                public static void corecp_function_chrDolr(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
                {
                        string parsed;

                        // The numeric argument is truncated toward zero to an int, and the result
                        // must lie between 0 and 255, so 65.7 gives the character with code 65.
                        int arg = (int)OBJ_SCALAR.CP_SCALARPARAM(args, 1);
			
                        if (arg < 0 || arg > 255)
                        {
				throw new CommandProcessorException("ERR_CP_BE_0_TO_255","Value for CHR$() must be between 0 and 255.");
                        }

                        // Returns a one-character string made from the code value.
                        parsed = Convert.ToChar(arg).ToString();

                        OBJ_STRING result = new OBJ_STRING();
                        result.szStr = parsed;
                        ppResult = result;
                }

                /// <summary>
                /// Get the date and time.
                /// </summary>
                public static void corecp_function_dateDolr(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
                {
                        string str;
                        // Passing true selects DateTime.ToString in the current culture's default
                        // format instead of the fixed pattern.
                        GetTimeString(true, out str);

                        OBJ_STRING result = null;
                        OBJ_STRING.OBJOP_CREATE(str, out result);

                        ppResult = result;
                }

                /// <summary>
                /// Get the time as a string.
                /// </summary>
                private static void GetTimeString(bool mmddyy, out string str)
                {
                        // The local current time is read once, so the date and time parts of the
                        // result are consistent.
                        DateTime pTime = DateTime.Now;

                        if (mmddyy)
			{
                                str = pTime.ToString();

                                return;
                        }

                        // This pattern gives the weekday and month names, a 12-hour clock and a
                        // four-digit year.
                        str = string.Format("{0:ddd MMM dd hh:mm:ss yyyy}", pTime);
                }

                /// <summary>
                /// Return the date.
                /// </summary>
                public static void corecp_function_date4Dolr(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
                {
                        DateTime time = DateTime.Now;

                        string str;
                        // The month and day are not zero-padded, and the order is always
                        // month/day/year whatever the culture.
                        str = string.Format("{0}/{1}/{2}", time.Month, time.Day, time.Year);

                        OBJ_STRING result = null;
                        OBJ_STRING.OBJOP_CREATE(str.ToString(), out result);

                        ppResult = result;
                }

                /// <summary>
                /// Strings are equal, return 1 if they are.
                /// </summary>
                public static void corecp_function_eqstr(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
                {
                        double value;

                        string value1 = OBJ_STRING.CP_STRINGPARAM(args, 1);
                        string value2 = OBJ_STRING.CP_STRINGPARAM(args, 2);

                        // The comparison ignores case and follows current-culture rules; it
                        // returns 1 for equal strings and 0 otherwise.
                        value = String.Compare(value1, value2, true) == 0 ? 1 : 0;

                        OBJ_SCALAR result = null;
                        OBJ_SCALAR.OBJOP_CREATE(value, out result);

                        ppResult = result;
                }

                /// <summary>
                /// Return the exponential of the number.
                /// </summary>
                public static void corecp_function_exp(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
                {
                        double value = OBJ_SCALAR.CP_SCALARPARAM(args, 1);

                        // Returns e raised to the argument; overflow yields positive infinity as a
                        // double.
                        double result = System.Math.Exp(value);

                        OBJ_SCALAR result2 = null;
                        OBJ_SCALAR.OBJOP_CREATE(result, out result2);
                        ppResult = result2;
                }

                /// <summary>
                /// Floor the number.
                /// </summary>
                public static void corecp_function_floor(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
                {
                        double value = OBJ_SCALAR.CP_SCALARPARAM(args, 1);

                        // Math.Floor rounds toward negative infinity, so -2.1 gives -3.
                        double result = System.Math.Floor(value);

                        OBJ_SCALAR result2 = null;
                        OBJ_SCALAR.OBJOP_CREATE(result, out result2);
                        ppResult = result2;
                }

                /// <summary>
                /// Determine the substring's index in a string.
                /// </summary>
                public static void corecp_function_instr(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
                {
                        string haystackStr = OBJ_STRING.CP_STRINGPARAM(args, 1);
                        string needleStr = OBJ_STRING.CP_STRINGPARAM(args, 2);

                        // Adding one makes the position 1-based and turns "not found" (-1) into 0.
                        // For example, searching "abcd" for "C" gives 3 because the search ignores
                        // case. An empty needle gives 1.
                        double ret_value = haystackStr.IndexOf(needleStr, 0, StringComparison.CurrentCultureIgnoreCase) + 1;

                        OBJ_SCALAR result = null;
                        OBJ_SCALAR.OBJOP_CREATE(ret_value, out result);

                        ppResult = result;
                }

                /// <summary>
                /// Determine the substrings last index in a string.
                /// </summary>
                public static void corecp_function_reverseinstr(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
                {
                        string haystackStr = OBJ_STRING.CP_STRINGPARAM(args, 1);
                        string searchStr = OBJ_STRING.CP_STRINGPARAM(args, 2);

                        // The result is LastIndexOf's 0-based position, without the +1 used by the
                        // forward search, so "not found" gives -1 and a match at the start gives
                        // 0.
                        double ret_value = haystackStr.LastIndexOf(searchStr, StringComparison.CurrentCultureIgnoreCase);

                        OBJ_SCALAR result = null;
                        OBJ_SCALAR.OBJOP_CREATE(ret_value, out result);

                        ppResult = result;
                }

                /// <summary>
                /// Take the natural log of a number.
                /// </summary>
                public static void corecp_function_ln(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
                {
                        double value = OBJ_SCALAR.CP_SCALARPARAM(args, 1);

                        // Zero and negative arguments are rejected with an error instead of
                        // returning NaN or negative infinity.
                        if (value <= 0.0)
                        {
                                throw new CommandProcessorException("ERR_CP_INVALID_FUNC_ARG", "Invalid argument for the LN function");
                        }

                        double result = System.Math.Log(value);

                        OBJ_SCALAR result2 = null;
                        OBJ_SCALAR.OBJOP_CREATE(result, out result2);
                        ppResult = result2;
                }

                /// <summary>
                /// Get the base 10 log of a number.
                /// </summary>
                public static void corecp_function_log(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
                {
                        double value = OBJ_SCALAR.CP_SCALARPARAM(args, 1);

                        // The same domain check as the natural log, applied before the base-10
                        // logarithm.
                        if (value <= 0.0)
                        {
				throw new CommandProcessorException("ERR_CP_INVALID_FUNC_ARG", "Invalid argument for the LOG function");
                        }

                        double result = System.Math.Log10(value);

                        OBJ_SCALAR result2 = null;
                        OBJ_SCALAR.OBJOP_CREATE(result, out result2);
                        ppResult = result2;
                }

                /// <summary>
                /// Change a string to lower case.
                /// </summary>
                public static void corecp_function_lowerDolr(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
                {
                        string str = OBJ_STRING.CP_STRINGPARAM(args, 1);

                        // ToLower uses the current culture's casing rules.
                        str = str.ToLower();

                        OBJ_STRING result = null;
                        OBJ_STRING.OBJOP_CREATE(str, out result);

                        ppResult = result;
                }

                /// <summary>
                /// Take the modulus of a number.
                /// </summary>
                public static void corecp_function_mod(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
                {
                        // Both operands are rounded to integers first with Math.Round's default
                        // to-even rule; for example 7.6 becomes 8, so 7.6 mod 3 gives 2, and 2.5
                        // becomes 2.
                        int op1 = (int)System.Math.Round(OBJ_SCALAR.CP_SCALARPARAM(args, 1));
                        int op2 = (int)System.Math.Round(OBJ_SCALAR.CP_SCALARPARAM(args, 2));

                        // A zero divisor gives 0 instead of an error. The remainder takes the sign
                        // of the first operand, so -7 mod 3 gives -1.
                        double result = op2 != 0 ? op1 % op2 : 0.0;

                        OBJ_SCALAR result2 = null;
                        OBJ_SCALAR.OBJOP_CREATE(result, out result2);
                        ppResult = result2;
                }
                #endregion
        }
}
