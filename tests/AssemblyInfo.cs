using Xunit;

// The program keeps its open database in static slots (Globals.WatchDog), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
