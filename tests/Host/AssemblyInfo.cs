// The host stand-in is one static session (CadHost.Host): tests that use it must not run at the same time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
