/*
 * Evaluates command-processor expressions and input lines by recursive descent over the tokens
 * supplied by Lex, building OBJ_BASECLASS values as it goes. Each nt_ production handles one
 * precedence level and leaves its value in the shared field m_pCPObjResult, which the caller must
 * read immediately after the call, before the next production overwrites it. Operators go through
 * the command processor's unary and binary operator tables, with a direct path for scalar operands
 * and per-type overload lists for others. Every intermediate object is recorded in a temporary
 * list that each public analysis clears first, unless command/macro parameter parsing is on. The
 * public Analyze methods set the input text, run the grammar and, for the scalar and string forms,
 * check the result's exact type.
 */
using System.Collections.Generic;
using System;

/***************************************************************************
 *                                                                         *
 *               Command Processor... Parse Methods & Functions            *
 *                                                                         *
 ***************************************************************************/

namespace Agilent.MassSpectrometry.MSDChem
{
   /// <summary>
   /// Parsing and symbol table manager for Command Processor.
   /// </summary>
   public class Parse : Lex 
   {
      /// <summary>
      /// Most arguments an argument list keeps; nt_ArgumentList still parses and evaluates any
      /// beyond this but drops them, so f(1,2,...,10) passes only the first eight.
      /// </summary>
      protected const uint PARSE_FNARGMAX = 8;

      /// <summary>
      /// When set, the temporary object list is not reset between analyses.
      /// </summary>
      protected bool m_fCmdMacParamParsing = false;

      /// <summary>
      /// Counts the entries added to m_tempObjList; both overloads of AddToTempObjList raise it and
      /// ResetTempObjList zeroes it together with the list.
      /// </summary>
      protected ushort m_usTempIndex;
      /// <summary>
      /// Gives access to the command processor (m_pCP), which owns the variables, the function
      /// table and the operator tables used by every production.
      /// </summary>
      protected CCpClient m_pCpClient;

      // Results returned by the productions.
      protected OBJ_BASECLASS m_pCPObjResult;

      protected short m_err = 0;
      /// <summary>
      /// Holds every intermediate object built during an analysis: literals, operator results, call
      /// results and name strings.
      /// </summary>
      protected List<OBJ_BASECLASS> m_tempObjList;

      /// <summary>
      /// The temporary list starts empty and parameter parsing off, so the first analysis resets
      /// the list as usual.
      /// </summary>
      public Parse(CCpClient pCpClient)
      {
         m_pCPObjResult = null;
         m_fCmdMacParamParsing = false;

         m_pCpClient = pCpClient;
         m_tempObjList = new List<OBJ_BASECLASS>();
      }

      /// <summary>
      /// Parses comma-separated expressions and returns them as an array in source order; the
      /// caller consumes the opening bracket and checks the closing one itself.
      /// </summary>
      protected void nt_ArgumentList( out OBJ_BASECLASS[] pResult )
      {
         short nArgCt = 0;
         OBJ_BASECLASS newArg;

         List<OBJ_BASECLASS> args = new List<OBJ_BASECLASS>();

         GetToken();

         while( true )
         {
            // Parse next <argument>.
            nt_Argument();
            newArg = m_pCPObjResult;

            // Arguments past PARSE_FNARGMAX are still evaluated above, so their side effects and
            // temporary objects remain even though they are discarded here.
            if ( nArgCt < PARSE_FNARGMAX )
            {
               args.Add( newArg );
               nArgCt++;
            }
            
            GetToken();

            // A comma continues the list; any other token ends it and is left unconsumed for the
            // caller, which expects ")" or "]".
            if ( CurrTokenType() == ( short ) LexTokenTypes.TOKEN_COMMA )
            {
               // Despite the language description of one argument or optional argument,
               // we can parse multiple arguments with commas.
               Advance();
            }
            else
            {
               break;
            }
         }

         if ( args.Count == 0 )
         {
            pResult = null;
         }
         else
         {
            pResult = new OBJ_BASECLASS[args.Count];
            for ( int i = 0; i < args.Count; i++ )
            {
               pResult[i] = args[i];
            }
         }
      }

      protected void nt_Argument()
      {
         nt_Expression();
      }

