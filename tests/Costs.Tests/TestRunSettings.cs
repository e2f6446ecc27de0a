// Test classes run one after another: the client tests build Windows Forms controls, and Mono's Windows Forms
// crashed the test host now and then when they ran beside the other classes' threads.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
