/*
 * The home screen after sign-in. OnCreate prepares the menu items, binds the left menu and the
 * banner gallery, and routes menu taps through leftMenu_ItemClick. A tap leads either to another
 * activity or to the reminder list shown in content_frame, and the action-bar menu leads to the
 * NFC screen.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Calnevel.Fragments;
using Calnevel.Helpers;
using Calnevel.Model;

namespace Calnevel.Activities
{
    /// <summary>
    /// The signed-in user's main screen: the left menu, the banners and a content frame.
    /// </summary>
    [Activity(Label = "@string/home_title")]
    public class MainActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Main);

            MenuItem.setMenuItem();
            var leftMenu = FindViewById<ListView>(Resource.Id.leftmenu_item_list);
            leftMenu.Adapter = new LeftMenu_Item_Adapter(this);
            leftMenu.ItemClick += leftMenu_ItemClick;

            FindViewById<Gallery>(Resource.Id.main_gallery).Adapter = new ExtendedGallery(this);
        }

        /// <summary>
        /// Opens what the app holds for an entry; the entries without a screen do nothing.
        /// </summary>
        void leftMenu_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The entry is chosen by its icon resource id, not by its position, so reordering
            // entries keeps each one's action. An icon with no case does nothing.
            switch (Variables.MENU_ITEMS[e.Position].Icon)
            {
                case Resource.Drawable.ic_action_search:
                    StartActivity(typeof(Doctor_Searching_Activity));
                    break;
                case Resource.Drawable.ic_plus:
                    // Replace removes whatever fragment content_frame holds, so repeated taps do
                    // not stack reminder lists. No back-stack entry is added.
                    FragmentManager.BeginTransaction().Replace(Resource.Id.content_frame, new ReminderFragment()).Commit();
                    break;
                case Resource.Drawable.ic_calendar:
                    StartActivity(typeof(Diabetes_Information_History_Main_Activity));
                    break;
                case Resource.Drawable.ic_sansong_khoe:
                    StartActivity(typeof(Shop_Activity));
                    break;
            }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.main_activity_actions, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.settings_nfc)
            {
                StartActivity(typeof(NFCActivity));
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
