/*
 * Builds notification key strings by adding a suffix to the Notifications class's full name, e.g.
 * VALRELIO.Contracts.Notifications.Cleanup; TestObject is a plain two-property holder.
 */
namespace VALRELIO.Contracts
{
    public class TestObject
    {
        public string Property1 { get; set; }
        public int Property2 { get; set; }
    }
    public static class Notifications
    {
        public static readonly string CleanupNotification = typeof(Notifications).FullName + ".Cleanup";
        public static readonly string TestAdministrationStartNotification = typeof(Notifications).FullName + ".TestAdministrationStart";
    }
}
