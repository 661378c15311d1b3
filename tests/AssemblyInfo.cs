using Xunit;

// The engine stand-in's frame loop is shared by every scene, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
