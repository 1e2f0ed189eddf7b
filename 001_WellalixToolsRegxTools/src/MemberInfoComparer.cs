/*
 * Orders reflection members by Name with Comparer.Default, which compares strings using the
 * current culture. Both arguments must be MemberInfo, or the cast throws InvalidCastException.
 */
using System.Collections;
using System.Reflection;

namespace Wellalix.Tools.RegxTools
{
    /// <summary>
    /// Summary description for MemberInfoComparer.
    /// </summary>
    internal class MemberInfoComparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y)
        {
            System.Reflection.MemberInfo mix = (System.Reflection.MemberInfo)x;
            System.Reflection.MemberInfo miy = (System.Reflection.MemberInfo)y;
            return Comparer.Default.Compare(mix.Name, miy.Name);
        }
        #endregion
    }
}
