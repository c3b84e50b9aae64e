/*
 * Handler contract with one Execute method that takes a PersonMergedNotification and returns
 * nothing.
 */
namespace Tormetro.ConnectId.Sdk.Notifications
{
    public interface IPersonMergedNotificationHandler
    {
        void Execute(PersonMergedNotification personMergedNotification);
    }
}
