using Xunit;

// Mono's Windows Forms is not safe for windows made on several threads at once (the test host
// crashed now and then while two test classes showed forms in parallel), so the tests run one
// at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
