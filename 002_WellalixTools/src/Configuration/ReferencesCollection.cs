using System.Collections;

namespace Wellalix.Tools.Configuration
{
	/// <summary>
	/// Contains the paths of referenced assemblies.
	/// </summary>
	public class ReferencesCollection : CollectionBase
	{
		public int Add(string reference)
		{
			return InnerList.Add(reference);
		}

		/// <summary>
		/// Adds every reference the list does not already hold.
		/// </summary>
		public void AddRange(ReferencesCollection references)
		{
			foreach (string reference in references)
			{
				if (!InnerList.Contains(reference))
				{
					InnerList.Add(reference);
				}
			}
		}

		public void Remove(string reference)
		{
			InnerList.Remove(reference);
		}

		public string[] ToStringArray()
		{
			return (string[]) InnerList.ToArray(typeof(string));
		}

		public string this[int index]
		{
			get { return (string) InnerList[index]; }
			set { InnerList[index] = value; }
		}
	}
}
