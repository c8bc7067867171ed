using Xunit;

// The program, the library and their tests share Globalspace, the open forms and the stand-ins'
// database, so the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
