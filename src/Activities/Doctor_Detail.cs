/*
 * Shows one doctor's profile, which it takes from the shared Variables.doctor, in a screen with an
 * action bar and an up button. Tapping the phone number opens the dialer with that number, and the
 * up button closes the screen.
 */
using Android.App;
using Android.OS;
using Android.Content.PM;
using Android.Widget;
using Android.Graphics;
using Android.Content;
using Android.Net;
using Calnevel.Helpers;
using System;
using Android.Views;
using Calnevel.Model;

namespace Calnevel.Activities
{
    [Activity (Label = "@string/doctor_detail_title")]			
    public class Doctor_Detail : Activity {
        TextView tvDoctorPhone;
        protected override void OnCreate (Bundle bundle)
        {
            base.OnCreate (bundle);
               
            // The window feature has to be requested before SetContentView, or Android rejects the
            // request.
            RequestWindowFeature(WindowFeatures.ActionBar);
            SetContentView (Resource.Layout.doctor_detail);
                
            ActionBar.NavigationMode = ActionBarNavigationMode.Standard;
            ActionBar.SetDisplayShowTitleEnabled(true);
            // The up arrow sends the Home item id, which OnOptionsItemSelected handles by
            // finishing.
            ActionBar.SetDisplayHomeAsUpEnabled(true);
                
           
            TextView tvFullName, tvAddress, tvDistance,
            tvSpecialist, 
            tvVote, tvIntroduction,tvFacebook, tvGmail;

            RatingBar rbRating;

            tvFullName = FindViewById<TextView> (Resource.Id.tvFullname);
            tvAddress = FindViewById<TextView> (Resource.Id.tvAddress);
            tvDistance = FindViewById<TextView>(Resource.Id.tvDistance);
            rbRating = FindViewById<RatingBar>(Resource.Id.ratingBar1);
            tvSpecialist = FindViewById<TextView>(Resource.Id.tvDetailSpecialization);
            tvVote = FindViewById<TextView>(Resource.Id.tvVoteValue);
            tvFacebook = FindViewById<TextView>(Resource.Id.tvFacebook);
            tvGmail = FindViewById<TextView>(Resource.Id.tvGmail);

            // Kept as a field because the click handler reads its text later.
            tvDoctorPhone = FindViewById<TextView>(Resource.Id.tvPhone);
            tvIntroduction = FindViewById<TextView>(Resource.Id.tvIntroduction);
            
            tvDoctorPhone.Click += tvDoctorPhone_Click;

            // The detail data is taken from the shared Variables.doctor.
            var doctorViewModel = Variables.doctor;


            // The action bar title is the doctor's name with the prefix "B.s ".
            ActionBar.Title = "B.s " + doctorViewModel.HO_TEN;
            ActionBar.SetHomeButtonEnabled(true);
            
            tvFullName.Text = doctorViewModel.HO_TEN;
            // A missing address, social field or specialty shows empty, and a missing rating 0.
            tvAddress.Text = doctorViewModel.SO_NHA;
            tvFacebook.Text = doctorViewModel.FACEBOOK;
            tvGmail.Text = doctorViewModel.GMAIL;
            
            tvDistance.Text = "1.5km";
            // RATING is nullable, so a null becomes 0 before the cast to float.
            rbRating.Rating = (float)(doctorViewModel.RATING ?? 0);
            tvSpecialist.Text = doctorViewModel.CHUYEN_KHOA;
                

            var imgDownloader = new ImageDownloader();
            // The bitmap is returned straight from this call inside OnCreate, so the rest of the
            // setup waits for it to come back.
            var doctorAvatarBitmap = imgDownloader.GetImageBitmapFromUrl(this, doctorViewModel.ANH_DAI_DIEN);
            var ivDoctorAvatar = FindViewById<ImageView>(Resource.Id.ivDoctorAvatar);
            ivDoctorAvatar.SetImageBitmap(doctorAvatarBitmap);

            tvVote.Text = "15";
            tvDoctorPhone.Text = doctorViewModel.SO_DI_DONG;
            tvIntroduction.Text = doctorViewModel.MO_TA;

        }
             
        void tvDoctorPhone_Click(object sender, EventArgs e)
        {
            // The number is read from the view's text at click time. A tel: URI with ActionView
            // opens the dialer with the number filled in, without placing the call.
            var uri = Android.Net.Uri.Parse("tel:" + tvDoctorPhone.Text);
            var intent = new Intent(Intent.ActionView, uri);
            this.StartActivity(intent);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Only the Home item is handled here; every other item goes to the base class.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                this.Finish();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }


    }
}
