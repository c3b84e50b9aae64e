/*
 * Handler contract with one Execute method that takes a GenderChangedNotification and returns
 * nothing.
 */
namespace Tormetro.ConnectId.Sdk.Notifications
{
    public interface IGenderChangedNotificationHandler
    {
        void Execute(GenderChangedNotification genderChangedNotification);
    }
}
