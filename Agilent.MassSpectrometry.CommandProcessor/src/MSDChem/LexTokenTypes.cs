namespace Agilent.MassSpectrometry.MSDChem
{
    /// <summary>
    /// The parser's names for the token codes that Lex.CurrTokenType reports. The binary-operator
    /// tokens double as the opcodes of the binary-operator table, so the values are Lex's own.
    /// </summary>
    public enum LexTokenTypes : short
    {
        TOKEN_PLUS = Lex.TOK_PLUS,
        TOKEN_MINUS = Lex.TOK_MINUS,
        TOKEN_STAR = Lex.TOK_MULT,
        TOKEN_SLASH = Lex.TOK_DIV,
        TOKEN_LESS = Lex.TOK_LESS,
        TOKEN_GREATER = Lex.TOK_GREATER,
        TOKEN_LESSEQUAL = Lex.TOK_LESSEQ,
        TOKEN_GREATEREQUAL = Lex.TOK_GREATEREQ,
        TOKEN_NOTEQUAL = Lex.TOK_NOTEQ,
        TOKEN_EQUAL = Lex.TOK_EQUAL,
        TOKEN_ASSIGN = Lex.TOK_EQUAL,
        TOKEN_AND = Lex.TOK_AND,
        TOKEN_OR = Lex.TOK_OR,
        TOKEN_RANGE = Lex.TOK_COLON,
        TOKEN_NOT = Lex.TOK_NOT,
        TOKEN_LPAREN = Lex.TOK_LPAREN,
        TOKEN_RPAREN = Lex.TOK_RPAREN,
        TOKEN_LSQBRACK = Lex.TOK_LSQBRACK,
        TOKEN_RSQBRACK = Lex.TOK_RSQBRACK,
        TOKEN_COMMA = Lex.TOK_COMMA,
        TOKEN_IDENT = Lex.TOK_IDENT,
        TOKEN_SCALAR = Lex.TOK_NUMERAL,
        TOKEN_STRING = Lex.TOK_STRING,
        TOKEN_NOTOKEN = Lex.TOK_EOI
    }

    /// <summary>
    /// Operator codes: unary codes index the unary-operator table, binary codes the binary one.
    /// </summary>
    public static class CP
    {
        public enum CP_UNOP_CODES : short
        {
            CP_UNOP_CODE_CHANGESIGN = CommandProcessor.UNOP_NEGATE,
            CP_UNOP_CODE_NOT = CommandProcessor.UNOP_NOT
        }

        public enum CP_BINOP_CODES : short
        {
            CP_BINOP_CODE_RANGE = Lex.TOK_COLON
        }
    }
}
