/*
 * Supplies four fixed banner drawables to an Android adapter view, one image per position,
 * stretched to fill its slot. GetView reuses a recycled view when its Tag holds a ViewHolder.
 * Otherwise it inflates image_galleryitem, keeps the ImageView in a new holder and stores that
 * holder in Tag. In both cases it then sets the image for the position.
 */
using System;
using Android.Widget;
using Android.Views;
using Android.Content;
using System.Linq;

namespace Calnevel.Helpers
{
	public class ExtendedGallery : BaseAdapter
	{
		private Context mContext;

		// anh gian hang
		private int[] mImageIds = new int[]{
			Resource.Drawable.banner1,
			Resource.Drawable.banner2,
			Resource.Drawable.banner3,
			Resource.Drawable.banner4
		};

		public ExtendedGallery(Context c)
		{
			mContext = c;
		}

		public override int Count
		{
			get {
				// Dem so luong cac anh
				return mImageIds.Count();
			}
		}

		public int getCount()
		{
			// Dem so luong cac anh
			return mImageIds.Count();
		}

		public override Java.Lang.Object GetItem(int position)
		{
			// The item handed back is the position number itself, not the drawable id, so callers
			// map it through mImageIds themselves.
			return position;
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View view = convertView;
			ViewHolder holder = null;
			// row recycling optimization
			if (view != null)
				holder = view.Tag as ViewHolder;
			if (holder == null)
			{
				// create a new ViewHolder instance
				holder = new ViewHolder();

				view = LayoutInflater.From(mContext).Inflate(Resource.Layout.image_galleryitem, null);
				holder.image = view.FindViewById<ImageView>(Resource.Id.Imgfooter);
				holder.image.SetScaleType(ImageView.ScaleType.FitXy);
				view.Tag = holder;
			}
			// The position must lie between 0 and 3, which Count keeps to because it reports the
			// array length.
			holder.image.SetImageResource(this.mImageIds[position]);

			return view;
		}

		class ViewHolder : Java.Lang.Object
		{
			public ImageView image { get; set; }
		}
	}
}
