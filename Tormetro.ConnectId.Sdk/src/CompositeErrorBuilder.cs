/*
 * Collects error messages one per line, adding each one only when its condition holds, and records
 * whether any was added. Calls can be chained because AddMessageForCase returns the builder.
 */
using System.Text;

namespace Tormetro.ConnectId.Sdk
{
    public class CompositeErrorBuilder
    {
        private readonly StringBuilder builder;

        public bool AnyErrorDetected { get; private set; }

        public CompositeErrorBuilder()
        {
            builder = new StringBuilder();
            AnyErrorDetected = false;
        }

        public CompositeErrorBuilder AddMessageForCase(bool shouldAdd, string message)
        {
            if (shouldAdd)
            {
                builder.AppendLine(message);
                AnyErrorDetected = true;
            }
            return this;
        }

        public string Build()
        {
            // Returns an empty string when no message was added.
            return builder.ToString();
        }
    }
}
