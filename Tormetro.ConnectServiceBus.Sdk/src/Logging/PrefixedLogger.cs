namespace Tormetro.ConnectServiceBus.Sdk.Logging
{
    using System;

    /// <summary>
    /// Puts a fixed prefix in front of every message and passes it on to the wrapped logger.
    /// </summary>
    public class PrefixedLogger : ILogger
    {
        private readonly ILogger logger;
        private readonly string prefix;

        public PrefixedLogger(ILogger logger, string prefix)
        {
            this.logger = logger;
            this.prefix = prefix;
        }

        public void Debug(string message, params object[] args)
        {
            logger.Debug(prefix + message, args);
        }

        public void Error(string message, params object[] args)
        {
            logger.Error(prefix + message, args);
        }

        public void Error(Exception exception, string message, params object[] args)
        {
            logger.Error(exception, prefix + message, args);
        }
    }
} // Tormetro.ConnectServiceBus.Sdk.Logging