      /// <summary>
      /// Lowest precedence level: OR. The chain is left-associative, so a OR b OR c is evaluated as
      /// (a OR b) OR c.
      /// </summary>
      protected void nt_Expression()
      {
         nt_LogicalAndExpr();
         OBJ_BASECLASS operand1 = m_pCPObjResult;
            
         GetToken();
         // The loop tests the token without calling GetToken again, relying on the lower
         // production having ended by calling GetToken itself.
         while ( CurrTokenType() == ( short ) LexTokenTypes.TOKEN_OR )
         {
            Advance();
            nt_LogicalAndExpr();
            OBJ_BASECLASS operand2 = m_pCPObjResult;
            // The token type doubles as the binary operator code, indexing m_binOpTable directly;
            // the relational, additive, multiplicative and range levels do the same.
            obj_BinOp( ( short ) LexTokenTypes.TOKEN_OR,
               operand1, operand2, out m_pCPObjResult );

            AddToTempObjList();
            operand1 = m_pCPObjResult;
         }

         m_pCPObjResult = operand1;
      }

      /// <summary>
      /// AND binds tighter than OR, so a OR b AND c is a OR (b AND c); chains are left-associative.
      /// </summary>
      protected void nt_LogicalAndExpr()
      {
         nt_LogicalNotExpr();
         OBJ_BASECLASS operand1 = m_pCPObjResult;

         GetToken();
         while ( CurrTokenType() == ( short ) LexTokenTypes.TOKEN_AND )
         {
            Advance();
            nt_LogicalNotExpr();
            OBJ_BASECLASS operand2 = m_pCPObjResult;
            obj_BinOp( ( short ) LexTokenTypes.TOKEN_AND,
               operand1, operand2, out m_pCPObjResult );

            AddToTempObjList();
            operand1 = m_pCPObjResult;
         }

         m_pCPObjResult = operand1;
      }

      /// <summary>
      /// A single leading NOT applies to one relational expression; NOT NOT x is not accepted,
      /// because the second NOT reaches nt_Variable and fails its identifier check.
      /// </summary>
      protected void nt_LogicalNotExpr()
      {
         GetToken();
         if ( CurrTokenType() == ( short ) LexTokenTypes.TOKEN_NOT )
         {
            Advance();
            nt_RelationalExpr();
            OBJ_BASECLASS operand1 = m_pCPObjResult;
            obj_UnOp( ( short ) CP.CP_UNOP_CODES.CP_UNOP_CODE_NOT,
               operand1, out m_pCPObjResult );

            AddToTempObjList();
         }
         else
         {
            nt_RelationalExpr();
         }

      }

      /// <summary>
      /// Comparisons chain left to right, so a &lt; b &lt; c compares the result of a &lt; b with c
      /// rather than testing both bounds.
      /// </summary>
      protected void nt_RelationalExpr()
      {
         nt_VExpr();
         OBJ_BASECLASS operand1 = m_pCPObjResult;

         GetToken();
         while ( CurrTokenType() == ( short ) LexTokenTypes.TOKEN_LESS
            || CurrTokenType() == ( short ) LexTokenTypes.TOKEN_GREATER
            || CurrTokenType() == ( short ) LexTokenTypes.TOKEN_LESSEQUAL
            || CurrTokenType() == ( short ) LexTokenTypes.TOKEN_GREATEREQUAL
            || CurrTokenType() == ( short ) LexTokenTypes.TOKEN_EQUAL
            || CurrTokenType() == ( short ) LexTokenTypes.TOKEN_NOTEQUAL  )
         {
            short opcode = CurrTokenType();

            Advance();
            nt_VExpr();
            OBJ_BASECLASS operand2 = m_pCPObjResult;

            obj_BinOp( opcode, operand1, operand2, out m_pCPObjResult );

            AddToTempObjList();
            operand1 = m_pCPObjResult;
            GetToken();
         }
         
         m_pCPObjResult = operand1;
      }

      /// <summary>
      /// At most one range operator is parsed, between two additive expressions; a second one is
      /// left for the caller to handle.
      /// </summary>
      protected void nt_VExpr()
      {
         nt_Expr();
         OBJ_BASECLASS operand1 = m_pCPObjResult;

         GetToken();
         if ( CurrTokenType() == ( short ) LexTokenTypes.TOKEN_RANGE )
         {
            Advance();
            nt_Expr();
            OBJ_BASECLASS operand2 = m_pCPObjResult;
            // Because range is excluded from obj_BinOp's scalar shortcut, even 1 and 5 as scalar
            // operands are resolved through the operator's overload list.
            obj_BinOp( ( short ) LexTokenTypes.TOKEN_RANGE,
               operand1, operand2, out m_pCPObjResult );

            AddToTempObjList();
         }
         else
         {
            m_pCPObjResult = operand1;
         }
      }

