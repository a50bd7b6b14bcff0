// (Namespace of tests/Host is Tests.HostStart: a namespace Tests.Host would hide CadHost.Host in every Tests.* file.)
// The host stand-in is one static session (CadHost.Host): tests that use it must not run at the same time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
