/*
 * Shows a list of MenuItem entries in a list view, each row carrying the item's icon and title.
 * The list comes from the constructor or from the shared Variables.MENU_ITEMS. MenuRefresh reloads
 * that shared list and asks for a redraw, and NotifyDataSetChanged is sent through the activity's
 * UI thread.
 */
using System.Collections.Generic;
using Android.Widget;
using Android.Views;
using Android.App;
using Calnevel.Model;

namespace Calnevel.Helpers
{
	public class LeftMenu_Item_Adapter : BaseAdapter<MenuItem>
	{
		private List<MenuItem> _mItems;
		private readonly Activity _mContext;

		public LeftMenu_Item_Adapter(Activity mContext, List<MenuItem> mItems)
		{
			_mContext = mContext;
			_mItems = mItems;
		}

		public LeftMenu_Item_Adapter(Activity mContext)
		{
			_mContext = mContext;
			_mItems = Variables.MENU_ITEMS;
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var item = _mItems[position];

			var view = convertView;
			// A recycled row still holds the previous item's icon and title, so both are set below
			// for every row.
			if (view == null)
			{
				view = _mContext.LayoutInflater.Inflate(Resource.Layout.left_menu_item, null);
			}
			view.FindViewById<ImageView>(Resource.Id.iconImage).SetImageResource(item.Icon);
			view.FindViewById<TextView>(Resource.Id.titleText).Text = item.Title;
			return view;
		}

		public override int Count
		{
			get
			{
				return _mItems.Count;
			}
		}

		public override MenuItem this[int index]
		{
			get { return _mItems[index]; }
		}
			
		public override void NotifyDataSetChanged()
		{
			// Posting to the UI thread lets MenuRefresh be called from a background thread.
			_mContext.RunOnUiThread(() => base.NotifyDataSetChanged());
		}

		public void MenuRefresh()
		{
			_mItems = Variables.MENU_ITEMS;
			NotifyDataSetChanged();
		}
	}
}
