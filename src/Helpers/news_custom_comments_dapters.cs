/*
 * Binds CommentModel entries to comment rows, showing the text, the time, the author name and the
 * avatar. GetView recycles rows through a ViewHolder kept in the view's Tag, then uses AQuery to
 * load the avatar from the thumbnail URL, with a cached default avatar as placeholder.
 * UpdateCommentList refills the adapter's existing items list in place and then tells the view to
 * redraw.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Com.Androidquery;

using Calnevel;
using Calnevel.Model;

using System.Collections.Generic;

namespace Calnevel.Helpers
{
	public class news_custom_comments_dapters : BaseAdapter<CommentModel>
	{
		public List<CommentModel> items;
		Context context;

		public news_custom_comments_dapters(Context context, List<CommentModel> items)
		{      
			this.context = context;
			this.items = items;
		}

		// Lay vi tri item
		public override long GetItemId(int position)
		{
			return position;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View view = convertView; // re-use an existing view, if one is available
			// With an empty list the recycled view is returned as it is, which may be null.
			if (items.Count == 0) {
				return view;
			}
			CommentModel item = items [position];
			ViewHolder holder = null;
			string name = null;
			string thumbnail = null;

			// check for a view to recycle
			if (view != null)
				holder = view.Tag as ViewHolder;
			if (holder == null)
			{
				holder = new ViewHolder();
				view = LayoutInflater.From(context).Inflate(Resource.Layout.customs_custom_commentlayout, null, false);

				holder.userName = view.FindViewById<TextView>(Resource.Id.txtComment_userName);
				holder.datePost = view.FindViewById<TextView>(Resource.Id.txtComment_dateTime);
				holder.content = view.FindViewById<TextView>(Resource.Id.txtComment_content);
				holder.avatar = view.FindViewById<ImageView>(Resource.Id.Comment_AvatarImage);

				view.Tag = holder;
			}

			AQuery aq = new AQuery (view);
			Bitmap placeholder = aq.GetCachedImage (Resource.Drawable.Default_avatar);
			// Fill vào ViewHolder
			holder.content.Text = item.NOI_DUNG_COMMENT;
			// THOI_GIAN appears as its default ToString text, with no format given here.
			holder.datePost.Text = item.THOI_GIAN.ToString();

			if (item.BAC_SI_COMMENT != null ) {
				name = item.BAC_SI_COMMENT.HO_TEN;
				thumbnail = item.BAC_SI_COMMENT.ANH_DAI_DIEN;
			}
			// This check comes second, so when both author fields are set the NGUOI_DUNG_COMMENT
			// name and avatar win. When neither is set, name stays null and the default avatar is
			// used.
			if (item.NGUOI_DUNG_COMMENT != null ) {
				name = item.NGUOI_DUNG_COMMENT.HO_TEN;
				thumbnail = item.NGUOI_DUNG_COMMENT.ANH_DAI_DIEN;
			}

			//Xử lý để UI được load nhanh hơn
			if (!string.IsNullOrEmpty (thumbnail)) {
				// When AQuery says the load should wait, for example while the list scrolls, only
				// the placeholder is drawn. Otherwise the URL is fetched with the two cache flags
				// on, and the placeholder shows until it arrives.
				if (aq.ShouldDelay (position, view, parent, thumbnail)) {
					((AQuery)aq.Id (holder.avatar)).Image(placeholder, 0.75f);
				} else {
					((AQuery)aq.Id (holder.avatar)).Image (thumbnail, true, true, 0, 0, placeholder, 0, 0.75f);
				}

			} else {
				((AQuery)aq.Id (holder.avatar)).Image (Resource.Drawable.Default_avatar);
			}
			// name of item
			holder.userName.Text = name;

			return view;
		}

		public override int Count
		{
			get { 
				// A null list counts as zero rows, so the view asks for no rows.
				int count = (items == null ) ? 0 : items.Count; 
				return count;
			}
		}
				
		public override void NotifyDataSetChanged()
		{
			// Notify the subclass that the data have changed
			base.NotifyDataSetChanged();
		}

		public void UpdateCommentList(List<CommentModel> nitems)
		{
			// The copy is taken first because callers may pass the same list as items. Without it,
			// Clear would empty nitems too, and AddRange would then add nothing.
			List<CommentModel> cliste = new List<CommentModel> ();
			cliste.AddRange (nitems);
			if (items == null)
				items = new List<CommentModel> ();
			if(items != null) items.Clear();
			items.AddRange (cliste);
			// The base call redraws the rows from the list that was just refilled.
			NotifyDataSetChanged ();
		}

		public override CommentModel this[int index]
		{
			get {
				return items[index];
			}
		}

		private class ViewHolder : Java.Lang.Object
		{
			public TextView userName{ get; set;}
			public TextView content{ get; set;}
			public TextView datePost{ get; set;}
			public ImageView avatar{ get; set;}
			public BacSiModel docs { get; set;}
			public NguoiDungModel users { get; set;}
			public List<CommentModel> item { get; set; }
		}
	}
}
