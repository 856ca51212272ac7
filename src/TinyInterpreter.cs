/*
 * Defines the token kinds and a token that pairs a kind with its source text.
 */
using System;

public enum TokenType
{
    // Reserved Keywords
    IF, THEN, ELSE, END, REPEAT, UNTIL, READ, WRITE,

    // Multicharacter Tokens
    ID, NUM,

    // Special Symbols
    ASSIGN, RPAREN, LPAREN, SEMI, EQ, LT, PLUS, MINUS, TIMES, DIV
}

public class Token
{
    public Token(TokenType type, string value)
    {
        Value = value;
        Type = type;
    }

    #region Properties
    /// <summary>
    /// The setters are private, so a token's type and value are fixed when it is constructed.
    /// </summary>
    public string Value
    {
        get;
        private set;
    }

    public TokenType Type
    {
        get;
        private set;
    }
    #endregion
}
