namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    using System;
    using System.Linq.Expressions;

    internal static class WebAddressValidator
    {
        /// <summary>
        /// The service's own rule for web addresses: an http:// or https:// address, in any case.
        /// </summary>
        public const string Pattern = "[hH][tT]{2}[pP][sS]{0,1}://.*";

        public static void Validate(Expression<Func<string>> webAddressPropertySelector)
        {
            ApiModelValidator.MatchesPattern(webAddressPropertySelector, Pattern);
        }
    }
}
