/*
 * Uploads the certificate bytes held in the shared state to the chosen environment, using the
 * client id and secret key from the parsed arguments. If authentication fails, it runs the
 * environment and credential prompts again through three other steps and then calls itself. If
 * authorization fails, it only reports the problem and waits for Enter.
 */
using System.Threading.Tasks;
using Tormetro.ConnectServiceBus.Sdk.Authentication;
using Tormetro.ConnectServiceBus.Sdk.Logging;

namespace Tormetro.ConnectServiceBus.Sdk.Console.ProgramSteps
{
    public class UploadCertificateStep : IProgramStep
    {
        public async Task Process(ProgramState state)
        {
            // Trimmed here because values typed at the prompt may carry stray spaces.
            var clientId = state.Arguments.ClientId.Trim();
            var secretKey = state.Arguments.SecretKey.Trim();

            // The client is built from state.Environment, so ValidateAndProcessEnvironmentStep
            // must have run before this step.
            var client = new TormetroConnectServiceBusCertificateClient(state.Environment, new ClientCredentials(clientId, secretKey), new NullLogger());

            try
            {
                await client.UploadCertificate(state.CertificateContent).ConfigureAwait(false);

                System.Console.WriteLine("Public certificate was successfully uploaded to " + state.Environment.Name + " Environment.");
                // Waits for a key so the user can read the success message before the step
                // returns.
                System.Console.ReadKey();
            }
            catch (AuthenticationException)
            {
                System.Console.WriteLine("Provided client credentials are invalid. Please try provide your credentials once again or contact system administrator.");
                // Clearing all three forces the prompts to ask again before the retry.
                state.Arguments.ClientId = null;
                state.Arguments.SecretKey = null;
                state.Arguments.EnvironmentCode = null;
                // The order matters: the environment code is read and turned into
                // state.Environment before the credentials are read, so the recursive call builds
                // a new client from fresh values.
                await new ReadEnvironmentStep().Process(state).ConfigureAwait(false);
                await new ValidateAndProcessEnvironmentStep().Process(state).ConfigureAwait(false);
                await new ReadAuthenticationParameters().Process(state).ConfigureAwait(false);

                // Retries recursively with no limit, so repeated bad credentials keep looping
                // until valid ones are given.
                await Process(state).ConfigureAwait(false);
            }
            catch (UnauthorizedException)
            {
                System.Console.WriteLine("Provided client credentials are valid but you are not authorized to proceed with current action. Please contact with system administrator");
                // The step then returns normally without rethrowing, so the caller continues as if
                // the upload had ended.
                System.Console.ReadLine();
            }
        }
    }
}
