namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    using System;

    internal static class ValidationConstants
    {
        /// <summary>
        /// Earliest date of birth accepted for a person.
        /// </summary>
        public static readonly DateTime DateOfBirthLowerBoundary = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc);
    }
}
