/*
 * Pairs the start settings of one OpenSSL run with the file that run must produce, so
 * GenerateCertificateStep can check the result.
 */
using System.Diagnostics;

namespace Tormetro.ConnectServiceBus.Sdk.Console
{
    public class OpenSSLInfo
    {
        public ProcessStartInfo StartInfo { get; set; }
        public string GeneratedFilePath { get; set; }

        public OpenSSLInfo(ProcessStartInfo startInfo, string generatedFilePath)
        {
            StartInfo = startInfo;
            GeneratedFilePath = generatedFilePath;
        }
    }
}
