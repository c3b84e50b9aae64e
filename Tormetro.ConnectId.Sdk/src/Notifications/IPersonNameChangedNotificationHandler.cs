/*
 * Handler contract with one Execute method that takes a PersonNameChangedNotification and returns
 * nothing.
 */
namespace Tormetro.ConnectId.Sdk.Notifications
{
    public interface IPersonNameChangedNotificationHandler
    {
        void Execute(PersonNameChangedNotification personNameChangedNotification);
    }
}
