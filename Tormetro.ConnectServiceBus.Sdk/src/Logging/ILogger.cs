namespace Tormetro.ConnectServiceBus.Sdk.Logging
{
    using System;

    /// <summary>
    /// Logger the SDK writes to; messages may carry format arguments.
    /// </summary>
    public interface ILogger
    {
        void Debug(string message, params object[] args);
        void Error(string message, params object[] args);
        void Error(Exception exception, string message, params object[] args);
    }
} // Tormetro.ConnectServiceBus.Sdk.Logging
