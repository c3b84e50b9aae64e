// Stand-in for the service-bus REST service: certificates per queue, and send / peek-lock / delete /
// unlock of messages between queues, in memory. The queues are those of the applications registered
// with the sign-in stand-in (TORMETRO_SIGNIN_APPS); a caller is known by the bearer token the
// sign-in stand-in issued, and its queue is the one registered for it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using SignIn.Stub;
using Tormetro.ConnectServiceBus.Sdk.Api;
using Tormetro.ConnectServiceBus.Sdk.Api.Models;

namespace ServiceBus.Stub
{
    public static class ServiceBusStub
    {
        public const string DefaultUrl = "http://127.0.0.1:5081";

        /// <summary>How long a peek-locked message stays hidden unless deleted or unlocked.</summary>
        public static readonly TimeSpan LockDuration = TimeSpan.FromSeconds(30);

        /// <summary>
        /// Builds the app; without --urls it listens on DefaultUrl.
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            if (string.IsNullOrEmpty(builder.Configuration["urls"]))
            {
                builder.WebHost.UseUrls(DefaultUrl);
            }

            var app = builder.Build();
            var store = new BusStore();

            app.MapPost("/" + ServiceBusPaths.Certificates, async context =>
            {
                var caller = Authenticate(context);
                if (caller == null)
                {
                    return;
                }

                store.SetCertificate(caller.Queue, await ReadBytes(context.Request).ConfigureAwait(false));
                context.Response.StatusCode = (int)HttpStatusCode.OK;
            });

            app.MapGet("/" + ServiceBusPaths.CertificateOfQueue, async context =>
            {
                if (Authenticate(context) == null)
                {
                    return;
                }

                var certificate = store.GetCertificate((string)context.Request.RouteValues["queueIdentifier"]);
                if (certificate == null)
                {
                    await WriteText(context, HttpStatusCode.NotFound, "The queue has no certificate.").ConfigureAwait(false);
                    return;
                }

                context.Response.StatusCode = (int)HttpStatusCode.OK;
                context.Response.ContentType = "application/octet-stream";
                await context.Response.Body.WriteAsync(certificate).ConfigureAwait(false);
            });

            app.MapPost("/" + ServiceBusPaths.MessagesOfQueue, async context =>
            {
                var caller = Authenticate(context);
                if (caller == null)
                {
                    return;
                }

                var recipient = (string)context.Request.RouteValues["recipient"];
                if (!KnownQueues().Contains(recipient))
                {
                    await WriteText(context, HttpStatusCode.NotFound, $"Queue '{recipient}' does not exist.").ConfigureAwait(false);
                    return;
                }

                store.Enqueue(recipient, new StoredMessage
                {
                    Content = await ReadBytes(context.Request).ConfigureAwait(false),
                    Action = context.Request.Headers[ServiceBusPaths.ActionHeader].FirstOrDefault(),
                    Properties = context.Request.Headers[ServiceBusPaths.PropertiesHeader].FirstOrDefault(),
                    Sender = caller.Queue,
                    ReplyTo = caller.Queue
                });
                context.Response.StatusCode = (int)HttpStatusCode.Created;
            });

