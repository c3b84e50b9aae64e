/*
 * Pairs a registered person's registration context with the duplicates found for that person. Both
 * values are required, and the constructor throws ArgumentNullException if either one is null.
 * ToString shows the context followed by the duplicates joined with commas.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tormetro.ConnectId.Sdk.Core.Api.Models;

namespace Tormetro.ConnectId.Sdk
{
    public class DuplicatesOfRegisteredPerson
    {
        public PersonRegistrationContextType PersonRegistrationContext { get; }
        public IReadOnlyCollection<PersonDuplicateWithDetails> DuplicatesWithDetails { get; }

        public DuplicatesOfRegisteredPerson(
            PersonRegistrationContextType registrationContext,
            IReadOnlyCollection<PersonDuplicateWithDetails> duplicatesWithDetails)
        {
            PersonRegistrationContext = registrationContext ?? throw new ArgumentNullException(nameof(registrationContext));
            // The given collection instance is kept as it is, so later changes made through
            // another reference to it show up here.
            DuplicatesWithDetails =
                duplicatesWithDetails ?? throw new ArgumentNullException(nameof(duplicatesWithDetails));
        }
        
        public override string ToString()
        {
            return $"Context: {PersonRegistrationContext}, Duplicates: {string.Join(", ", DuplicatesWithDetails)}";
        }

    }
}
