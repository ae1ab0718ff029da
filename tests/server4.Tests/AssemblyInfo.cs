using Xunit;

// The game keeps its state in static fields (caplikace, cmapa): tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
