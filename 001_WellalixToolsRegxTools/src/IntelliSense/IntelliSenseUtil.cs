namespace Wellalix.Tools.RegxTools.IntelliSense
{
    /// <summary>
    /// State of the IntelliSense data.
    /// </summary>
    internal static class IntelliSenseUtil
    {
        /// <summary>
        /// Whether method information is held in memory. This program loads none, so it is false.
        /// </summary>
        public static bool IsLoaded
        {
            get { return false; }
        }
    }
}
