/*
 * Walks a tag through the NFC screens after Flows.SignIn: the "tag" command hands a tag to
 * NFCActivity, "tag read" hands it to NFCReceiver, and "nfc off" makes the phone report no NFC.
 * Reading follows writing in the first test, because the receiver checks the ID that the write
 * left on the tag.
 */
using Android.Host;
using Android.Webkit;
using Android.Widget;
using Calnevel.Activities;
using Xunit;

namespace Calnevel.Tests
{
    /// <summary>
    /// NFCActivity writes the signed-in user's ID to a tag; NFCReceiver reads it back into the
    /// patient portal.
    /// </summary>
    public class NfcTests
    {
        [Fact]
        public void WrittenTagReadBackOpensThePatientsPageOnlyWithTheRightPassword()
        {
            Flows.SignIn();
            var id = Flows.SignedInId().ToString();
            TestEnv.Run("menu settings_nfc", "tap read_write_button", "tag");
            Assert.Equal("Ghi thẻ thành công", Phone.View<TextView>("txt_content").Text);

            TestEnv.Run("tag read");
            Assert.IsType<NFCReceiver>(Phone.Current);
            // Reading the tag opens NFCReceiver and toasts the stored content, the user's ID.
            Assert.Equal("Content:" + id, Phone.Toasts.Last());
            TestEnv.Run("type passwordInput saimatkhau", "button positive");
            // A wrong password loads no page in the web view.
            Assert.Null(Phone.View<WebView>("webview").Url);

            TestEnv.Run("back", "tag read", "type passwordInput " + Flows.Password, "button positive");
            Assert.Equal("https://patient-portal.example/", Phone.View<WebView>("webview").Url);
            // The right password opens the portal over HTTPS and posts the ID and password as form
            // data.
            Assert.Equal("id=" + id + "&password=" + Flows.Password, Phone.View<WebView>("webview").PostData);

            TestEnv.Run("back", "tag read", "button negative");
            // The negative button opens the portal's plain HTTP address instead.
            Assert.Equal("http://patient-portal.example/", Phone.View<WebView>("webview").Url);
        }

        [Fact]
        public void ReadOnlyTagIsRefusedWithAWarning()
        {
            Flows.SignIn();
            TestEnv.Run("menu settings_nfc", "tap read_write_button", "tag readonly");

            Assert.Equal("Thẻ không cho phép ghi hoặc đã đầy", Phone.View<TextView>("txt_content").Text);
            Assert.Empty(Phone.Crashes);
        }

        [Fact]
        public void PhoneWithoutNfcWarnsAndDisablesTheWriteButton()
        {
            Flows.SignIn();
            TestEnv.Run("nfc off", "menu settings_nfc", "tap read_write_button");
            Assert.Equal("Không hỗ trợ NFC", Phone.TopDialog.Title);

            TestEnv.Run("button positive");

            // Once the no-NFC dialog is dismissed, the write button stays disabled.
            Assert.False(Phone.View<Button>("read_write_button").Enabled);
        }
    }
}
