/*
 * Supplies the directory that holds the XSD files and checks at construction that scenarios.xsd
 * exists there, throwing FileNotFoundException otherwise. The default constructor uses
 * Resources/xsd/ next to the executing assembly.
 */
using System.IO;
using System.Reflection;

namespace Tormetro.ConnectId.Sdk.Core.XsdValidation
{
	public class XsdSchemasDirectoryResolver : IDirectoryResolver
	{
		private readonly DirectoryInfo directoryContainingXsdFiles;

		public XsdSchemasDirectoryResolver() :
			this(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Resources/xsd/"))
		{
		}

		public XsdSchemasDirectoryResolver(string directoryContainingXsdFiles)
		{
			ValidateScenariosXsdFileExists(directoryContainingXsdFiles);
			// The file is checked only here; a file removed later is reported when XsdSchemaHelper
			// loads it.
			this.directoryContainingXsdFiles = new DirectoryInfo(directoryContainingXsdFiles);
		}

		public DirectoryInfo GetDirectory()
		{
			return directoryContainingXsdFiles;
		}

		private static void ValidateScenariosXsdFileExists(string directoryContainingXsdFiles)
		{
			var scenariosXsdFileName = "scenarios.xsd";

			if (!File.Exists(Path.Combine(directoryContainingXsdFiles, scenariosXsdFileName)))
			{
				throw new FileNotFoundException(scenariosXsdFileName + " file could not be found in the following location: " +
												directoryContainingXsdFiles);
			}
		}
	}
}
