using System;
using System.IO;
using Launcher;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Hyper_Calculator.Tests
{
    /// <summary>
    /// Starts the app as the launcher does, with its external storage in a new temporary folder.
    /// </summary>
    public abstract class Appareil
    {
        protected readonly string stockage = Path.Combine(Path.GetTempPath(), "hc-tests-" + Guid.NewGuid().ToString("N"));

        protected Device Démarre()
        {
            Environment.SetEnvironmentVariable("EXTERNAL_STORAGE", stockage);
            return Device.Start();
        }
    }
}
