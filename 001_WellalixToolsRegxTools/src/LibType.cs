namespace Wellalix.Tools.RegxTools
{
    /// <summary>
    /// The kind of favourites library: code snippets or regular expressions.
    /// </summary>
    public enum LibType
    {
        Code,
        RegularExpression
    }
}
