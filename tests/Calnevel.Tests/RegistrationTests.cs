/*
 * Drives the app through registration and the personal-information screen with scripted phone
 * commands, then checks the values kept for the signed-in account and those the server returns.
 * OpenRegistration starts a fresh phone on the register screen, and Register fills that screen and
 * ends on the personal-information screen. Each test uses a new unique e-mail, so tests share no
 * account. Expected BMR values are recomputed here from the same height and weight, with an age
 * taken as a plain year difference.
 */
using Android.App;
using Android.Host;
using Calnevel.Activities;
using Calnevel.Controller;
using Calnevel.Helpers;
using Xunit;

namespace Calnevel.Tests
{
    /// <summary>
    /// registerActivity, then Personal_Information_Activity with BMI and BMR.
    /// </summary>
    public class RegistrationTests
    {
        static void OpenRegistration()
        {
            TestEnv.StartPhone();
            TestEnv.Run("wait", "tap introduction_button_join", "tap login_Register");
            Assert.IsType<registerActivity>(Phone.Current);
        }

        static void Register(string email)
        {
            OpenRegistration();
            TestEnv.Run("type registerEmail " + email, "type registerPassword " + Flows.Password, "type registerDisplayname Lan", "menu done");
            Assert.IsType<Personal_Information_Activity>(Phone.Current);
        }

        static int Age()
        {
            // Age is only the year difference from 1990, so the 1 May birthday used below never
            // changes it; the BMR assertions hold only when the stored value uses this same age.
            return TimeZoneHelper.TimeZoneHelper.DateTimeNow().Year - 1990;
        }

        [Fact]
        public void RegistrationEndsOnMainWithBmiAndBmrStoredOnTheServer()
        {
            var email = TestEnv.Unique("new");
            Register(email);

            // Item 1 of the gender spinner is picked here; when the spinner is left on its default
            // item, the server reports "Y" instead of "N".
            TestEnv.Run("item sp_gender 1", "tap tv_dob", "date 1990-05-01", "type et_height 160", "type et_weight 55", "menu personal_info_sure");

            Assert.IsType<MainActivity>(Phone.Current);
            // 160 cm and 55 kg give 55 / 1.6² = 21.484375, which is kept as the text "21.48".
            Assert.Equal("21.48", CurrentAccount.GetCurrentNguoiDung().BMI);
            var server = new LoginController().GetFullUserData(email, Flows.Password);
            Assert.Equal("21.48", server.BMI);
            // Worked example: 655 + 9.563×55 + 1.850×160 = 655 + 525.965 + 296 = 1476.965, less
            // 4.7 for each year of Age(), rounded to two places and compared as text.
            Assert.Equal(Math.Round(655 + 9.563 * 55 + 1.850 * 160 - 4.7 * Age(), 2).ToString(), server.BMR);
            Assert.Equal("N", server.GIOI_TINH);
            Assert.Equal(new DateTime(1990, 5, 1), server.NGAY_SINH.Value.Date);
        }

        [Fact]
        public void MaleBmrUsesTheMetricCoefficients()
        {
            var email = TestEnv.Unique("nam");
            Register(email);

            TestEnv.Run("tap tv_dob", "date 1990-05-01", "type et_height 175", "type et_weight 70", "menu personal_info_sure");

            var server = new LoginController().GetFullUserData(email, Flows.Password);
            // 70 kg and 175 cm give 66 + 962.5 + 875.525 = 1904.025 before 6.76 is subtracted for
            // each year of age.
            Assert.Equal(Math.Round(66 + 13.75 * 70 + 5.003 * 175 - 6.76 * Age(), 2).ToString(), server.BMR);
            Assert.Equal("Y", server.GIOI_TINH);
        }

        [Fact]
        public void EmptyHeightAndWeightGiveZeroBmiAndBmr()
        {
            var email = TestEnv.Unique("rong");
            Register(email);

            // Only the date of birth is set, which is enough to pass the screen's check; the blank
            // height and weight come back as "0" for both values.
            TestEnv.Run("tap tv_dob", "date 1990-05-01", "menu personal_info_sure");

            var server = new LoginController().GetFullUserData(email, Flows.Password);
            Assert.Equal("0", server.BMI);
            Assert.Equal("0", server.BMR);
        }

        [Fact]
        public void PersonalDataWaitsForADateOfBirthAndForTheServer()
        {
            Register(TestEnv.Unique("cho"));
            TestEnv.Run("menu personal_info_sure");
            // Without a date of birth the screen stays put and shows this toast.
            Assert.Equal("Vui lòng nhập đầy đủ thông tin", Phone.Toasts.Last());

            // With the server unreachable, the submit must neither leave the screen nor crash, and
            // the entered values stay; so the later bare submit succeeds once the address is
            // restored.
            TestEnv.WithServerDown(() => TestEnv.Run("tap tv_dob", "date 1990-05-01", "menu personal_info_sure"));
            Assert.IsType<Personal_Information_Activity>(Phone.Current);
            Assert.Empty(Phone.Crashes);

            TestEnv.Run("menu personal_info_sure");
            Assert.IsType<MainActivity>(Phone.Current);
        }

        [Fact]
        public void RegistrationRefusesEmptyFieldsAndAnExistingAccount()
        {
            OpenRegistration();
            // Submitting the empty form raises an alert dialog, not a toast.
            TestEnv.Run("menu done");
            Assert.Equal("Vui lòng nhập đầy đủ thông tin", ((AlertDialog)Phone.TopDialog).Message);

            var existing = Flows.RegisterOnServer();
            // The positive button dismisses the earlier dialog before the form is filled with an
            // e-mail already registered on the server.
            TestEnv.Run("button positive", "type registerEmail " + existing, "type registerPassword " + Flows.Password, "type registerDisplayname Lan", "menu done");

            Assert.IsType<registerActivity>(Phone.Current);
            Assert.Equal("Tài khoản đã tồn tại", ((AlertDialog)Phone.TopDialog).Message);
        }
    }
}
