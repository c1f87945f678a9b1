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

        /// <summary>
        /// Runs the action with the app's server address pointing at a closed port.
        /// </summary>
        public static void WithServerDown(Action action)
        {
            var saved = Calnevel.Variables.BaseUrl;
            Calnevel.Variables.BaseUrl = "http://127.0.0.1:9/";
            try
            {
                action();
            }
            finally
            {
                Calnevel.Variables.BaseUrl = saved;
            }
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

namespace Calnevel.Tests
{
    /// <summary>
    /// Ways into the app that several jobs start from, taken on the device as a person would.
    /// </summary>
    public static class Flows
    {
        public const string Password = "matkhau1";

        /// <summary>
        /// A user made on the server, as the registration does; returns the e-mail.
        /// </summary>
        public static string RegisterOnServer()
        {
            var email = TestEnv.Unique("user");
            Assert.True(new Calnevel.Controller.RegisterController().IsSuccessRegister(email, Password, "Lan", null));
            return email;
        }

        /// <summary>
        /// A fresh phone, its introduction, then the login: ends on the main screen.
        /// </summary>
        public static string SignIn(string email = null)
        {
            email = email ?? RegisterOnServer();
            TestEnv.StartPhone();
            TestEnv.Run("wait", "tap introduction_button_join", "type login_username " + email, "type login_password " + Password, "tap login_btnLogin");
            Assert.IsType<Calnevel.Activities.MainActivity>(Phone.Current);
            return email;
        }

        public static int SignedInId()
        {
            return Calnevel.Helpers.CurrentAccount.GetCurrentNguoiDung().ID;
        }
    }
}
