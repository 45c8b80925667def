/*
 * Takes an assembly path and a unit type's full name, has COMRegistryInfoWriter write registration
 * data for that type into RegistrationInfo.reg beside the assembly, then opens that file through
 * the shell. Bad arguments print usage and wait for Enter.
 */
using System;
using System.IO;
using Mivilix.CapeOpenToolkit.UnitProxy;
using System.Diagnostics;

namespace Mivilix.CapeOpenToolkit.RegUnitAsm
{
	class Program
	{
		static void Main(string[] args)
		{
			string assemblyFile;
			string workingDir;
			string unitFullName;
			FileStream outFile = null;

			assemblyFile = "";
			workingDir = "";
			unitFullName = "";
			
			//Paramter ueberpruefen
			if (args.Length != 2)
			{
				Console.WriteLine("Error: Invalid Arguments");
                Console.WriteLine();
				WriteUsage();
                Console.ReadLine();
				return;
			}

			if (!File.Exists(args[0]))
			{
				Console.WriteLine("Error: The input file does not exist");
                Console.WriteLine();
				WriteUsage();
                Console.ReadLine();
				return;
			}

			// Resolving the full path first lets a relative argument work, e.g. "Unit.dll" becomes
			// the current directory.
			workingDir = Path.GetDirectoryName(Path.GetFullPath(args[0]));
			assemblyFile = Path.Combine(workingDir, Path.GetFileName(args[0]));
			// FileMode.Create overwrites any existing RegistrationInfo.reg there.
			outFile = new FileStream(workingDir + "\\RegistrationInfo.reg", FileMode.Create); 

			unitFullName = args[1];

			//Aufrufen der Routine
			try
			{
				COMRegistryInfoWriter writer = new COMRegistryInfoWriter(assemblyFile, unitFullName);
				writer.Write(outFile);

				outFile.Flush();
			}
			finally
			{
				// Closing in finally releases the file even when the writer throws; the exception
				// then skips Process.Start.
				outFile.Close();
			}
			Process.Start(workingDir + "\\RegistrationInfo.reg");

		}

		static void WriteUsage()
		{
			Console.WriteLine("USAGE:"
				+ Environment.NewLine
				+ "RegUnitAsm.exe <assembly name> <unit type full name>");
		}

	}
}
