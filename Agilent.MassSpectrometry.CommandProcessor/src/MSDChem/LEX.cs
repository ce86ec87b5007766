/*
 * Splits a command line into tokens one at a time. GetToken classifies the token at m_LexPos,
 * stores its type and any numeric or text value, records in m_LookAhead where it ends, and marks
 * it cached. Calling GetToken again before Advance therefore returns the same token without
 * rescanning. Advance moves m_LexPos to that end and clears the cache, so callers loop GetToken,
 * read CurrTokenType and the values, then Advance. Numbers go through one regular expression
 * shared by all instances and are converted with the invariant culture, and identifiers are
 * checked against the AND, OR and NOT keywords.
 */
using System.Text;
using System;
using System.Text.RegularExpressions;
using System.Globalization;

namespace Agilent.MassSpectrometry.MSDChem
{
	/// <summary>
	/// The command string processing is delegated to a special class, which called Lex.  
    /// The sole purpose of Lex is to store the command string and to transform it into a list 
    /// of words and symbols called tokens. This process is known as lexical analysis of the string 
    /// (and Lex is short for lexical analyzer). Lex also keeps track of the strings 
    /// that have already been processed so it may proceed with the new ones. 
    /// Note that the string isn't being copied. That means the object must exist while 
    /// Lex is being used to process its contents.
	/// </summary>
	public class Lex
	{
        public const short TOK_PLUS	   =  0;
		public const short TOK_MINUS	=  1;
		public const short TOK_MULT	   =  2;
        public const short TOK_DIV	   =  3;
        public const short TOK_LESS	   =  4;
        public const short TOK_GREATER =  5;
        public const short TOK_LESSEQ  =  6;
        public const short TOK_GREATEREQ = 7;
        public const short TOK_NOTEQ	= 8;
        public const short TOK_EQUAL	= 9;
		public const short TOK_AND	   = 10;
        public const short TOK_OR		= 11;
		public const short TOK_COLON	= 12;
        public const short TOK_NOT	   =13;
        public const short TOK_LPAREN =14;
		public const short TOK_RPAREN	=15;
		public const short TOK_LSQBRACK	=16;
		public const short TOK_RSQBRACK	=17;
        public const short TOK_COMMA	=18;
		public const short TOK_POUND    =19;
        public const short TOK_IDENT	=20;
        public const short TOK_NUMERAL	= 21;
        public const short TOK_STRING	= 22;
		public const short TOK_EOI	   = 23;
        public const short TOK_INVALID	= -1;

        /// <summary>
        /// m_dValue and m_sValue are overwritten only by tokens that carry a value, so after a
        /// punctuation token they still hold the previous number or text.
        /// </summary>
        protected double m_dValue;

		protected string m_sValue;
        protected short m_tokenId = TOK_INVALID;

		protected bool  m_fTokenCached;		// Whether the input line is one token already

	    private String m_InputLine;

        /// <summary>
        /// m_LexPos is where the current token starts; once GetToken has run, m_LookAhead points
        /// just past its end.
        /// </summary>
        private int m_LexPos;
        private int m_LookAhead;

		// Variables to support strtod and strtol
        private static System.Text.RegularExpressions.Regex m_strtod;

        public static System.Text.RegularExpressions.Regex GetStrtod()
        {
            return m_strtod;
        }
        /// <summary>
        /// Built once for all instances: an optional sign, digits, an optional point and fraction,
        /// and an optional exponent, anchored with ^ so it only matches at the start of the input.
        /// </summary>
        static Lex()
        {
            String initval = @"^([+-]?\d+\.?\d*)([eE][-+]?[\d]+)?";
            m_strtod = new System.Text.RegularExpressions.Regex(initval);
        }

        /// <summary>
        /// No line is set here, so SetInputLine must be called before GetToken.
        /// </summary>
        public Lex()
        {
            m_InputLine = null;
            m_fTokenCached = false;
            m_LexPos = 0;
            m_LookAhead = 0;
		}

        public Lex(String inputLine)
        {
            this.m_InputLine = inputLine;
            m_fTokenCached = false;
            m_LexPos = 0;
            m_LookAhead = 0;
	    }

