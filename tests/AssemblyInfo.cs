using Xunit;

// The windows under test share one UI thread and the program's static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>NLog reads NLog.config beside the program; here the runner is the program, so the tests load the one built beside them.</summary>
    public static class NLogSetup
    {
        public static void Load() =>
            NLog.LogManager.Configuration = new NLog.Config.XmlLoggingConfiguration(
                System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(NLogSetup).Assembly.Location)!, "NLog.config"));
    }
}
