using Xunit;

// The program's singletons (user settings, language texts) and its one UI thread at a time: the
// tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
