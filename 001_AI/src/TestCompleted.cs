namespace AI
{
    /// <summary>
    /// The index of each test in Patient.TestsCompleted.
    /// </summary>
    public enum TestCompleted
    {
        MCI,
        MSVT,
        NVMSVT,
        WMT
    }
}
