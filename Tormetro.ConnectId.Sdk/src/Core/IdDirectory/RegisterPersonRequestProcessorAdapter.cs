/*
 * Lets an IHashedPersonProcessor serve as an IRegisterPersonRequestProcessor. The request's name
 * hashes, person and local ID are copied into a HashedPersonType and processed. The processed
 * values are then rebuilt into a new request, and the original request object is left as passed
 * in.
 */
namespace Tormetro.ConnectId.Sdk.Core.IdDirectory
{
    using Tormetro.ConnectId.Sdk.Core.Api.Models;
    using HashedPersonType = Tormetro.ConnectId.Sdk.Core.HashedPersonType;

    internal class RegisterPersonRequestProcessorAdapter : IRegisterPersonRequestProcessor
    {
        private readonly IHashedPersonProcessor hashedPersonProcessor;
        
        public RegisterPersonRequestProcessorAdapter(IHashedPersonProcessor hashedPersonProcessor)
        {
            this.hashedPersonProcessor = hashedPersonProcessor;
        }

        public RegisterPersonRequestType Process(RegisterPersonRequestType requestType)
        {
            // HashedPersonType here is the Core type named by the alias above.
            var processed = this.hashedPersonProcessor.Process(new HashedPersonType(requestType.NameHashes,
                        requestType.Person, requestType.LocalId));
            return new RegisterPersonRequestType(processed.NameHashes, processed.Person, processed.LocalId);
        }
    }
}
