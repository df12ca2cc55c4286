using Xunit;

// The code under test keeps static state (the service locator, WmtResultInstance, open forms):
// tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
