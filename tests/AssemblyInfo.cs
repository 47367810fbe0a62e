using Xunit;

// The windows under test share one UI thread and the program's static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
