/*
 * Lets a signed-in user write their stored ID to an NFC tag, and lets a device that reads such a
 * tag open a patient portal. NFCActivity arms a write mode from one button and registers
 * foreground dispatch. Tags then come back to the same instance through OnNewIntent, which builds
 * a one-record MIME message from the locally stored ID. It tries a plain NDEF write and falls back
 * to formatting the tag. NFCReceiver is started by the system for tags of that MIME type, decodes
 * the ID, asks for a password, authenticates in the background and posts the credentials into its
 * web view.
 */
using System;
using System.Text;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;

using Java.IO;

using Android.Nfc;
using Android.Nfc.Tech;
using Calnevel.SqliteControllers;

namespace Calnevel.Activities
{
    [Activity(Label = "@string/nfc_title", ConfigurationChanges = ConfigChanges.Locale | ConfigChanges.LayoutDirection)]
    public class NFCActivity : Activity
    {
        public static readonly string Tag = "NFC - Show:";
        /// <summary>
        /// MIME type shared by both sides. OnNewIntent uses it as the record type, and
        /// NFCReceiver's intent filter and type check match on it, so both must change together.
        /// </summary>
        public const string CalnevelNfcType = "application/zinmedpatientid";

        /// <summary>
        /// Set by the button and cleared by OnNewIntent as soon as a tag arrives, so each arming
        /// handles at most one tag. Tags seen while it is false are ignored.
        /// </summary>
        private bool WriteMode = false;

        private NfcAdapter _nfcAdapter;

        /// <summary>
        /// Static, so DisplayMessage and the write path update whichever text view the latest
        /// OnCreate found.
        /// </summary>
        private static TextView _txtTextShow;

        private Button _writeButton;
        private WebView _videoView;
        private ImageView _logo;


		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView (Resource.Layout.nfc);

            // Null on devices without NFC hardware; EnableWriteMode and OnPause check for that
            // instead of this method.
            _nfcAdapter = NfcAdapter.GetDefaultAdapter(this);


            _writeButton = FindViewById<Button>(Resource.Id.read_write_button);
            _writeButton.Click += new EventHandler(_writeButton_Click);
            _logo = FindViewById<ImageView>(Resource.Id.nfcess_image);
            _txtTextShow = FindViewById<TextView>(Resource.Id.txt_content);
            _videoView = FindViewById<WebView>(Resource.Id.nfc);
            // The waiting animation is an image shown inside a WebView loaded from app resources.
            // It stays hidden while the logo is shown, and the two swap when write mode is armed.
            _videoView.LoadDataWithBaseURL("file:///android_asset/", "<img src='file:///android_res/drawable/nfc_waiting.gif' width='100%'/>", "text/html", "utf-8", null);
            _videoView.SetBackgroundColor(Android.Graphics.Color.Transparent);
            _videoView.Visibility = ViewStates.Invisible;
		}
        /// <summary>
        /// Toggles between armed and idle. Arming swaps the logo for the animation and registers
        /// foreground dispatch. Disarming only resets the flag and the visuals, so dispatch stays
        /// registered until OnPause, and later tags still arrive but OnNewIntent ignores them.
        /// </summary>
        void _writeButton_Click(object sender, EventArgs e)
        {
            View b = (View)sender;
            if (b.Id == Resource.Id.read_write_button)
            {
                DisplayMessage(Resource.String.client_interactive);
                if (!WriteMode)
                {
                    _writeButton.Text = GetString(Resource.String.nfc_read_close);
                    WriteMode = true;
                    EnableWriteMode();

                    _videoView.Visibility = ViewStates.Visible;
                    _logo.Visibility = ViewStates.Invisible;

                }
                else
                {
                    _writeButton.Text = GetString(Resource.String.nfc_read_btn);
                    WriteMode = false;


                    _videoView.Visibility = ViewStates.Invisible;
                    _logo.Visibility = ViewStates.Visible;

                }
            }
        }