      /// <summary>
      /// Additive level, left-associative: 10 - 4 - 3 becomes (10 - 4) - 3 = 3 and not 10 - 1.
      /// </summary>
      protected void nt_Expr()
      {
         nt_Term();
         OBJ_BASECLASS operand1 = m_pCPObjResult;

         GetToken();
         while ( CurrTokenType() == ( short ) LexTokenTypes.TOKEN_PLUS
              || CurrTokenType() == ( short ) LexTokenTypes.TOKEN_MINUS )
         {
            short opcode = CurrTokenType();

            Advance();
            nt_Term();
            OBJ_BASECLASS operand2 = m_pCPObjResult;

            obj_BinOp( opcode, operand1, operand2, out m_pCPObjResult );

            AddToTempObjList();
            operand1 = m_pCPObjResult;
            GetToken();
         }
         
         m_pCPObjResult = operand1;
      }

      /// <summary>
      /// Multiplicative level, left-associative: 12 / 3 / 2 becomes (12 / 3) / 2 = 2.
      /// </summary>
      protected void nt_Term()
      {
         nt_Factor();
         OBJ_BASECLASS operand1 = m_pCPObjResult;

         GetToken();
         while ( CurrTokenType() == ( short ) LexTokenTypes.TOKEN_STAR
              || CurrTokenType() == ( short ) LexTokenTypes.TOKEN_SLASH )
         {
            short nOperation = CurrTokenType();

            /* A Term is an operation between <element>s separated by * or /    */
            Advance();

            nt_Factor();
            OBJ_BASECLASS operand2 = m_pCPObjResult;

            obj_BinOp( nOperation, operand1, operand2, out m_pCPObjResult );

            AddToTempObjList();
            operand1 = m_pCPObjResult;
            GetToken();
         }

         m_pCPObjResult = operand1;
      }

      protected void nt_Element()
      {
         /* An <element> consists of a left parenthesis followed by an <expression> */
         /* followed by a right parenthesis or symbol or string or scalar or variable. */

         GetToken();
         // A parenthesized expression restarts at the lowest precedence level, which lets it
         // override the order of every operator above.
         if ( CurrTokenType() == ( short ) LexTokenTypes.TOKEN_LPAREN )
         {
            Advance();
            nt_Expression();
            GetToken();
            if ( CurrTokenType() != ( short ) LexTokenTypes.TOKEN_RPAREN )
            {
               // Anything other than ")" after the inner expression is an error; the parser does
               // not skip ahead to find the bracket.
               throw new CommandProcessorException( "ERR_CP_RPAREN_EXPECTED", VelriLix.Properties.Resources.ERR_CP_RPAREN_EXPECTED );
            }
            Advance();
         }
         else if ( CurrTokenType() == ( short ) LexTokenTypes.TOKEN_STRING )
         {
            string temp = CurrTokStringValue();
            Advance();

            OBJ_STRING newString;
            OBJ_STRING.OBJOP_CREATE( temp, out newString );
            m_pCPObjResult = newString;
            AddToTempObjList();
         }
         else if ( CurrTokenType() == ( short ) LexTokenTypes.TOKEN_SCALAR )
         {
            // The scalar token is consumed before AddTempScalar reads CurrTokNumericValue.
            Advance();
            AddTempScalar();
         }
         else
         {
            /* Anything else might be a symbol, so consider it a variable    */
            /* so that it's handled in a uniform manner.  After all, a call  */
            /* could be a zero-argument function call or macro call, which   */
            /* is indistinguishable from a simple symbol.  If it's 		     */
            /* neither a function or subscript call, nt_Variable() will try  */
            /* to find it as a user variable when it returns to nt_Factor(). */
            /* So the following is not legitimate command line input:			 */
            /*    ? "string" 2.34 test                                       */
            /* because it's been considered to be 						           */
            /*    ? "string" * 2 . 34 * test                                 */

            nt_Variable();
         }
      }

