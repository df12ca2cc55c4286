namespace VALRELIO.Helpers
{
    /// <summary>
    /// Sent when the test window is activated or deactivated.
    /// </summary>
    public class TestWindowActivationMessage
    {
        public ActivationStates ActivationState { get; private set; }

        public TestWindowActivationMessage(ActivationStates activationState)
        {
            ActivationState = activationState;
        }
    }
}