        private void DisplayMessage(int message)
        {
            _txtTextShow.Text = GetString(message);
        }
        private void EnableWriteMode()
        {

            // Foreground dispatch is used to give a direct intent to an activity. Note that the activity
            // must be in the foreground (and not paused) to receive this.

            var tagDetected = new IntentFilter(NfcAdapter.ActionTagDiscovered);
            var filters = new[] { tagDetected };
 
            // SingleTop makes the dispatched tag intent reach the running instance through
            // OnNewIntent instead of starting a new copy of this activity.
            var intent = new Intent(this, GetType()).AddFlags(ActivityFlags.SingleTop);

            var pendingIntent = PendingIntent.GetActivity(this, 0, intent, 0);

            // With no adapter, a dialog is shown instead of registering dispatch. Its button
            // disables the write button and leaves the warning as the status text, so write mode
            // cannot be armed again from this screen.
            if (_nfcAdapter == null)
            {
                var alert = new AlertDialog.Builder(this).Create();
                alert.SetMessage(GetString(Resource.String.nfc_warning_device_message));
                alert.SetTitle(GetString(Resource.String.nfc_warning_device));
                alert.SetButton(GetString(Resource.String.nfc_enable), (s, ev) =>
                {
                    _writeButton.Enabled = false;
                    _txtTextShow.Text = GetString(Resource.String.nfc_warning_device_message);
                });
                alert.Show();
            }
            else _nfcAdapter.EnableForegroundDispatch(this, pendingIntent, filters, null);
        }


        /// <summary>
        /// WriteMode is cleared before the tag is even checked, so a missing tag or a failed write
        /// still needs another button press to try again.
        /// </summary>
        protected override void OnNewIntent(Intent intent)
        {
            Android.Util.Log.Info("NFC - Calnevel:", "NFC đã tương tác với thiết bị");

            if(WriteMode) // Chỉ nó chỉ được tương tác ở trạng thái switch
            {
                WriteMode = false; // Tắt trạng thái switch

                // Các câu lệnh ghi vào thẻ nfc đươc add vào đóy
                var tag = intent.GetParcelableExtra(NfcAdapter.ExtraTag) as Tag;
                if (tag == null) { return; }

                //Get ID in sqlite
                sqlite_settingsController sqliteSettingsController = new sqlite_settingsController();
                // The ID from the local settings store becomes the payload as ASCII text. For
                // example, an ID of 42 gives a two-byte payload holding the characters '4' and
                // '2'.
                var loggedInUserID = sqliteSettingsController.GetIDLoggedIn().ToString();

                // Generate message 
                var encodedText = Encoding.ASCII.GetBytes(loggedInUserID);
                var type = Encoding.ASCII.GetBytes(CalnevelNfcType);

                // A single MIME-media record: the type is the shared MIME string, the record ID is
                // empty and the payload is the user ID. NFCReceiver reads it back from record zero
                // of message zero.
                var patientIDRecord = new NdefRecord(NdefRecord.TnfMimeMedia, type,new byte[0], encodedText);
                // TryAndWriteToTag returns false only when the tag offers no NDEF technology, and
                // only then is formatting tried.
                var ndefMessage = new NdefMessage(new[] { patientIDRecord });
                // Write message base on success
                if (!TryAndWriteToTag(tag, ndefMessage))
                {
                    // Lỗi write message
                    TryAndFormatTagWithMessage(tag, ndefMessage);
                }

            }


        }
        /// <summary>
        /// Returns true whenever the tag supports NDEF, whether the write succeeded, was refused
        /// because the tag is read-only or too small, or failed with an I/O error, because each of
        /// those cases has already shown its own message. False tells the caller to try formatting.
        /// The finally block closes the connection on every path once NDEF is available.
        /// </summary>
        private bool TryAndWriteToTag(Tag tag, NdefMessage ndefMessage)
        {
            var ndefTag = Ndef.Get(tag);

            if (ndefTag != null)
            {
              try
              {
                ndefTag.Connect();

                if (!ndefTag.IsWritable)
                {
                    DisplayMessage(Resource.String.nfc_warning_write_maxsize);
                    return true;
                }
                // The serialized message length is checked against the tag's capacity, so an
                // oversized message is reported instead of written.
                int size = ndefMessage.ToByteArray().Length;

                if (ndefTag.MaxSize < size)
                {
                    DisplayMessage(Resource.String.nfc_warning_write_small_size);
                    return true;
                }

                ndefTag.WriteNdefMessage(ndefMessage);


                // Blinks the status text: alpha fades from 0 to 1 over 50 ms after a 20 ms offset,
                // then reverses on each of 10 repeats, giving 11 passes in all.
                Android.Views.Animations.Animation anim = new Android.Views.Animations.AlphaAnimation(0.0f, 1.0f);
                anim.Duration = 50; //You can manage the blinking time with this parameter

                anim.StartOffset = 20;

                anim.RepeatMode = Android.Views.Animations.RepeatMode.Reverse;

                anim.RepeatCount = 10;

                _txtTextShow.StartAnimation(anim);

                DisplayMessage(Resource.String.nfc_write_success);
                // Restores the idle label and visuals after a successful write; WriteMode was
                // already cleared in OnNewIntent.
                _writeButton.Text = GetString(Resource.String.nfc_read_btn);


                _videoView.Visibility = ViewStates.Invisible;
                _logo.Visibility = ViewStates.Visible;
              return true;
              }
              catch (IOException)
              {
                DisplayMessage(Resource.String.nfc_warning_write_failer);
                return true;
              }
              finally
              {
                ndefTag.Close();
              }
            }
            return false;
        }

