using System.IO;
using System.Xml.Serialization;

namespace Wellalix.Tools.Configuration
{
	/// <summary>
	/// A set of snippet files with their references, saved as an XML .scproj file.
	/// </summary>
	public class SnippetProject
	{
		private SnippetInfoCollection _infos = new SnippetInfoCollection();
		private ReferencesCollection _references = new ReferencesCollection();
		private int _selectedIndex;

		/// <summary>
		/// Index of the snippet that was selected when the project was saved.
		/// </summary>
		public int SelectedIndex
		{
			get { return _selectedIndex; }
			set { _selectedIndex = value; }
		}

		public ReferencesCollection References
		{
			get { return _references; }
		}

		public SnippetInfoCollection Infos
		{
			get { return _infos; }
		}

		public void Save(string filename)
		{
			using (StreamWriter writer = new StreamWriter(filename))
			{
				new XmlSerializer(typeof(SnippetProject)).Serialize(writer, this);
			}
		}

		public static SnippetProject Load(string filename)
		{
			using (StreamReader reader = new StreamReader(filename))
			{
				return (SnippetProject) new XmlSerializer(typeof(SnippetProject)).Deserialize(reader);
			}
		}
	}
}
