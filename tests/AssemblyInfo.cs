using Xunit;

// The drivers share one set of resources, settings and Profile in the test process, as they do in
// the server, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
