/*
 * Checks which screen the app reaches from its splash activity, Redirection, depending on the
 * phone's state. TestEnv.StartPhone gives a fresh phone, while TestEnv.Relaunch restarts the app
 * on the current one and keeps what Flows.SignIn stored; the "wait" command lets the splash finish
 * before the resulting activity is checked.
 */
using Android.Host;
using Calnevel.Activities;
using Calnevel.SqliteControllers;
using Xunit;

namespace Calnevel.Tests
{
    /// <summary>
    /// Redirection's splash, the introduction and the login.
    /// </summary>
    public class LaunchTests
    {
        [Fact]
        public void FreshPhoneShowsTheIntroductionAfterTheSplash()
        {
            TestEnv.StartPhone();
            Assert.IsType<Redirection>(Phone.Current);

            TestEnv.Run("wait");

            Assert.IsType<IntroductionActivity>(Phone.Current);
            Assert.Empty(Phone.Crashes);
        }

        [Fact]
        public void LeavingTheSplashBeforeItEndsOpensNothing()
        {
            TestEnv.StartPhone();

            // Going back during the splash closes it, and the delayed redirect then opens nothing
            // and doesn't crash.
            TestEnv.Run("back", "wait");

            Assert.Null(Phone.Current);
            Assert.Empty(Phone.Crashes);
        }

        [Fact]
        public void LoginRefusesAnEmptyFieldAndAWrongPassword()
        {
            var email = Flows.RegisterOnServer();
            TestEnv.StartPhone();
            // With both fields empty, the login button shows a toast and nothing more.
            TestEnv.Run("wait", "tap introduction_button_join", "tap login_btnLogin");
            Assert.Equal("Vui lòng nhập đầy đủ thông tin", Phone.Toasts.Last());

            TestEnv.Run("type login_username " + email, "type login_password saimatkhau", "tap login_btnLogin");

            Assert.IsType<LoginActivity>(Phone.Current);
            Assert.Equal("Sai tên đăng nhập hoặc mật khẩu", Phone.Toasts.Last());
        }

        [Fact]
        public void SignedInPhoneOpensTheMainScreenAtItsNextLaunch()
        {
            Flows.SignIn();

            TestEnv.Relaunch();
            TestEnv.Run("wait");

            Assert.IsType<MainActivity>(Phone.Current);
            Assert.Empty(Phone.Crashes);
        }

        [Fact]
        public void AfterSigningOutTheNextLaunchOpensTheLogin()
        {
            Flows.SignIn();
            // Logging out through the local SQLite settings is enough to send the next launch to
            // the login screen.
            new sqlite_settingsController().UserLogOut(Flows.SignedInId());

            TestEnv.Relaunch();
            TestEnv.Run("wait");

            Assert.IsType<LoginActivity>(Phone.Current);
            Assert.Empty(Phone.Crashes);
        }
    }
}
