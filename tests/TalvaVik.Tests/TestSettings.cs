// The forms, RtfLib and ClassLib keep state in statics and message boxes are answered by the
// tests, so the test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
