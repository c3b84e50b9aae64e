// Replacement for the ID-directory service: the data-holder operations (routes under /iddirectory).
//
//   GET  dataHolders/{id}        200 [names of the data holders] | 301 | 404
//   POST dataHolders/{id}/claim  202, the caller becomes a data holder | 301 | 404
// A data holder is named by its application's queue (its client id when it has none).
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Newtonsoft.Json.Linq;

namespace IdDirectory.Stub
{
    internal static class DataHolderEndpoints
    {
        public static void Map(RouteGroupBuilder directory, DirectoryStore store)
        {
            directory.MapGet("/dataHolders/{id}", context => PersonEndpoints.Run(context, store, (s, body) =>
                PersonEndpoints.Lookup(s, Json.RouteValue(context, "id"), record => new Reply(200, new JArray(record.DataHolders)))));

            directory.MapPost("/dataHolders/{id}/claim", context =>
            {
                var caller = Caller.Name(context);
                return PersonEndpoints.Run(context, store, (s, body) => PersonEndpoints.Lookup(s, Json.RouteValue(context, "id"), record =>
                {
                    if (!record.DataHolders.Contains(caller))
                    {
                        record.DataHolders.Add(caller);
                    }

                    return new Reply(StatusCodes.Status202Accepted);
                }));
            });
        }
    }
}
