using Xunit;

// Mono's WinForms driver is not safe for forms created on several threads at once, so the test
// classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
