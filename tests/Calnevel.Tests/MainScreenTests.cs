/*
 * Drives MainActivity's left menu after Flows.SignIn and checks which activity or view each entry
 * opens, then the doctor details, the shop's web page and the offline toast. Entries are chosen by
 * position in leftmenu_item_list, so the indices below follow the menu's order.
 */
using Android.Host;
using Android.Webkit;
using Android.Widget;
using Calnevel.Activities;
using Xunit;

namespace Calnevel.Tests
{
    /// <summary>
    /// MainActivity's left menu and what it opens: doctors, reminders, history, shop and NFC.
    /// </summary>
    public class MainScreenTests
    {
        [Fact]
        public void MenuShowsTwelveEntriesAndOpensItsTargets()
        {
            Flows.SignIn();
            Assert.Equal(12, Phone.View<ListView>("leftmenu_item_list").Adapter.Count);
            // Entry 3 is the blood-sugar history, listed as "[3]" in the screen dump.
            Assert.Contains("    [3] Lịch sử đường huyết", TestEnv.Run("screen"));

            TestEnv.Run("item leftmenu_item_list 0");
            Assert.IsType<Doctor_Searching_Activity>(Phone.Current);
            // Entry 1 is checked by its reminder list view, and the left menu stays usable from
            // there, since entry 3 is chosen next without going back.
            TestEnv.Run("back", "item leftmenu_item_list 1");
            Assert.NotNull(Phone.View<ListView>("Reminder_Main_Layout_List"));
            TestEnv.Run("item leftmenu_item_list 3");
            Assert.IsType<Diabetes_Information_History_Main_Activity>(Phone.Current);
            TestEnv.Run("back", "item leftmenu_item_list 6");
            Assert.IsType<Shop_Activity>(Phone.Current);
            // Entry 8 leaves MainActivity in front.
            TestEnv.Run("back", "item leftmenu_item_list 8");
            Assert.IsType<MainActivity>(Phone.Current);
            TestEnv.Run("menu settings_nfc");
            Assert.IsType<NFCActivity>(Phone.Current);
            Assert.Empty(Phone.Crashes);
        }

        [Fact]
        public void DoctorListOpensADoctorsDetailsAndItsPhoneStartsTheDialer()
        {
            Flows.SignIn();
            // Doctor 1 has no picture, so its avatar is the noimage drawable; doctor 0 below has
            // one and shows a bitmap.
            TestEnv.Run("item leftmenu_item_list 0", "item doctor_list 1");

            Assert.IsType<Doctor_Detail>(Phone.Current);
            var screen = TestEnv.Run("screen");
            Assert.Contains("tvFullname TextView \"Trần Thị Bình\"", screen);
            Assert.Contains("tvDetailSpecialization TextView \"Dinh dưỡng\"", screen);
            Assert.Contains("ivDoctorAvatar ImageView @drawable/noimage", screen);
            var phone = Phone.View<TextView>("tvPhone").Text;
            // Tapping the phone number starts an intent whose data is tel: plus the number shown.
            TestEnv.Run("tap tvPhone");
            Assert.Equal("tel:" + phone, Phone.StartedIntents.Last().Data.ToString());

            TestEnv.Run("menu home", "item doctor_list 0");
            Assert.Contains("ivDoctorAvatar ImageView bitmap", TestEnv.Run("screen"));
        }

        [Fact]
        public void ShopBackGoesBackInItsPageThenLeaves()
        {
            Flows.SignIn();
            TestEnv.Run("item leftmenu_item_list 6");
            var web = Phone.View<WebView>("webView");
            web.LoadUrl("http://shop.example/san-pham");

            // The first back steps back in the web view's history to the shop's start page; the
            // second leaves the shop.
            TestEnv.Run("back");
            Assert.Equal("http://shop.example/", web.Url);
            Assert.IsType<Shop_Activity>(Phone.Current);

            TestEnv.Run("back");
            Assert.IsType<MainActivity>(Phone.Current);
        }

        [Fact]
        public void LosingTheConnectionShowsTheOfflineToast()
        {
            Flows.SignIn();

            // Turning the network off shows the offline toast; turning it back on adds none.
            TestEnv.Run("network off");
            Assert.Equal("Kết nối tới máy chủ thất bại, Vui lòng kích hoạt Internet để sử dụng", Phone.Toasts.Last());

            var toasts = Phone.Toasts.Count;
            TestEnv.Run("network on");
            Assert.Equal(toasts, Phone.Toasts.Count);
        }
    }
}
