// The parts share static state (the NLog configuration, the settings list, the service registry)
// and one test database, so the tests run one at a time.
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
