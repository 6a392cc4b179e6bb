using Xunit;

// The tests start the app's container, engine and bus, which are process-wide singletons: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