      /// <summary>
      /// Only one sign is accepted: unary plus is consumed and has no effect, unary minus is
      /// applied after the element, and a second sign such as --2 reaches nt_Variable and fails.
      /// </summary>
      protected void nt_Factor()
      {
         GetToken();
         // Check to see if first token is a unary operation
         short nUnaryOp = CurrTokenType();
         if ( nUnaryOp == ( short ) LexTokenTypes.TOKEN_PLUS ||
            nUnaryOp == ( short ) LexTokenTypes.TOKEN_MINUS )
         {
            Advance();
         }

         nt_Element();

         OBJ_BASECLASS operand1 = m_pCPObjResult;
         // Because the sign is handled here, below the multiplicative level, -2 * 3 is evaluated
         // as (-2) * 3.
         if ( nUnaryOp == ( short ) LexTokenTypes.TOKEN_MINUS )
         {
            obj_UnOp( ( short ) CP.CP_UNOP_CODES.CP_UNOP_CODE_CHANGESIGN,
               operand1, out m_pCPObjResult );
            AddToTempObjList();
            operand1 = m_pCPObjResult;
         }

         m_pCPObjResult = operand1;
      }

      /// <summary>
      /// Turns an identifier into a value in one of three ways: "(" makes a function call, "["
      /// makes a subscript reference, and anything else is looked up as a variable.
      /// </summary>
      protected void nt_Variable()
      {
         /* First element of a variable should be an identifier    */

         GetToken();
         if ( CurrTokenType() != ( short ) LexTokenTypes.TOKEN_IDENT )
         {
            throw new CommandProcessorException( "ERR_CP_VARNAME_EXPECTED", VelriLix.Properties.Resources.ERR_CP_VARNAME_EXPECTED );
         }

         string identifier = CurrTokStringValue();
         // Starts as an empty array so that f() reaches FunCall with zero arguments instead of
         // null.
         OBJ_BASECLASS[] arguments = new OBJ_BASECLASS[0];

         Advance();

         GetToken();
         switch ( CurrTokenType() )
         {
            case ( short ) LexTokenTypes.TOKEN_LPAREN:
               Advance();
               GetToken();

               // Empty parentheses are tested first because nt_ArgumentList would otherwise try to
               // parse ")" as an expression.
               if ( CurrTokenType() == ( short ) LexTokenTypes.TOKEN_RPAREN )
               {
                  Advance();
                  FunCall( identifier, arguments, out m_pCPObjResult );
                  AddToTempObjList();
                  break;
               }

               nt_ArgumentList( out arguments );

               GetToken();
               if ( CurrTokenType() == ( short ) LexTokenTypes.TOKEN_RPAREN )
               {
                  Advance();
                  FunCall( identifier, arguments, out m_pCPObjResult );
                  AddToTempObjList();
                  break;
               }

               throw new CommandProcessorException( "ERR_CP_RPAREN_EXPECTED", VelriLix.Properties.Resources.ERR_CP_RPAREN_EXPECTED );

            case ( short ) LexTokenTypes.TOKEN_LSQBRACK:
               Advance();
               GetToken();

               // Empty brackets are rejected because a subscript needs at least one selector.
               if ( CurrTokenType() == ( short ) LexTokenTypes.TOKEN_RSQBRACK )
               {
                  throw new CommandProcessorException( "ERR_CP_INVALID_ARRAY_REF", VelriLix.Properties.Resources.ERR_CP_INVALID_ARRAY_REF );
               }

               OBJ_BASECLASS[] args;

               nt_ArgumentList( out args );

               // Slot 0 is left empty for SubReference to fill with the variable's value; for
               // a[2,3] the array becomes {empty, 2, 3}.
               arguments = new OBJ_BASECLASS[args.Length + 1];
               for ( int i = 0; i < args.Length; i++ )
               {
                  arguments[i + 1] = args[i];
               }

               GetToken();
               if ( CurrTokenType() == ( short ) LexTokenTypes.TOKEN_RSQBRACK )
               {
                  Advance();
                  SubReference( identifier, arguments, out m_pCPObjResult );
                  AddToTempObjList();
                  break;
               }

               throw new CommandProcessorException( "ERR_CP_RSQBRACK_EXPECTED", VelriLix.Properties.Resources.ERR_CP_RSQBRACK_EXPECTED );

            default:
               // A bare identifier is looked up only through GetObject; if it is not found, the
               // undefined-symbol error names it.
               if ( !m_pCpClient.m_pCP.GetObject( identifier, out m_pCPObjResult ) )
               {
                  throw new CommandProcessorException( "ERR_CP_UNDEFINED_SYMBOL", string.Format( VelriLix.Properties.Resources.ERR_CP_UNDEFINED_SYMBOL, identifier ) );
               }
               break;
         }
      }

