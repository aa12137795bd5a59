/// <summary>
/// Notification permission state: not yet determined, denied or authorized.
/// </summary>
public enum OSNotificationPermission
{
    NotDetermined = 0,
    Denied = 1,
    Authorized = 2
}
