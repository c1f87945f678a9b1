using System.Reflection;
using Android.Host;
using Calnevel.StubServer;
using Microsoft.AspNetCore.Builder;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Calnevel.Tests
{
    /// <summary>
    /// One stub server for the whole run, on a free loopback port, and a fresh phone per test.
    /// The server address is set before any app code reads it.
    /// </summary>
    public static class TestEnv
    {
        static readonly WebApplication Server;
        public static readonly string BaseUrl;
        static int _phones;

        static TestEnv()
        {
            Server = StubApi.Start("http://127.0.0.1:0");
            BaseUrl = StubApi.BaseUrl(Server);
            Environment.SetEnvironmentVariable("API_BASE_URL", BaseUrl);
            Environment.SetEnvironmentVariable("MISFIT_API_URL", BaseUrl);
        }

        public static Assembly App
        {
            get { return typeof(Calnevel.Activities.MainActivity).Assembly; }
        }

        /// <summary>
        /// Starts the app on a phone with its own empty storage; the server is already up.
        /// </summary>
        public static void StartPhone()
        {
            var dir = Path.Combine(Path.GetTempPath(), "calnevel-tests", Environment.ProcessId + "-" + (++_phones));
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
            Phone.Start(App, dir);
        }

        /// <summary>
        /// Starts the app again on the same storage, as after closing it.
        /// </summary>
        public static void Relaunch()
        {
            Phone.Start(App, Environment.GetEnvironmentVariable("HOME"));
        }

        public static string Run(params string[] commands)
        {
            return string.Join("\n", commands.Select(Phone.Run));
        }

        public static string Unique(string name)
        {
            return name + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.com";
        }
    }
}
