// The tests share process-wide state (the activator registry, PLUGIN_DATA_DIR, the temp variable, Windows Forms): one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