      /// <summary>
      /// Parses a whole command line, which may be empty (null result), an assignment-token line,
      /// an assignment to a variable or an array element, or a plain expression.
      /// </summary>
      protected void nt_InputLine()
      {
         GetToken();
         if ( CurrTokenType() == ( short ) LexTokenTypes.TOKEN_NOTOKEN )
         {
            m_pCPObjResult = null;
         }
         else if ( CurrTokenType() == ( short ) LexTokenTypes.TOKEN_ASSIGN )
         {
            Advance();
            nt_Expression();
         }
         else if ( CurrTokenType() == ( short ) LexTokenTypes.TOKEN_IDENT )
         {
            OBJ_BASECLASS[] args;
            bool fDirectVar;
            string sMemberName = CurrTokStringValue();
            Advance();

            GetToken();
            // fDirectVar is true only for the subscripted form name[...] = value.
            if ( fDirectVar = CurrTokenType() == ( short ) LexTokenTypes.TOKEN_LSQBRACK )
            {
               // Variable assignment to an array element
               Advance();

               nt_ArgumentList( out args );
               OBJ_BASECLASS[] tmpargs = args;
               // Assignment arguments are laid out as [0] value, [1] the array object, [2..] the
               // indices, so a[4] = 7 gives {7, a, 4}.
               args = new OBJ_BASECLASS[tmpargs.Length + 2];
               for ( int i = 0; i < tmpargs.Length; i++ )
               {
                  args[i + 2] = tmpargs[i];
               }
               tmpargs = null;
               GetToken();

               if ( CurrTokenType() != ( short ) LexTokenTypes.TOKEN_RSQBRACK )
               {
                  throw new CommandProcessorException( "ERR_CP_RSQBRACK_EXPECTED", VelriLix.Properties.Resources.ERR_CP_RSQBRACK_EXPECTED );
               }

               Advance();
               // Assigning to an element needs an existing array; the variable is looked up only
               // after the closing bracket has been consumed.
               if ( !m_pCpClient.m_pCP.GetObject( sMemberName, out args[1] ) )
               {
                  throw new CommandProcessorException( "ERR_CP_UNDEFINED_SYMBOL", string.Format( VelriLix.Properties.Resources.ERR_CP_UNDEFINED_SYMBOL, sMemberName ) );
               }
            }
            else
            {
               // For a plain name, slot 1 carries the name as a string object, and the object is
               // recorded as a temporary even if the line turns out not to be an assignment.
               string sTemp = sMemberName;
               OBJ_STRING newString;

               OBJ_STRING.OBJOP_CREATE( sTemp, out newString );
               args = new OBJ_BASECLASS[2];
               args[1] = newString;
               AddToTempObjList( args[1] );
            }

            GetToken();
            if ( CurrTokenType() == ( short ) LexTokenTypes.TOKEN_ASSIGN )
            {
               Advance();
               nt_Expression();

               args[0] = m_pCPObjResult;
               // This check runs after the right-hand side has been evaluated, so any side effects
               // of that expression have already happened when the reserved-name error is thrown.
               if ( sMemberName[0] == '_' )
               {
                  // If the new variable name begins with an underscore, check if variable locking is in effect
                  if ( 0 < m_pCpClient.m_pCP.m_iVarLock )
                     throw new CommandProcessorException( "ERR_CP_RESERVED_VAR_NAME", string.Format( VelriLix.Properties.Resources.ERR_CP_RESERVED_VAR_NAME, sMemberName ) );
               }

               // Save a new variable or modify an existing one in the symbol table
               if ( fDirectVar )
               {
                  // Element assignment is delegated to the registered "_=" function, which
                  // receives the value, the array and the indices in the order built above.
                  FunCall( "_=", args, out m_pCPObjResult );
               }
               else
               {
                  // The result of OBJOP_DUPLICATE, not the evaluated object itself, is stored
                  // under the name and returned as the line's result.
                  args[0].OBJOP_DUPLICATE( out m_pCPObjResult );
                  m_pCpClient.m_pCP.SetObject( sMemberName, m_pCPObjResult );
               }
            }
            else
            {
               // An identifier not followed by an assignment means the line is an expression;
               // SetInputLine(null) is called before nt_Expression parses it.
               SetInputLine( null );
               nt_Expression();
            }
         }
         else
         {
            nt_Expression();
         }
      }

