using Xunit;

// The program, the library and their tests share Globalspace, the open forms and the stand-ins'
// database, and Mono's Windows Forms is not safe for windows made on several threads at once, so
// the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
