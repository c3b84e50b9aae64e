// Replacement for the ID-directory and hashing REST services: hosts them on 127.0.0.1 only.
// Tests start it in-process with IdDirectoryServer.StartAsync() (port 0 picks a free port).
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace IdDirectory.Stub
{
    public sealed partial class IdDirectoryServer : IAsyncDisposable
    {
        public const string IdDirectoryPath = "/iddirectory";
        public const string HashingPath = "/hashing";

        private readonly WebApplication app;

        private IdDirectoryServer(WebApplication app, Uri baseUrl, DirectoryStore store)
        {
            this.app = app;
            BaseUrl = baseUrl;
            Store = store;
        }

        /// <summary>http://127.0.0.1:port/</summary>
        public Uri BaseUrl { get; }

        /// <summary>What ConnectIdEnvironment.IdDirectoryUrl is set to.</summary>
        public Uri IdDirectoryUrl => new Uri(BaseUrl, IdDirectoryPath.TrimStart('/'));

        /// <summary>What ConnectIdEnvironment.HashingServiceUrl is set to.</summary>
        public Uri HashingUrl => new Uri(BaseUrl, HashingPath.TrimStart('/'));

        public DirectoryStore Store { get; }

        /// <summary>
        /// Starts the replacement on 127.0.0.1 with an empty directory; port 0 takes a free port.
        /// </summary>
        public static async Task<IdDirectoryServer> StartAsync(int port = 0)
        {
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.ConfigureKestrel(options => options.Listen(IPAddress.Loopback, port));

            var app = builder.Build();
            var store = new DirectoryStore();

            // Every call must carry a token issued by the sign-in stand-in; the caller is the
            // application it names.
            app.Use(async (context, next) =>
            {
                var header = context.Request.Headers.Authorization.ToString();
                var token = header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? header.Substring(7).Trim() : null;
                var caller = SignIn.Stub.RegisteredApplications.Validate(token);
                if (caller == null)
                {
                    context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                    return;
                }

                context.Items[Caller.ItemKey] = caller;
                await next(context);
            });

            var directory = app.MapGroup(IdDirectoryPath);
            PersonEndpoints.Map(directory, store);
            DataHolderEndpoints.Map(directory, store);
            MapOrganisationEndpoints(directory, store);
            HashEndpoints.Map(app.MapGroup(HashingPath));

            await app.StartAsync().ConfigureAwait(false);
            var address = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
            var boundPort = new Uri(address).Port;
            return new IdDirectoryServer(app, new Uri($"http://127.0.0.1:{boundPort}/"), store);
        }

        /// <summary>
        /// The organisation and facility operations add their routes here (their own file).
        /// </summary>
        static partial void MapOrganisationEndpoints(RouteGroupBuilder directory, DirectoryStore store);

        public Task WaitForShutdownAsync() => app.WaitForShutdownAsync();

        public async ValueTask DisposeAsync()
        {
            await app.StopAsync().ConfigureAwait(false);
            await app.DisposeAsync().ConfigureAwait(false);
        }
    }
}
