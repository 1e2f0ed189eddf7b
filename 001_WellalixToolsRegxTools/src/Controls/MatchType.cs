namespace Wellalix.Tools.RegxTools.Controls
{
    /// <summary>
    /// What a regex test run does with the pattern.
    /// </summary>
    public enum MatchType
    {
        Match,
        MatchAll,
        Replace,
        ReplaceAll,
        Split
    }
}
