/*
 * Describes a menu entry as a drawable resource ID plus a title string. setMenuItem rebuilds the
 * shared Variables.MENU_ITEMS list with a fixed sequence of twelve entries. It empties the list
 * first, so a repeated call replaces the entries instead of appending duplicates. Titles are read
 * from string resources through the application context at call time, so they match the
 * configuration in effect when the method runs.
 */
using Android.Content;
using System;
using System.Text;

namespace Calnevel.Model
{
    public class MenuItem
    {
        private Context context;

        public int Icon { get; set; }
        public String Title { get; set; }

        public MenuItem(Context context)
        {
            this.context = context;
        }

        /// <summary>
        /// The object initializers in setMenuItem use this parameterless constructor.
        /// </summary>
        public MenuItem()
        {
        }

        /// <summary>
        /// It is static and uses Android.App.Application.Context, so it needs no MenuItem instance.
        /// The order of the Add calls below is the order of the entries in the list.
        /// </summary>
        public static void setMenuItem()
        {
            // The Count check only skips Clear when the list is already empty; either way the list
            // is empty before the first Add.
            if (Variables.MENU_ITEMS.Count != 0)
            {
                Variables.MENU_ITEMS.Clear();
            }
            Variables.MENU_ITEMS.Add(new MenuItem { Icon = Resource.Drawable.ic_action_search, Title = Android.App.Application.Context.Resources.GetString(Resource.String.dat_lich_kham) });
            Variables.MENU_ITEMS.Add(new MenuItem { Icon = Resource.Drawable.ic_plus, Title = Android.App.Application.Context.Resources.GetString(Resource.String.them_lich_nhac) });
            Variables.MENU_ITEMS.Add(new MenuItem { Icon = Resource.Drawable.ic_edit, Title = Android.App.Application.Context.Resources.GetString(Resource.String.ghi_chep_suc_khoe) });
            Variables.MENU_ITEMS.Add(new MenuItem { Icon = Resource.Drawable.ic_calendar, Title = Android.App.Application.Context.Resources.GetString(Resource.String.lich_su_dtdt) });
            Variables.MENU_ITEMS.Add(new MenuItem { Icon = Resource.Drawable.ic_action_feedback, Title = Android.App.Application.Context.Resources.GetString(Resource.String.cau_hoi_yeu_chi) });
            // From here on, titles come from Context.GetString instead of Resources.GetString;
            // both return the same resource string.
            Variables.MENU_ITEMS.Add(new MenuItem { Icon = Resource.Drawable.ic_tabs_dm_calnevel, Title = Android.App.Application.Context.GetString(Resource.String.tu_dien_dich_chu_dong) });
            Variables.MENU_ITEMS.Add(new MenuItem { Icon = Resource.Drawable.ic_sansong_khoe, Title = Android.App.Application.Context.GetString(Resource.String.san_song_khoe) });
            Variables.MENU_ITEMS.Add(new MenuItem { Icon = Resource.Drawable.ic_news, Title = Android.App.Application.Context.GetString(Resource.String.skhoe_blogs) });
            Variables.MENU_ITEMS.Add(new MenuItem { Icon = Resource.Drawable.ic_call, Title = Android.App.Application.Context.GetString(Resource.String.hotline) });
            Variables.MENU_ITEMS.Add(new MenuItem { Icon = Resource.Drawable.ic_promotion, Title = Android.App.Application.Context.GetString(Resource.String.khuyen_mai) });
            Variables.MENU_ITEMS.Add(new MenuItem { Icon = Resource.Drawable.ic_gift, Title = Android.App.Application.Context.GetString(Resource.String.doi_diem_thuong) });
            Variables.MENU_ITEMS.Add(new MenuItem { Icon = Resource.Drawable.ic_settings, Title = Android.App.Application.Context.GetString(Resource.String.setting) });
        }
    }
}
