// Stand-in for the members of the directory graph client that the console calls; see README.md.
// It lists the applications of RegisteredApplications to a caller whose token the stand-in issued.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Azure.ActiveDirectory.GraphClient.Extensions;
using SignIn.Stub;

namespace Microsoft.Azure.ActiveDirectory.GraphClient
{
    public interface IApplication
    {
        string AppId { get; }

        string DisplayName { get; }
    }

    public class ActiveDirectoryClient
    {
        /// <summary>
        /// The serviceRoot argument is ignored here, whereas the real graph client sends its
        /// queries to the graph service at that address.
        /// </summary>
        public ActiveDirectoryClient(Uri serviceRoot, Func<Task<string>> accessTokenGetter)
        {
            Applications = new ApplicationQuery(accessTokenGetter, _ => true);
        }

        public ApplicationQuery Applications { get; }
    }

    public class ApplicationQuery
    {
        private readonly Func<Task<string>> accessTokenGetter;
        private readonly Func<IApplication, bool> filter;

        internal ApplicationQuery(Func<Task<string>> accessTokenGetter, Func<IApplication, bool> filter)
        {
            this.accessTokenGetter = accessTokenGetter;
            this.filter = filter;
        }

        public ApplicationQuery Where(Func<IApplication, bool> predicate) =>
            new ApplicationQuery(accessTokenGetter, app => filter(app) && predicate(app));

        public async Task<IPagedCollection<IApplication>> ExecuteAsync()
        {
            if (RegisteredApplications.Validate(await accessTokenGetter().ConfigureAwait(false)) == null)
            {
                throw new UnauthorizedAccessException("Authentication_Unauthorized: the access token is not valid.");
            }

            // Every matching application comes back in one page, filtered in memory by delegates,
            // whereas the real client turns Where into a query run by the service and can return
            // further pages.
            var page = RegisteredApplications.Load().Select(a => (IApplication)new Application(a)).Where(filter).ToList();
            return new Page(page);
        }

        private class Application : IApplication
        {
            public Application(RegisteredApplication app)
            {
                AppId = app.ClientId;
                DisplayName = app.DisplayName;
            }

            public string AppId { get; }

            public string DisplayName { get; }
        }

        private class Page : IPagedCollection<IApplication>
        {
            public Page(IReadOnlyList<IApplication> currentPage)
            {
                CurrentPage = currentPage;
            }

            public IReadOnlyList<IApplication> CurrentPage { get; }
        }
    }
}

namespace Microsoft.Azure.ActiveDirectory.GraphClient.Extensions
{
    public interface IPagedCollection<out T>
    {
        IReadOnlyList<T> CurrentPage { get; }
    }
}
