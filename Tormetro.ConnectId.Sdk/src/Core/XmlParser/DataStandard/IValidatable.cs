/*
 * Contract for types that check their own state through one parameterless void method.
 */
namespace Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard
{
    public interface IValidatable
    {
        void ValidateInternal();
    }
}