      /// <summary>
      /// Records the current production result; it must be called before the next production
      /// overwrites m_pCPObjResult.
      /// </summary>
      protected void AddToTempObjList()
      {
         m_tempObjList.Add( m_pCPObjResult );
         m_usTempIndex++;
      }

      protected void AddToTempObjList( OBJ_BASECLASS pCPObj )
      {
         m_tempObjList.Add( pCPObj );
         m_usTempIndex++;
      }

      /// <summary>
      /// Creates a scalar from the current token's numeric value and makes it both the current
      /// result and a temporary.
      /// </summary>
      protected void AddTempScalar()
      {
         double temp = CurrTokNumericValue();

         OBJ_SCALAR newScalar;
         OBJ_SCALAR.OBJOP_CREATE( temp, out newScalar );

         m_pCPObjResult = newScalar;
         AddToTempObjList();
      }

      /// <summary>
      /// Called at the start of each analysis unless parameter parsing is on, and when parameter
      /// parsing is switched off.
      /// </summary>
      protected void ResetTempObjList()
      {
         m_tempObjList.Clear();
         m_usTempIndex = 0;
      }

      /// <summary>
      /// Resolves a name in the function table, then lets the function object pick the handler that
      /// matches the argument list; the handler runs with the client returned by fnobj_FindMatch,
      /// not with this parser's client.
      /// </summary>
      protected void FunCall( string funcName, OBJ_BASECLASS[] pFuncArgs, out OBJ_BASECLASS ppResult )
      {
         CCpClient pCpClient;
         OBJ_FUNCTION pFunc;
         if ( !m_pCpClient.m_pCP.m_funcTable.TryGetValue( funcName, out pFunc ) )
         {
            throw new CommandProcessorException( "ERR_CP_UNDEFINED_FUNCTION", string.Format( VelriLix.Properties.Resources.ERR_CP_UNDEFINED_FUNCTION, funcName ) );
         }

         CP_FUNCTIONHANDLER pfnFuncBody;
         pFunc.fnobj_FindMatch( pFuncArgs, out pfnFuncBody, out pCpClient );
         // A known name with no handler for these arguments is reported as an invalid argument
         // list rather than as an undefined function.
         if ( pfnFuncBody == null )
         {
            throw new CommandProcessorException( "ERR_CP_INVALID_ARGLIST", VelriLix.Properties.Resources.ERR_CP_INVALID_ARGLIST );
         }

         pfnFuncBody( pCpClient, pFuncArgs, out ppResult );
      }

      /// <summary>
      /// Evaluates name[selectors] by putting the variable's value in pSelectorArgs[0] and passing
      /// the whole array to the registered "_[]" function.
      /// </summary>
      protected void SubReference( string principalName, OBJ_BASECLASS[] pSelectorArgs, out OBJ_BASECLASS ppResult )
      {
         // test if variable exists
         if ( !m_pCpClient.m_pCP.GetObject( principalName, out pSelectorArgs[0] ) )
         {
            throw new CommandProcessorException( "ERR_CP_UNDEFINED_SYMBOL", string.Format( VelriLix.Properties.Resources.ERR_CP_UNDEFINED_SYMBOL, principalName ) );
         }

         try
         {
            FunCall( "_[]", pSelectorArgs, out ppResult );
         }
         catch ( CommandProcessorException ex )
         {
            // A mismatch inside "_[]" is reported as an invalid array reference; every other
            // command-processor error is rethrown unchanged with its original stack.
            if ( ex.GetCPErrorCode == "ERR_CP_INVALID_ARGLIST" )
            {
               throw new CommandProcessorException( "ERR_CP_INVALID_ARRAY_REF", VelriLix.Properties.Resources.ERR_CP_INVALID_ARRAY_REF );
            }
            throw;
         }
      }

