// The program keeps its game state in statics (singletons, the frame driver): tests run one at a time.
[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]