            app.MapPost("/" + ServiceBusPaths.PeekLock, async context =>
            {
                var caller = Authenticate(context);
                if (caller == null)
                {
                    return;
                }

                var request = await ReadJson<TimeoutableMessageRequest>(context.Request).ConfigureAwait(false);
                var timeout = request?.Timeout ?? 60;
                if (timeout < 1 || timeout > 60)
                {
                    await WriteBadRequest(context, "The timeout is not valid.", "timeout", "Valid range: 1-60 seconds.").ConfigureAwait(false);
                    return;
                }

                var message = await store.PeekLock(caller.Queue, TimeSpan.FromSeconds(timeout), context.RequestAborted).ConfigureAwait(false);
                if (message == null)
                {
                    context.Response.StatusCode = (int)HttpStatusCode.NoContent;
                    return;
                }

                context.Response.StatusCode = (int)HttpStatusCode.Created;
                context.Response.ContentType = "application/octet-stream";
                context.Response.Headers["Location"] = $"/messages/{message.Id}/{message.LockToken}";
                context.Response.Headers[ServiceBusPaths.BrokerPropertiesHeader] = JsonConvert.SerializeObject(new Dictionary<string, object>
                {
                    { "MessageId", message.Id },
                    { "LockToken", message.LockToken },
                    { "Sender", message.Sender },
                    { "ReplyTo", message.ReplyTo },
                    { "DeliveryCount", message.DeliveryCount },
                    { "SequenceNumber", message.SequenceNumber },
                    { "EnqueuedTimeUtc", message.EnqueuedTimeUtc },
                    { "LockedUntilUtc", message.LockedUntilUtc }
                });
                if (message.Action != null)
                {
                    context.Response.Headers[ServiceBusPaths.ActionHeader] = message.Action;
                }

                if (message.Properties != null)
                {
                    context.Response.Headers[ServiceBusPaths.PropertiesHeader] = message.Properties;
                }

                await context.Response.Body.WriteAsync(message.Content).ConfigureAwait(false);
            });

            app.MapPost("/" + ServiceBusPaths.Delete, context => Release(context, store, remove: true));
            app.MapPost("/" + ServiceBusPaths.Unlock, context => Release(context, store, remove: false));

            return app;
        }

        /// <summary>
        /// Starts the stand-in on a free loopback port, for tests; BaseUrl(app) gives its address.
        /// </summary>
        public static async Task<WebApplication> StartAsync()
        {
            var app = Build(new[] { "--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default=Warning" });
            await app.StartAsync().ConfigureAwait(false);
            return app;
        }

        public static Uri BaseUrl(WebApplication app)
        {
            var addresses = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses;
            return new Uri(addresses.First() + "/");
        }

        private static async Task Release(HttpContext context, BusStore store, bool remove)
        {
            var caller = Authenticate(context);
            if (caller == null)
            {
                return;
            }

            var request = await ReadJson<LockedMessageRequest>(context.Request).ConfigureAwait(false);
            if (!store.Release(caller.Queue, request?.MessageId, request?.LockToken, remove))
            {
                await WriteText(context, HttpStatusCode.NotFound, "No message is locked under this id and lock token.").ConfigureAwait(false);
                return;
            }

            context.Response.StatusCode = (int)HttpStatusCode.OK;
        }

        /// <summary>
        /// The application the bearer token was issued to; answers 401 and gives null when the token
        /// is missing or not valid.
        /// </summary>
        private static RegisteredApplication Authenticate(HttpContext context)
        {
            var authorization = context.Request.Headers.Authorization.FirstOrDefault();
            const string scheme = "Bearer ";
            var app = authorization != null && authorization.StartsWith(scheme, StringComparison.OrdinalIgnoreCase)
                ? RegisteredApplications.Validate(authorization.Substring(scheme.Length).Trim())
                : null;
            if (app == null)
            {
                context.Response.StatusCode = (int)HttpStatusCode.Unauthorized;
            }

            return app;
        }

        private static HashSet<string> KnownQueues()
        {
            return new HashSet<string>(RegisteredApplications.Load().Where(a => !string.IsNullOrEmpty(a.Queue)).Select(a => a.Queue));
        }

        private static async Task<byte[]> ReadBytes(HttpRequest request)
        {
            using (var memory = new MemoryStream())
            {
                await request.Body.CopyToAsync(memory).ConfigureAwait(false);
                return memory.ToArray();
            }
        }

        private static async Task<T> ReadJson<T>(HttpRequest request) where T : class
        {
            using (var reader = new StreamReader(request.Body))
            {
                var text = await reader.ReadToEndAsync().ConfigureAwait(false);
                try
                {
                    return JsonConvert.DeserializeObject<T>(text);
                }
                catch (JsonException)
                {
                    return null;
                }
            }
        }

        private static Task WriteText(HttpContext context, HttpStatusCode statusCode, string text)
        {
            context.Response.StatusCode = (int)statusCode;
            context.Response.ContentType = "text/plain";
            return context.Response.WriteAsync(text);
        }

