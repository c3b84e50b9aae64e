using System;

namespace Tormetro.ConnectId.Sdk
{
    /// <summary>
    /// A store whose old entries can be dropped.
    /// </summary>
    public interface ICleanableInterface
    {
        void DeleteOlderThan(TimeSpan duration);
    }
}