      // ============================================================
      // obj_UnOp()
      //    Apply the unary operator specified by opCode.
      //
      public void obj_UnOp( short opCode, OBJ_BASECLASS pOperand, out OBJ_BASECLASS ppResult )
      {
         // Handle base case efficiently
         Type t = pOperand.GetType();
         // Scalars use the operator's primitive handler stored on the table entry itself; other
         // types need an exact runtime-type match in the entry's overload dictionary.
         if ( t == typeof( OBJ_SCALAR ) )
         {
            m_pCpClient.m_pCP.m_unOpTable[opCode].unOp( m_pCpClient, pOperand, out ppResult );
            return;
         }

         // May be calling an overloaded unary operator with a class type as the operand
         OBJ_UNOPLISTENTRY pTableUnOp = null;
         // Lookup is keyed on the exact runtime type, so a class derived from a registered operand
         // type finds no overload.
         Dictionary<Type, OBJ_UNOPLISTENTRY> m_pOpList = m_pCpClient.m_pCP.m_unOpTable[opCode].pOpList;
         if ( m_pOpList != null )
         {
            m_pOpList.TryGetValue( t, out pTableUnOp );
         }

         if ( pTableUnOp == null )
         {
            // Operator not defined for this type of operand
            throw new CommandProcessorException( "ERR_CP_INVALID_OP_USAGE", "Operator not defined for operand type(s)" );
         }

         pTableUnOp.unOp( m_pCpClient, pOperand, out ppResult );
      }


      // ============================================================
      // obj_BinOp()
      //    Apply the binary operator specified by opCode.

      public void obj_BinOp( short opCode, OBJ_BASECLASS pObj1, OBJ_BASECLASS pObj2, out OBJ_BASECLASS ppResult )
      {
         Type t1 = pObj1.GetType();
         Type t2 = pObj2.GetType();


         // If both operands are scalars, and we are not performing a range operation,
         // then call the function for the primitive operation directly.
         if ( t1 == typeof( OBJ_SCALAR ) && t2 == typeof( OBJ_SCALAR ) && CP.CP_BINOP_CODES.CP_BINOP_CODE_RANGE != (CP.CP_BINOP_CODES) opCode )
         {
            // Scalar pairs skip the overload search; range is excluded and always goes through the
            // list below.
            m_pCpClient.m_pCP.m_binOpTable[opCode].binOp( m_pCpClient, pObj1, pObj2, out ppResult );
            return;
         }

         // We may be calling an overloaded binary operator with a class type as the left operand.
         OBJ_BINOPLISTENTRY pTableBinOp = null;
         List<OBJ_BINOPLISTENTRY> m_pOpList = m_pCpClient.m_pCP.m_binOpTable[opCode].pOpList;
         if ( m_pOpList != null )
         {
            // The scan has no break, so if two entries register the same operand-type pair, the
            // later one in the list is used.
            for ( int i = 0; i < m_pOpList.Count; i++ )
            {
               OBJ_BINOPLISTENTRY opEntry = m_pOpList[i];
               // Both sides must match exactly; registering (A, B) does not cover (B, A).
               if ( opEntry.lOperandType == t1 && opEntry.rOperandType == t2 )
               {
                  pTableBinOp = opEntry;
               }
            }
         }
         if ( pTableBinOp == null )
         {
            throw new CommandProcessorException( "ERR_CP_INVALID_OP_USAGE", "Operator not defined for operand type(s)" );
         }

         pTableBinOp.binOp( m_pCpClient, pObj1, pObj2, out ppResult );
      }

      /// <summary>
      /// The assignment in the condition stores the flag first; turning parsing off clears the
      /// temporary list at once, while turning it on keeps temporaries across analyses until it is
      /// switched off.
      /// </summary>
      public void SetCmdMacParamParsing( bool beginParse )
      {
         if ( !( m_fCmdMacParamParsing = beginParse ) )
            ResetTempObjList();
      }