        private static Task WriteBadRequest(HttpContext context, string message, string key, string value)
        {
            context.Response.StatusCode = (int)HttpStatusCode.BadRequest;
            context.Response.ContentType = "application/json";
            return context.Response.WriteAsync(JsonConvert.SerializeObject(
                new BadRequestResponseType(message, new List<DetailsItemType> { new DetailsItemType(key, value) })));
        }
    }

    internal class StoredMessage
    {
        public string Id { get; set; }
        public byte[] Content { get; set; }
        public string Action { get; set; }
        public string Properties { get; set; }
        public string Sender { get; set; }
        public string ReplyTo { get; set; }
        public long SequenceNumber { get; set; }
        public DateTime EnqueuedTimeUtc { get; set; }
        public int DeliveryCount { get; set; }
        public string LockToken { get; set; }
        public DateTime LockedUntilUtc { get; set; }
    }

    /// <summary>
    /// Certificates and queues in memory. A locked message is hidden from peek-lock until it is
    /// deleted, unlocked or its lock expires.
    /// </summary>
    internal class BusStore
    {
        private static readonly TimeSpan PollInterval = TimeSpan.FromMilliseconds(50);
        private readonly object sync = new object();
        private readonly Dictionary<string, byte[]> certificates = new Dictionary<string, byte[]>();
        private readonly Dictionary<string, List<StoredMessage>> queues = new Dictionary<string, List<StoredMessage>>();
        private long sequenceNumber;

        public void SetCertificate(string queue, byte[] certificate)
        {
            lock (sync)
            {
                certificates[queue] = certificate;
            }
        }

        public byte[] GetCertificate(string queue)
        {
            lock (sync)
            {
                return certificates.TryGetValue(queue, out var certificate) ? certificate : null;
            }
        }

        public void Enqueue(string queue, StoredMessage message)
        {
            lock (sync)
            {
                message.Id = Guid.NewGuid().ToString("N");
                message.SequenceNumber = ++sequenceNumber;
                message.EnqueuedTimeUtc = DateTime.UtcNow;
                Queue(queue).Add(message);
            }
        }

        /// <summary>
        /// Locks the first visible message, waiting up to the timeout for one; null when none came.
        /// </summary>
        public async Task<StoredMessage> PeekLock(string queue, TimeSpan timeout, CancellationToken cancellationToken)
        {
            var deadline = DateTime.UtcNow + timeout;
            while (true)
            {
                lock (sync)
                {
                    var now = DateTime.UtcNow;
                    var message = Queue(queue).FirstOrDefault(m => m.LockToken == null || m.LockedUntilUtc <= now);
                    if (message != null)
                    {
                        message.LockToken = Guid.NewGuid().ToString("N");
                        message.LockedUntilUtc = now + ServiceBusStub.LockDuration;
                        message.DeliveryCount++;
                        return message;
                    }
                }

                if (DateTime.UtcNow >= deadline || cancellationToken.IsCancellationRequested)
                {
                    return null;
                }

                try
                {
                    await Task.Delay(PollInterval, cancellationToken).ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Deletes or unlocks a message held under this lock; false when there is none (unknown
        /// message, other lock token, or the lock expired).
        /// </summary>
        public bool Release(string queue, string messageId, string lockToken, bool remove)
        {
            lock (sync)
            {
                var messages = Queue(queue);
                var message = messages.FirstOrDefault(m => m.Id == messageId && m.LockToken != null && m.LockToken == lockToken && m.LockedUntilUtc > DateTime.UtcNow);
                if (message == null)
                {
                    return false;
                }

                if (remove)
                {
                    messages.Remove(message);
                }
                else
                {
                    message.LockToken = null;
                }

                return true;
            }
        }

        private List<StoredMessage> Queue(string queue)
        {
            if (!queues.TryGetValue(queue, out var messages))
            {
                messages = new List<StoredMessage>();
                queues[queue] = messages;
            }

            return messages;
        }
    }
}
