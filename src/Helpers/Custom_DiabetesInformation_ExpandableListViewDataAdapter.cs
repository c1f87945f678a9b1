/*
 * Backs an expandable history list with two flat lists: the time groups and all readings. A
 * group's children are not stored. They are recomputed by keeping the readings whose THOI_GIAN
 * equals the group's DateTimeGroup, so the child count, the child views and GetChildren agree.
 * Group and child ids are plain positions, and GetGroup and GetChild return null, so the remove
 * confirmation reads a group's readings through GetChildren.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using Calnevel.Model;

namespace Calnevel.Helpers
{
    /// <summary>
    /// History list: a group per reading time (its time and count), whose children are the
    /// readings of that time.
    /// </summary>
    public class Custom_DiabetesInformation_ExpandableListViewDataAdapter : BaseExpandableListAdapter
    {
        private readonly Activity _context;
        private readonly List<TimeGroupAdvanceUserModel> _groups;
        private readonly List<ThongTinNguoiDungNangCaoModel> _list;

        public Custom_DiabetesInformation_ExpandableListViewDataAdapter(Activity context, List<TimeGroupAdvanceUserModel> groups, List<ThongTinNguoiDungNangCaoModel> list)
        {
            _context = context;
            _groups = groups;
            _list = list;
        }

        /// <summary>
        /// The readings of a group: those taken at its time.
        /// </summary>
        public List<ThongTinNguoiDungNangCaoModel> GetChildren(int groupPosition)
        {
            // Scans the whole reading list on every call, and GetChildView calls it once per child
            // row. A group with a null time matches the readings with no time, since two null
            // DateTime? values compare equal.
            return _list.Where(m => m.THOI_GIAN == _groups[groupPosition].DateTimeGroup).ToList();
        }

        public override int GroupCount
        {
            get { return _groups.Count; }
        }

        public override int GetChildrenCount(int groupPosition)
        {
            return GetChildren(groupPosition).Count;
        }

        public override View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent)
        {
            var group = _groups[groupPosition];
            var view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.Diabetes_History_ListRowGroup, null);
            view.FindViewById<TextView>(Resource.Id.Diabetes_History_ListRowGroup_TextView_TimeGroup).Text = group.DateTimeGroup.HasValue ? group.DateTimeGroup.Value.ToString("dd/MM/yyyy HH:mm") : "";
            // Shows the Count stored in the group model, not a recount of its children.
            view.FindViewById<TextView>(Resource.Id.Diabetes_History_ListRowGroup_TextView_MetaValue).Text = group.Count.ToString();
            return view;
        }

        public override View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent)
        {
            // childPosition indexes the freshly filtered list, which keeps the order of the
            // reading list.
            var item = GetChildren(groupPosition)[childPosition];
            var view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.Diabetes_History_ListRowItem, null);
            view.FindViewById<TextView>(Resource.Id.Diabetes_History_ListRowGroup_TextView_MetaKey).Text = item.META_NAME;
            view.FindViewById<TextView>(Resource.Id.Diabetes_History_ListRowGroup_TextView_MetaValue).Text = item.META_VALUE;
            return view;
        }

        public override long GetGroupId(int groupPosition)
        {
            return groupPosition;
        }

        public override long GetChildId(int groupPosition, int childPosition)
        {
            return childPosition;
        }

        public override Java.Lang.Object GetGroup(int groupPosition)
        {
            return null;
        }

        public override Java.Lang.Object GetChild(int groupPosition, int childPosition)
        {
            return null;
        }

        public override bool HasStableIds
        {
            // False because the ids are positions, which shift whenever the lists change.
            get { return false; }
        }

        public override bool IsChildSelectable(int groupPosition, int childPosition)
        {
            return true;
        }
    }
}
