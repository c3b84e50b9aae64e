/*
 * Finds scenarios.xsd, by default in Resources/Xsd beside the executing assembly or else in a
 * given directory, and returns its path only if the file exists, otherwise throwing
 * FileNotFoundException.
 */
namespace Tormetro.ConnectId.Sdk.Core.XsdValidation
{
    using System.IO;
    using System.Reflection;

    public class PathToScenariosXsdResolver : IPathResolver
    {
        private const string ScenariosFileName = "scenarios.xsd";
        private readonly string directoryContainingXsdFiles;

        public PathToScenariosXsdResolver() : this(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Resources/Xsd/"))
        {
        }

        public PathToScenariosXsdResolver(string directoryContainingXsdFiles)
        {
            this.directoryContainingXsdFiles = directoryContainingXsdFiles;
        }

        public string GetPath()
        {
            var xsdPath = Path.Combine(directoryContainingXsdFiles, ScenariosFileName);
            // Checked on each call rather than at construction, so a missing file only surfaces
            // when GetPath runs.
            if (!File.Exists(xsdPath))
            {
                throw new FileNotFoundException($"{ScenariosFileName} file could not be found in the following location: {directoryContainingXsdFiles}", xsdPath);
            }

            return xsdPath;
        }
    }
}
