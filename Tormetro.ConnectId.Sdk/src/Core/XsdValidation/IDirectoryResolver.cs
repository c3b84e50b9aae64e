/*
 * Returns a DirectoryInfo from a source the implementer chooses; callers pass no path.
 */
using System.IO;

namespace Tormetro.ConnectId.Sdk.Core.XsdValidation
{
    public interface IDirectoryResolver
    {
        DirectoryInfo GetDirectory();
    }
}
