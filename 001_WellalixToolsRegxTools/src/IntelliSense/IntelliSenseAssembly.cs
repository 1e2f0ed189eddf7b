/*
 * An XML-serializable entry naming an assembly. Include, written as an XML attribute, defaults to
 * true in both constructors, and AssemblyName defaults to empty.
 */
using System.Windows.Forms;
using System.Reflection;
using System.Xml.Serialization;

namespace Wellalix.Tools.RegxTools.IntelliSense
{
    internal class IntelliSenseAssembly
    {
        public string AssemblyName;
        [XmlAttribute]
        public bool Include;

        public IntelliSenseAssembly()
        {
            Include = true;
            AssemblyName = "";
        }

        public IntelliSenseAssembly(string assemblyName)
        {
            Include = true;
            AssemblyName = "";
            this.AssemblyName = assemblyName;
        }

    }
}