        private void displayAnimation()
        {
           
        }

        /// <summary>
        /// Used for tags with no NDEF support yet, where Format writes the message as part of
        /// formatting. A tag that cannot be formatted either gets the too-small message. Returns
        /// true only after a successful format.
        /// </summary>
        private bool TryAndFormatTagWithMessage(Tag tag, NdefMessage ndefMessage)
        {

            var formatable = NdefFormatable.Get(tag);

            if (formatable == null)
            {
                DisplayMessage(Resource.String.nfc_warning_write_small_size);
            }
            else
            {

                try
                {
                    formatable.Connect();
                    formatable.Format(ndefMessage);
                    DisplayMessage(Resource.String.nfc_write_success);
                    return true;
                }
                catch (IOException)
                {
                    DisplayMessage(Resource.String.nfc_warning_write_failer);
                }
                finally
                {
                    formatable.Close();
                }

            }
            return false;
        }

        /// <summary>
        /// Dispatch must be dropped while the activity is not in the foreground. It is registered
        /// again only through the button path in EnableWriteMode.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();

            if (_nfcAdapter != null)
                _nfcAdapter.DisableForegroundDispatch(this);
        }

      
    }

    /// <summary>
    /// Started by the system for NDEF_DISCOVERED intents whose MIME type is
    /// NFCActivity.CalnevelNfcType. It turns the ID on the tag into a password prompt and a portal
    /// login inside its web view.
    /// </summary>
    [Activity]
    [IntentFilter(new[] { "android.nfc.action.NDEF_DISCOVERED" }, DataMimeType = NFCActivity.CalnevelNfcType, Categories = new string[]{Android.Content.Intent.CategoryDefault})]
    public class NFCReceiver : Activity
    {
        // Static so the nested AuthServer task, which holds no activity reference, can post into
        // the web view of the most recently created receiver.
        private static WebView web;
        private string PatientID;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            RequestWindowFeature(WindowFeatures.ActionBar);
            SetContentView(Resource.Layout.NFCReceiver);

            ActionBar.NavigationMode = ActionBarNavigationMode.Standard;
            ActionBar.SetDisplayShowTitleEnabled(true);
            ActionBar.SetDisplayHomeAsUpEnabled(true);

            if (Intent == null) { return; } // Nếu intent rỗng sẽ return

            string type = Intent.Type ?? string.Empty;
            web = FindViewById<WebView>(Resource.Id.webview);

            // Only intents of the shared MIME type are decoded; for any other intent the screen
            // shows just the action bar and an empty web view.
            if (NFCActivity.CalnevelNfcType.Equals(type))
            {
                IParcelable[] rawMessages = Intent.GetParcelableArrayExtra(NfcAdapter.ExtraNdefMessages);
                // Reads the first record of the first message, the layout NFCActivity writes, and
                // decodes its payload bytes as ASCII back into the ID string.
                NdefMessage inNdefMessage = (NdefMessage) rawMessages[0];

                NdefRecord[] inNdefrecords = inNdefMessage.GetRecords();

                PatientID = Encoding.ASCII.GetString(inNdefrecords[0].GetPayload());

                Toast.MakeText(this, "Content:" + PatientID, ToastLength.Short).Show();

                DialogInput().Show();

            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {   
                Finish();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        private string inputPassword = null;

        // Static for the same reason as web: AuthServer dismisses it in OnPostExecute.
        static ProgressDialog progress;
        public void showDialogForWaiting(Context context)
        {
          

            progress = new ProgressDialog(context);

            progress.Indeterminate = true;
            progress.SetProgressStyle(ProgressDialogStyle.Spinner);
            progress.SetMessage("Vui lòng đợi ...");
            progress.SetCancelable(false);
            progress.Show();
        }

        
        // Builds the password dialog but does not show it; the caller calls Show. The checkbox
        // handler switches the password field between plain and masked text by changing its
        // InputType flags.
        public AlertDialog DialogInput()
        {

            View customView = LayoutInflater.Inflate(Resource.Layout.passwordDialog, null);
            AlertDialog.Builder builder = new AlertDialog.Builder(this);

            builder.SetView(customView);

            builder.SetPositiveButton(Resource.String.nfc_enable, OkClicked);
            builder.SetNegativeButton(Resource.String.action_cancel,  CancelClicked);

            var showPassword = customView.FindViewById<CheckBox>(Resource.Id.showPasswordInput);
            showPassword.Click += delegate(object o, EventArgs e){
                var Password  = customView.FindViewById<EditText> (Resource.Id.passwordInput);
                if (showPassword.Checked){
                    Password.InputType = Android.Text.InputTypes.TextFlagNoSuggestions | Android.Text.InputTypes.ClassText;
                }else{
                    Password.InputType = Android.Text.InputTypes.TextFlagNoSuggestions | Android.Text.InputTypes.TextVariationPassword | Android.Text.InputTypes.ClassText;
                }
            };

            return builder.Create();
        }

        // Runs PatientAuth off the UI thread. isAuthentication is reset in OnPreExecute, set in
        // DoInBackground and read in OnPostExecute, which runs on the UI thread and can therefore
        // touch the web view. The value DoInBackground returns is not used.
        private class AuthServer : AsyncTask
        {
            private string id = null; 
            private string password = null;
            private bool isAuthentication;
            protected override void OnPreExecute()
            {
                isAuthentication = false;
                base.OnPreExecute();
            }
            protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
               {
               
                // Parameters arrive as Java objects in the order OkClicked passes them to Execute:
                // index 0 is the ID and index 1 is the password.
                id = @params[0].ToString();
                password = @params[1].ToString();

                Controller.LoginController controller = new Controller.LoginController();

                if (controller.PatientAuth(id, password))
                {
                    isAuthentication = true;
                }
                   
                return true;
               }

            protected override void OnPostExecute(Java.Lang.Object result)
            {
                   progress.Dismiss();

                // Loading page to patient, on the main thread; the credentials go in the form body
                if(isAuthentication)
                {
                    // Each value is percent-encoded so separators inside it cannot split the form.
                    // For example, a password of a&b=c is sent as a%26b%3Dc.
                    string form = string.Format("id={0}&password={1}", Uri.EscapeDataString(id), Uri.EscapeDataString(password));
                    NFCReceiver.web.PostUrl("https://patient-portal.example/", Encoding.UTF8.GetBytes(form));
                }
            }

        }
        // Cancel skips authentication and loads the portal's start page without credentials.
        void CancelClicked(Object sender, DialogClickEventArgs e)
        {
            web.LoadUrl("http://patient-portal.example/");
        }

        // The password field is looked up on the dialog itself. When it is found, the spinner is
        // shown before the task starts, and the task's OnPostExecute dismisses it.
        void OkClicked(Object sender, DialogClickEventArgs args)
        {
            AlertDialog alert = (AlertDialog)sender;
            EditText password = (EditText)alert.FindViewById(Resource.Id.passwordInput);
          
            bool isValidate = (null != password);
            if (isValidate)
            {
                showDialogForWaiting(this);
                new AuthServer().Execute(PatientID, password.Text);
            }
            else{
                alert.Dismiss();
                DialogInput();
            }

        }
    }
}
