/*
 * The two states a test window activation message can report.
 */
namespace VALRELIO.Helpers
{
    public enum ActivationStates
    {
        Activated,
        Deactivated
    }
}