      /// <summary>
      /// Returns a separate parser with its own temporary list and result field, sharing nothing
      /// with this instance except the client passed in.
      /// </summary>
      public Parse NewParse( CCpClient pCpClient )
      {
         return new Parse( pCpClient );
      }
      /// <summary>
      /// Continues from the lexer's current position without setting new input, so it can parse the
      /// next part of a line already being read.
      /// </summary>
      public void ExprAnalyze( out OBJ_BASECLASS ppResult )
      {
         if ( !m_fCmdMacParamParsing )
            ResetTempObjList();

         nt_Expression();

         ppResult = m_pCPObjResult;
      }
      /// <summary>
      /// Passing null text continues with the input already set, the same as the parameterless
      /// overload.
      /// </summary>
      public void ExprAnalyze( string pExprText, out OBJ_BASECLASS ppResult )
      {
         if ( !m_fCmdMacParamParsing )
            ResetTempObjList();

         if ( pExprText != null )
            SetInputLine( pExprText );

         nt_Expression();

         ppResult = m_pCPObjResult;
      }
      /// <summary>
      /// Unlike ExprAnalyze, this always sets the input and accepts assignments as well as
      /// expressions.
      /// </summary>
      public void InputLineAnalyze( string inputText, out OBJ_BASECLASS ppResult )
      {
         if ( !m_fCmdMacParamParsing )
            ResetTempObjList();

         SetInputLine( inputText );

         nt_InputLine();

         ppResult = m_pCPObjResult;
      }

      /// <summary>
      /// Accepts only a result whose runtime type is exactly OBJ_SCALAR; any other type raises
      /// ERR_CP_SCALAR_EXPR.
      /// </summary>
      public void ScalarExprAnalyze( out double pdResult )
      {
         OBJ_BASECLASS pResult;
         ExprAnalyze( out pResult );

         if ( pResult.GetType() != typeof( OBJ_SCALAR ) )
         {
            throw new CommandProcessorException( "ERR_CP_SCALAR_EXPR", VelriLix.Properties.Resources.ERR_CP_SCALAR_EXPR );
         }

         OBJ_SCALAR pScalar = ( OBJ_SCALAR ) pResult;

         pdResult = pScalar.Value;
      }
      public void ScalarExprAnalyze( string pExprText, out double pdResult )
      {
         OBJ_BASECLASS pResult;
         ExprAnalyze( pExprText, out pResult );

         if ( pResult.GetType() != typeof( OBJ_SCALAR ) )
         {
            throw new CommandProcessorException( "ERR_CP_SCALAR_EXPR", VelriLix.Properties.Resources.ERR_CP_SCALAR_EXPR );
         }

         OBJ_SCALAR pScalar = ( OBJ_SCALAR ) pResult;

         pdResult = pScalar.Value;
      }

      /// <summary>
      /// Accepts only a result whose runtime type is exactly OBJ_STRING and returns its szStr text.
      /// </summary>
      public void StringExprAnalyze( out string stringRslt )
      {
         OBJ_BASECLASS pResult;
         ExprAnalyze( out pResult );

         if ( pResult.GetType() != typeof( OBJ_STRING ) )
         {
            throw new CommandProcessorException( "ERR_CP_STRING_EXPR", VelriLix.Properties.Resources.ERR_CP_STRING_EXPR );
         }

         OBJ_STRING pString = ( OBJ_STRING ) pResult;
         stringRslt = pString.szStr;
      }

      public void StringExprAnalyze( string pExprText, out string stringRslt )
      {
         OBJ_BASECLASS pResult;
         ExprAnalyze( pExprText, out pResult );

         if ( pResult.GetType() != typeof( OBJ_STRING ) )
         {
            throw new CommandProcessorException( "ERR_CP_STRING_EXPR", VelriLix.Properties.Resources.ERR_CP_STRING_EXPR );
         }

         OBJ_STRING pString = ( OBJ_STRING ) pResult;
         stringRslt = pString.szStr;
      }
   }

   /// <summary>
   /// Numbering starts at 2, so ELSE_STMT through NONCONTROL_STMT take the values 3 to 9 in
   /// declaration order.
   /// </summary>
   internal enum MacroLogic : int
   {
      IF_STMT = 2,
      ELSE_STMT,
      ENDIF_STMT,
      WHILE_STMT,
      ENDWHILE_STMT,
      ON_ERROR_STMT,
      GENERATE_ERROR_STMT,
      NONCONTROL_STMT
   };

   internal enum MacroParseStyles : int
   {
      NO_STYLE = 0,
      STYLE_A,
      STYLE_B
   };
}
