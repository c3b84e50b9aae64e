/*
 * Handler contract with one Execute method that takes a DateOfBirthChangedNotification and returns
 * nothing.
 */
namespace Tormetro.ConnectId.Sdk.Notifications
{
    public interface IDateOfBirthChangedNotificationHandler
    {
        void Execute(DateOfBirthChangedNotification dateOfBirthChangedNotification);
    }
}
