using Android.App;
using Android.OS;
using Android.Widget;

namespace Calnevel.Activities
{
    /// <summary>
    /// The first-run screen; its button leads to the login.
    /// </summary>
    [Activity(Label = "Calnevel")]
    public class IntroductionActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Introduction);

            FindViewById<Button>(Resource.Id.introduction_button_join).Click += (s, e) => StartActivity(typeof(LoginActivity));
        }
    }
}
