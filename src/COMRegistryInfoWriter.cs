using System;
using System.IO;
using System.Reflection;

namespace Mivilix.CapeOpenToolkit.UnitProxy
{
	/// <summary>
	/// Writes the registry entries that register a unit type of an assembly as a COM class.
	/// </summary>
	public class COMRegistryInfoWriter
	{
		Assembly assembly;
		Type unitType;

		/// <summary>
		/// Loads the assembly file and takes the unit type by its full name.
		/// </summary>
		public COMRegistryInfoWriter(string assemblyFile, string unitFullName)
		{
			assembly = Assembly.LoadFile(assemblyFile);
			unitType = assembly.GetType(unitFullName, true);
		}

		/// <summary>
		/// Writes the registration as a registry script to the stream.
		/// </summary>
		public void Write(Stream stream)
		{
			StreamWriter writer = new StreamWriter(stream);
			writer.Write(@"REGEDIT4

[HKEY_CLASSES_ROOT\{0}]
@=""{0}""

[HKEY_CLASSES_ROOT\{0}\CLSID]
@=""{1}""

[HKEY_CLASSES_ROOT\CLSID\{1}]
@=""{0}""

[HKEY_CLASSES_ROOT\CLSID\{1}\InprocServer32]
@=""mscoree.dll""
""ThreadingModel""=""Both""
""Class""=""{0}""
""Assembly""=""{2}""
""RuntimeVersion""=""{3}""
""CodeBase""=""{4}""

[HKEY_CLASSES_ROOT\CLSID\{1}\ProgId]
@=""{0}""

[HKEY_CLASSES_ROOT\CLSID\{1}\Implemented Categories\{{678C09A1-7D66-11D2-A67D-00105A42887F}}]

[HKEY_CLASSES_ROOT\CLSID\{1}\Implemented Categories\{{678C09A5-7D66-11D2-A67D-00105A42887F}}]
", unitType.FullName, unitType.GUID.ToString("B").ToUpper(), assembly.FullName, assembly.ImageRuntimeVersion, assembly.CodeBase);
			writer.Flush();
		}
	}
}