        /// <summary>
        /// This is the method we'll call to feed Lex the remaining command 
        /// string it'll be processing.
        /// </summary>
        public virtual void GetToken()
        {
            int n;
            short recognized = 0;

            // A cached token is kept until Advance, so repeated calls return the same result.
            if (m_fTokenCached)
                return;

            m_fTokenCached = true;
            // Starts as TOK_INVALID, so a character that no branch below matches, or an
            // unterminated quoted string, leaves the token invalid.
            m_tokenId = TOK_INVALID;
            // Only spaces and tabs are skipped.
            m_LexPos = SkipWhitespace(m_LexPos);

            // At the end of the line the look-ahead stays at the end, so Advance followed by
            // GetToken keeps returning TOK_EOI.
            if (m_LexPos == m_InputLine.Length)
            {
                m_LookAhead = m_LexPos;
                m_tokenId = TOK_EOI; // we're done

                return;
            }

            char ch = m_InputLine[m_LexPos];

            // Identifiers start with a letter or underscore, and keywords are checked only after
            // the whole word is read, so "ANDY" stays an identifier.
            if (Char.IsLetter(ch) || ch == '_')
            {	
                GetIdent(m_LexPos, out m_LookAhead);
                n = m_LookAhead - m_LexPos;
                m_sValue = m_InputLine.Substring(m_LexPos, n);
                m_tokenId = CheckKeywords(m_sValue);
            }
            else if (Char.IsDigit(ch) || ch == '.')
            {
                // A leading sign is never part of the number here, because '+' and '-' are lexed
                // as separate operators; a leading '.' is handled inside DormerexCPCom_strtod.
                m_dValue = DormerexCPCom_strtod(m_LexPos, out m_LookAhead);
                m_tokenId = TOK_NUMERAL;
            }
            else if (ch == '"')
            {
                // In double-quoted strings a doubled quote "" stands for one quote character. For
                // "ab""c" the scan stops at the last quote with recognized 6, the text between the
                // quotes is ab""c, and ProcessEmbeddedQuotes turns it into ab"c.
                recognized = 1;
                bool embed = false;
                for ( ; ; )
                {
                    // If the line ends before a closing quote, GetToken returns with the token
                    // still TOK_INVALID.
                    if (m_InputLine.Length <= m_LexPos + recognized)
                        return;

                    if (m_InputLine[m_LexPos + recognized] == '"')
                    {
                        if (m_InputLine.Length <= m_LexPos + recognized + 1 || m_InputLine[m_LexPos + recognized + 1] != '"')
                        {
                            break;
                        }
                        else
                        {
                            embed = true;
                            ++recognized;
                        }
                    }
                    recognized++;
                }
                
                // The + 1 steps past the closing quote.
                m_LookAhead = m_LexPos + recognized + 1;
                m_sValue = m_InputLine.Substring(m_LexPos + 1, recognized - 1);
                if (embed == true) 
                    ProcessEmbeddedQuotes(ref this.m_sValue);
                m_tokenId = TOK_STRING;
            }else if (ch == '`')
            {  
                // Backtick strings close with an apostrophe, and each inner backtick needs its own
                // apostrophe. For `a`b'c' the inner backtick raises the count to 2, the first
                // apostrophe lowers it to 1, and the second apostrophe ends the string, giving
                // a`b'c.
                recognized = 1;
                short quoteCount = 1;
                for (; ; )
                {
                    if (m_InputLine.Length <= m_LexPos + recognized)
                        return;

                    if (m_InputLine[m_LexPos + recognized] == '\'')
                    {// to match the very first one
                        if (quoteCount == 1)
                        {
                            break;
                        }
                        else
                        {
                            quoteCount--;
                        }
                    }

                    if (m_InputLine[m_LexPos + recognized] == '`')
                    {
                        quoteCount++;
                    }
                    recognized++;
                }

                m_LookAhead = m_LexPos + recognized + 1;
                m_sValue = m_InputLine.Substring(m_LexPos + 1, recognized - 1);
                m_tokenId = TOK_STRING;
            }
            else if (ch == '(')
            {
                m_LookAhead = m_LexPos + 1;
                m_tokenId = TOK_LPAREN;
            }
            else if (ch == ')')
            {
                m_LookAhead = m_LexPos + 1;
                m_tokenId = TOK_RPAREN;
            }
            else if (ch == '[')
            {
                m_LookAhead = m_LexPos + 1;
                m_tokenId = TOK_LSQBRACK;
            }
            else if (ch == ']')
            {
                m_LookAhead = m_LexPos + 1;
                m_tokenId = TOK_RSQBRACK;
            }
            else if (ch == ',')
            {
                m_LookAhead = m_LexPos + 1;
                m_tokenId = TOK_COMMA;
            }
            else if (ch == '=')
            {
                m_LookAhead = m_LexPos + 1;
                m_tokenId = TOK_EQUAL;
            }
            else if (ch == ':')
            {
                m_LookAhead = m_LexPos + 1;
                m_tokenId = TOK_COLON;
            }
            else if (ch == '+')
            {
                m_LookAhead = m_LexPos + 1;
                m_tokenId = TOK_PLUS;
            }
            else if (ch == '-')
            {
                m_LookAhead = m_LexPos + 1;
                m_tokenId = TOK_MINUS;
            }
            else if (ch == '*')
            {
                m_LookAhead = m_LexPos + 1;
                m_tokenId = TOK_MULT;
            }
            else if (ch == '/')  
            {
                m_LookAhead = m_LexPos + 1;
                m_tokenId = TOK_DIV;
            }
            else if (ch == '>')
            {
                // The two-character form is checked first, with a bounds test so that a '>' at the
                // very end of the line is read as TOK_GREATER.
                if (m_LexPos + 1 < m_InputLine.Length && m_InputLine[m_LexPos + 1] == '=')
                {
                    m_LookAhead = m_LexPos + 2;
                    m_tokenId = TOK_GREATEREQ;
                }
                else // the char is '>' 
                {
                    m_LookAhead = m_LexPos + 1;
                    m_tokenId =TOK_GREATER;
                }
            }
            else if (ch == '<')
            {
                // Both <= and <> are recognized here, and <> gives TOK_NOTEQ.
                if (m_LexPos + 1 < m_InputLine.Length && m_InputLine[m_LexPos + 1] == '=')
                {
                    m_LookAhead = m_LexPos + 2;
                    m_tokenId = TOK_LESSEQ;
                }
                else if (m_LexPos + 1 < m_InputLine.Length && m_InputLine[m_LexPos + 1] == '>')
                {
                    m_LookAhead = m_LexPos + 2;
                    m_tokenId = TOK_NOTEQ;
                }
                else // the char is '<' 
                {
                    m_LookAhead = m_LexPos + 1;
                    m_tokenId = TOK_LESS;
                }
            }
            else if (ch == '#')
            {
                m_LookAhead = m_LexPos + 1;
                m_tokenId = TOK_POUND;
            }
        }

