using Xunit;

// WinForms under Mono: one window at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
