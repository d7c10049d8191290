/// <summary>
/// Four token kinds, with End last at value three after Sign, Word and Number.
/// </summary>
public enum TokenType
{
    Sign,
    Word,
    Number,
    End
}
