using Xunit;

// The control's loops pump the WinForms message queue of the thread that runs them, so the tests
// run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
