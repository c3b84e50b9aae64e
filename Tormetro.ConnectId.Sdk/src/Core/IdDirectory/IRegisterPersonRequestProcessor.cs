namespace Tormetro.ConnectId.Sdk.Core.IdDirectory
{
    using Tormetro.ConnectId.Sdk.Core.Api.Models;

    /// <summary>
    /// Prepares a person registration request before it is sent.
    /// </summary>
    public interface IRegisterPersonRequestProcessor
    {
        RegisterPersonRequestType Process(RegisterPersonRequestType requestType);
    }
}