        // In this overloaded function we use a regular expression to parse out a number from
        // the front of the String
        private static double _tcstod(String p, out int numCharsChomped)
        {
            // Returns 0 with numCharsChomped set to 0 when nothing matches. For example, "12.5e3x"
            // matches "12.5e3", which is six characters and gives 12500.
            Match match = GetStrtod().Match(p);
            numCharsChomped = 0;
            if (match.Success)
            {
                String matchedString = match.Groups[0].Value;
                numCharsChomped = matchedString.Length;
                return Convert.ToDouble(matchedString, CultureInfo.InvariantCulture);
            }
            else
                return 0.0;
        }

        private void ProcessEmbeddedQuotes(ref String stringToFix)
        {
            StringBuilder builder = new StringBuilder();
            int j;
            // Starts at a value that is never a quote, so the first character is always appended.
            char pch = (char)65535;
            for (j = 0; j < stringToFix.Length; j++)
            {
                char ch = stringToFix[j];
                if (pch != '"')
                {
                    builder.Append(ch);
                }
                else
                {
                    if ('"' == ch)
                    {
                        // Resetting to '\0' after a skipped quote makes the next quote start a
                        // fresh pair, so four quotes in a row become two.
                        pch = '\0';
                        continue; // skip the redundant one.
                    }
                    else
                    {
                        builder.Append(ch);
                    }
                }
                pch = ch;
            }
            stringToFix = builder.ToString();
        }

