using Xunit;

// The tests start the program and its stand-ins on the programs' own ports: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
