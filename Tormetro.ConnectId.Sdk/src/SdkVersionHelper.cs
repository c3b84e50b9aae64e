namespace Tormetro.ConnectId.Sdk
{
    /// <summary>
    /// The value of the "version" property of sent messages: the technology and this library's
    /// version.
    /// </summary>
    internal static class SdkVersionHelper
    {
        public static string TechnologyWithVersion { get; } =
            $".NET-{typeof(SdkVersionHelper).Assembly.GetName().Version}";
    }
}