        protected int SkipWhitespace(int p)
        {
            int i;
            for (i = p; i < m_InputLine.Length; i++)
            {
                if (m_InputLine[i] != ' ' && m_InputLine[i] != '\t')
                    break;
            }
            return i;
        }

        /// <summary>
        /// Scanning starts one past nptr because GetToken already checked that first character.
        /// Letters, digits and underscores continue the name, and one trailing '$' is kept, so
        /// "name$ = 1" yields "name$".
        /// </summary>
        private void GetIdent(int nptr, out int endptr)
        {
            int i;
            for (i = nptr + 1; i < m_InputLine.Length; i++)
            {
                if (!Char.IsLetterOrDigit(m_InputLine[i]) && m_InputLine[i] != '_')
                    break;
            }

            if (i < m_InputLine.Length && m_InputLine[i] == '$')
                i++;

            endptr = i;
        }

        /// <summary>
        /// The comparison ignores case, so "and", "Or" and "NOT" all become operators.
        /// </summary>
        protected static short CheckKeywords(String nptr)
        {

            if (nptr.Equals("OR", StringComparison.CurrentCultureIgnoreCase))
                return TOK_OR;
            if (nptr.Equals("AND", StringComparison.CurrentCultureIgnoreCase))
                return TOK_AND;
            if (nptr.Equals("NOT", StringComparison.CurrentCultureIgnoreCase))
                return TOK_NOT;
            return TOK_IDENT;
        }

        protected  double DormerexCPCom_strtod(int nptr, out int endptr)
        {
            // The regular expression needs a digit before the point, so a "0" is prepended. ".5x"
            // is parsed as "0.5x", which matches "0.5" (three characters), and endptr subtracts
            // one for the added "0", landing two past nptr.
            if (m_InputLine[nptr] == '.')
            {
                StringBuilder strtodLicious = new StringBuilder();
                strtodLicious.Append('0');
                strtodLicious.Append(m_InputLine.Substring(nptr, m_InputLine.Length - nptr));
                int numCharsChomped;
                double returnDbl = _tcstod(strtodLicious.ToString(), out numCharsChomped);
                endptr = nptr + numCharsChomped - 1; // The first numeral is skipped if it is a '.'.
                return returnDbl;
            }
            else
            {
                int numCharsChomped;
                double returnDbl = _tcstod(m_InputLine.Substring(nptr, m_InputLine.Length - nptr), out numCharsChomped);
                endptr = nptr + numCharsChomped;
                return returnDbl;
            }
        }

        /// <summary>
        /// Commits the token found by the last GetToken by moving to its end, and the next GetToken
        /// then scans from there.
        /// </summary>
        public void Advance()
        {
            m_LexPos = m_LookAhead;
            m_fTokenCached = false;
        }

		public double CurrTokNumericValue()
		{
			return m_dValue;
        }

        public String CurrTokStringValue()
        {
            return m_sValue;
        }

        public bool IsTokenCached()
        {
            return m_fTokenCached;
        }
        
        public short CurrTokenType()
        {
            return m_tokenId;
		}

        /// <summary>
        /// Returns the whole stored line, however much of it has been consumed.
        /// </summary>
        public String GetUnprocessedInputLine()
        {
            return m_InputLine;
        }

        /// <summary>
        /// A null argument keeps the current line but still rewinds to its start.
        /// </summary>
        public void SetInputLine(string inputLine)
        {
            if (inputLine != null)
                this.m_InputLine = inputLine;
            this.m_LexPos = 0;
            m_fTokenCached = false;
        }

		/// <summary>
		/// Get the unprocessed portion of the command string
		/// </summary>
		/// <param name="inputLine">out param to store the residue in</param>
        private void GetInputLine(out string inputLine)
        {
            if (m_InputLine != null)
            {
                inputLine = m_InputLine.Substring(m_LexPos, this.m_InputLine.Length - m_LexPos);
            }
            else
                inputLine = null;
		}

        /// <summary>
        /// Returns the text from m_LexPos on, which still includes a token that was scanned but not
        /// yet passed by Advance.
        /// </summary>
        public String GetInputLine()
        {
            if (m_InputLine == null)
                return null;
            return m_InputLine.Substring(m_LexPos);
        }
	}
}
