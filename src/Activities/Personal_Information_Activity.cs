/*
 * Collects a newly registered user's gender, birth date, height and weight, works out BMR and BMI,
 * and saves them. Email and password come from the starting intent. The confirm menu item checks
 * the date, fills a model and hands it to DataExecute. That task fetches the full user record,
 * merges the entered values, signs in locally, starts MainActivity and sends the update to the
 * server.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Database;
using Android.Views;
using Android.Widget;

using Calnevel.Activities;
using Calnevel.Model;
using Calnevel.Controller;
using Calnevel.SqliteControllers;
using Calnevel.Helpers;

namespace Calnevel.Activities
{
    [Activity(Label = "@string/personal_info_title",ConfigurationChanges = Android.Content.PM.ConfigChanges.Locale | Android.Content.PM.ConfigChanges.LayoutDirection)]
    public class Personal_Information_Activity : Activity
    {
        /// <summary>
        /// Default until the spinner raises ItemSelected. Both "Nam" and "Male" select the male
        /// formula and the "Y" flag.
        /// </summary>
        String strGender = "Nam";
        
        //Passing information from Register Activity
        private string User_Email = null;
        private string User_Pass = null;

		DateTime _date;
		TextView tvDob;
        //Spinner
        Spinner spGender;
		//UI
		ImageView imgSelectAvatar;
        EditText etHeight,etWeight;
        protected override void OnCreate(Bundle bundle)
        {
			base.OnCreate(bundle);
            RequestWindowFeature(WindowFeatures.ActionBar);

            // Missing extras become a placeholder string, so the later user lookup runs with that
            // text rather than with null.
            User_Email = Intent.GetStringExtra("user_email") ?? "Data not available";
            User_Pass = Intent.GetStringExtra("user_pass") ?? "Data not available";



            // Create your application here
            SetContentView(Resource.Layout.Personal_information_activity);

            ActionBar.NavigationMode = ActionBarNavigationMode.Standard;
            ActionBar.SetDisplayShowTitleEnabled(true);
            ActionBar.SetDisplayHomeAsUpEnabled(true);
            
            ActionBar.Title = GetString(Resource.String.personal_info_title);
           
            // Seeds the date picker with today's UTC date until the user picks one.
            _date = DateTime.UtcNow;
         

            spGender = FindViewById<Spinner>(Resource.Id.sp_gender);
            spGender.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_ItemSelected);
			
			tvDob = FindViewById<TextView>(Resource.Id.tv_dob);
			// Touching the date text opens managed dialog 0, which OnCreateDialog builds.
			tvDob.Touch += tvDob_Touch;
            
			imgSelectAvatar = FindViewById<ImageView>(Resource.Id.iv_avatar);
			
            etHeight = FindViewById<EditText>(Resource.Id.et_height);
			etWeight = FindViewById<EditText>(Resource.Id.et_weight);
        }


        private void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            var spinner = (Spinner)sender;

            strGender = spinner.GetItemAtPosition(e.Position).ToString(); 

        }

        /// <summary>
        /// Finishing on both stop and pause means the screen never survives leaving the foreground,
        /// and any values entered are discarded.
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();
            Finish();
        }

        private void imgSelectAvatar_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent();

            intent.SetType("image/*");
            intent.SetAction(Intent.ActionGetContent);
            StartActivityForResult(Intent.CreateChooser(intent, "Lựa chọn"), 0);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if(resultCode == Result.Ok)
            {
            }
   	}
		protected override Android.App.Dialog OnCreateDialog(int id)
		{
			// DatePickerDialog counts months from 0 while DateTime counts from 1, hence Month - 1.
			return new DatePickerDialog(this, HandleDateSet, _date.Year, _date.Month - 1, _date.Day);
		}
		
		void HandleDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
		{
			_date = e.Date;
			// Written as the current culture's short date, so DateTime.TryParse in the confirm
			// handler, using the same culture, can read it back.
			tvDob.Text = _date.ToString("d");
		}
		
		void tvDob_Touch(object sender, View.TouchEventArgs e)
		{
			ShowDialog(0);
		}


        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            base.OnCreateOptionsMenu(menu);
            MenuInflater.Inflate(Resource.Menu.settings_menu, menu);
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.personal_info_sure: // Đồng ý, va save lên sql

                    NguoiDungModel userTarget = new NguoiDungModel();
                    userTarget.TAI_KHOAN = User_Email;
                    userTarget.MAT_KHAU = User_Pass;
                    userTarget.ANH_DAI_DIEN = null; // Chỗ này lẽ nên để trống vì user tự nhập vào mà

                    userTarget.GIOI_TINH = strGender;
                    DateTime dob;
                    // An empty or unparsable date stops the save with a toast. Height and weight
                    // are optional.
                    if (!DateTime.TryParse(tvDob.Text, out dob))
                    {
                        Toast.MakeText(this, Resource.String.empty_validate, ToastLength.Short).Show();
                        return true;
                    }
                    userTarget.NGAY_SINH = dob;

                    if(!string.IsNullOrEmpty(etWeight.Text))
                    userTarget.CAN_NANG = etWeight.Text;
                    
					if (!string.IsNullOrEmpty(etHeight.Text))
						userTarget.CHIEU_CAO = etHeight.Text;

                    int now = TimeZoneHelper.TimeZoneHelper.DateTimeNow().Year;
                    // Age is a plain difference of years. For example, born in December 1990 and
                    // saved in January 2020 gives 30.
                    int age = now - dob.Year;

					// BMH
					double bmh = 0;
					
                    if ((!string.IsNullOrEmpty(etHeight.Text)) && (!string.IsNullOrEmpty(etWeight.Text)))
                    {
                        // Gender-specific BMR, with height in centimetres (the BMI step divides it
                        // by 100). Male example: weight 70, height 175, age 30 gives 66 + 962.5 +
                        // 875.525 - 202.8 = 1701.225, stored as about 1701.2.
                        if (strGender.Equals("Nam") || strGender.Equals("Male"))
                        {
                            bmh = 66 + (double.Parse(userTarget.CAN_NANG) * 13.75) + (double.Parse(userTarget.CHIEU_CAO) * 5.003) - (age * 6.76);
                        }
                        else
                        {
                            bmh = 655 + (double.Parse(userTarget.CAN_NANG) * 9.563) + (double.Parse(userTarget.CHIEU_CAO) * 1.850) - (age * 4.7);						  
                        }

                        userTarget.BMR = Math.Round(bmh, 2).ToString();

                        // Tình toán BMI ở đây
                        double bmi = double.Parse(userTarget.CAN_NANG) / ((double.Parse(userTarget.CHIEU_CAO) / 100) * (double.Parse(userTarget.CHIEU_CAO) / 100));
                        // BMI is weight over height in metres squared: 70 / (1.75 x 1.75) ≈ 22.86.
                        // double.Parse uses the current culture and throws on non-numeric text.
                        userTarget.BMI = Math.Round(bmi, 2).ToString();
                    }
                    else
                    {
                        // Unless both height and weight were entered, BMI and BMR are both stored
                        // as "0".
                        userTarget.BMI = "0";
                        userTarget.BMR = "0";
                    }

                    // Saving runs in the background, and the handler then falls through to the
                    // base handler.
                    new DataExecute(userTarget).Execute();

                    break;
                	case Android.Resource.Id.Home: // Trong truong hop action bar nam o phia app icon in the ActionBar, keep the {actionParentActivity} tag
                  // Home opens MainActivity instead of returning to the previous screen.
                  StartActivity(typeof(MainActivity));
                  return true;
                default:
                    return base.OnOptionsItemSelected(item);
            }
            return base.OnOptionsItemSelected(item);
        }
        protected override void OnPause()
        {
            base.OnPause();
            Finish();
        }

        /// <summary>
        /// Runs on a background thread and merges the entered fields into the user record fetched
        /// with the intent's credentials; a null fetch ends it with nothing saved. Gender text
        /// becomes "Y" for Nam or Male and "N" otherwise. Local sign-in and the MainActivity launch
        /// happen before UpdateUser, so the app moves on either way and the server outcome is only
        /// logged.
        /// </summary>
        private class DataExecute : AsyncTask
        {
            NguoiDungModel userTarget = new NguoiDungModel();
            public DataExecute(NguoiDungModel userTarget)
            {
                this.userTarget = userTarget;
            }
            protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
            {
                LoginController controller = new LoginController();

                NguoiDungModel User = controller.GetFullUserData(userTarget.TAI_KHOAN, userTarget.MAT_KHAU);
                if (User == null)
                    return false;
             
                // Gan anh khac null , anh o day la base64string
                if (userTarget.ANH_DAI_DIEN != null)
                    User.ANH_DAI_DIEN = userTarget.ANH_DAI_DIEN;

                // Gan gioi tinh, gioi tinh tai day la nam moi lay
                if (userTarget.GIOI_TINH != null)
                    User.GIOI_TINH = (userTarget.GIOI_TINH.Equals("Nam") || userTarget.GIOI_TINH.Equals("Male")) ? "Y" : "N";
                
                // The birth date is passed through TimeZoneHelper.DateTimeLocal before being
                // stored on the user.
                if(userTarget.NGAY_SINH.HasValue)
                    User.NGAY_SINH = TimeZoneHelper.TimeZoneHelper.DateTimeLocal(userTarget.NGAY_SINH.Value);

                if (userTarget.CAN_NANG != null)
                    User.CAN_NANG = userTarget.CAN_NANG;

                if (userTarget.CHIEU_CAO != null)
                    User.CHIEU_CAO = userTarget.CHIEU_CAO;

                if (userTarget.BMI != null)
                    User.BMI = userTarget.BMI; else User.BMI = "0";

                // The BMR copy is guarded by the BMI check. The confirm handler always sets BMI,
                // so BMR is copied from userTarget.
                if (userTarget.BMI != null)
                    User.BMR = userTarget.BMR; else User.BMR = "0";


                //save sqlite in there
                CurrentAccount.SignIn(User);

                // Login tự động khi đăng ký hoàn tất

                Intent i = new Intent(Android.App.Application.Context, typeof(MainActivity));
                // NewTask is required because the activity is started from the application context
                // rather than from an activity.
                i.SetFlags(ActivityFlags.NewTask);
                Android.App.Application.Context.StartActivity(i);


                RegisterController reController = new RegisterController();
                if (reController.UpdateUser(User))
                    Android.Util.Log.Debug("Personal Info Activity", "Cập nhật thông tin user lên server thành công");
                else
                    Android.Util.Log.Debug("Personal Info Activity", "Cập nhật user lên server thất bại");

                    return true;
            }
            protected override void OnPostExecute(Java.Lang.Object result)
            {
                //Your log message goes here 
                Android.Util.Log.Debug("Personal Info Activity", "Kết thúc cập nhật thông tin cá nhân");
            }

        }
    }
}
