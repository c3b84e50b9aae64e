/*
 * Implements ILogger with empty methods that discard every message, exception and argument without
 * formatting or storing anything.
 */
namespace Tormetro.ConnectServiceBus.Sdk.Logging
{
    using System;

    public class NullLogger : ILogger
    {
        #region ILogger Implementation
        public void Debug(string message, params object[] args) { /* NOP */ }
        public void Error(string message, params object[] args) { /* NOP */ }
        public void Error(Exception exception, string message, params object[] args) { /* NOP */ }
        #endregion ILogger Implementation

        /// <summary>
        /// Declared after the ILogger region, this overload likewise ignores its input.
        /// </summary>
        public void Error(string message, Exception exception) { /* NOP */ }
    }
} // Tormetro.ConnectServiceBus.Sdk.Logging
