/*
 * Defines the lowercase action-type strings carried on messages, plus an array listing both of
 * them.
 */
namespace Tormetro.ConnectId.Sdk
{
    public class ActionTypes
    {
        public const string PersonDetailsRequest = "person-details-request";
        public const string PersonDetails = "person-details";

        public static string[] All = 
        {
            PersonDetails,
            PersonDetailsRequest
        };
    }
}
