/*
 * Wraps sync and async event handlers so that any exception they throw is caught and passed to the
 * factory's error action instead of reaching the caller. The message names the handler type and
 * the input type. Both wrapper kinds share the one action given to the factory. Wrap is
 * overloaded, and the compiler picks the overload from whether the handler's static type is
 * IEventHandler<T> or IAsyncEventHandler<T>.
 */
using System;
using System.Threading.Tasks;

namespace Tormetro.ConnectId.Sdk
{
    internal class ExceptionSwallowingEventHandlerFactory
    {
        private readonly Action<Exception, string> errorAction;

        internal ExceptionSwallowingEventHandlerFactory(Action<Exception, string> errorAction)
        {
            this.errorAction = errorAction;
        }

        internal IEventHandler<T> Wrap<T>(IEventHandler<T> handler)
        {
            return new SyncExceptionSwallowingEventHandler<T>(handler, errorAction);
        }

        internal IAsyncEventHandler<T> Wrap<T>(IAsyncEventHandler<T> handler)
        {
            return new AsyncExceptionSwallowingEventHandler<T>(handler, errorAction);
        }

        private class SyncExceptionSwallowingEventHandler<T> : IEventHandler<T>
        {
            private readonly IEventHandler<T> handler;
            private readonly Action<Exception, string> errorAction;

            internal SyncExceptionSwallowingEventHandler(IEventHandler<T> handler, Action<Exception, string> errorAction)
            {
                this.handler = handler;
                this.errorAction = errorAction;
            }

            public void Handle(T input)
            {
                try
                {
                    handler.Handle(input);
                }
                catch(Exception e)
                {
                    // For example, a handler of class DefaultPersonDetailsReceivedHandler failing
                    // on a PersonDetails gives "[DefaultPersonDetailsReceivedHandler] Processing
                    // PersonDetails failed."
                    errorAction(e, $"[{handler.GetType().Name}] Processing {typeof(T).Name} failed.");
                }
            }
        }

        private class AsyncExceptionSwallowingEventHandler<T> : IAsyncEventHandler<T>
        {
            private readonly IAsyncEventHandler<T> handler;
            private readonly Action<Exception, string> errorAction;

            internal AsyncExceptionSwallowingEventHandler(IAsyncEventHandler<T> handler, Action<Exception, string> errorAction)
            {
                this.handler = handler;
                this.errorAction = errorAction;
            }

            public async Task HandleAsync(T input)
            {
                try
                {
                    // The task is awaited inside the try, so an exception thrown before the task
                    // is returned and a fault of the returned task both land in the catch below.
                    // Returning the task directly would let faults escape.
                    await handler.HandleAsync(input).ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    errorAction(e, $"[{handler.GetType().Name}] Processing {typeof(T).Name} failed.");
                }
            }
        }

    }
}
