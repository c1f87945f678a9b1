/*
 * Adapter for a plain list of readings, one row each showing the formatted time, META_NAME and
 * META_VALUE. The list is kept as passed in, and the row ids are positions.
 */
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Calnevel.Model;

namespace Calnevel.Helpers
{
    /// <summary>
    /// A row per reading under the chart: its time, META_NAME and META_VALUE.
    /// </summary>
    public class Diabetes_Graph_Custom_ListAdapter : BaseAdapter<ThongTinNguoiDungNangCaoModel>
    {
        private readonly Activity _context;
        private readonly List<ThongTinNguoiDungNangCaoModel> _list;

        public Diabetes_Graph_Custom_ListAdapter(Activity context, List<ThongTinNguoiDungNangCaoModel> list)
        {
            _context = context;
            _list = list;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = _list[position];
            // A recycled row is reused, and all three of its texts are overwritten below.
            var view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.Diabetes_Graph_RowList, null);
            // Day/month/year with 24-hour time. A reading without a time shows empty text.
            view.FindViewById<TextView>(Resource.Id.Diabetes_Graph_RowList_TextView_DateTime).Text = item.THOI_GIAN.HasValue ? item.THOI_GIAN.Value.ToString("dd/MM/yyyy HH:mm") : "";
            view.FindViewById<TextView>(Resource.Id.Diabetes_Graph_RowList_TextView_Index).Text = item.META_NAME;
            view.FindViewById<TextView>(Resource.Id.Diabetes_Graph_RowList_TextView_Value).Text = item.META_VALUE;
            return view;
        }

        public override int Count
        {
            get { return _list.Count; }
        }

        public override ThongTinNguoiDungNangCaoModel this[int position]
        {
            get { return _list[position]; }
        }
    }
}
