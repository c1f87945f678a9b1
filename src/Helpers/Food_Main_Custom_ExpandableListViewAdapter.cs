/*
 * Feeds an Android ExpandableListView with food groups as headers and, under each group, the foods
 * whose group ID matches that group's ID. Every child count and child lookup re-filters the whole
 * food list by the group's ID, so a child position indexes into that filtered subset, kept in the
 * original list order. A group view expands its group when it is first inflated. GetChild and
 * GetGroup return null, and rows are filled straight from the two lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Calnevel.Model;

namespace Calnevel.Helpers
{
    public class Food_Main_Custom_ExpandableListViewAdapter : BaseExpandableListAdapter
    {
        private readonly Context Context;
        /// <summary>
        /// Both lists are kept as the references passed to the constructor, so later changes to
        /// them show up the next time the list view queries the adapter.
        /// </summary>
        protected List<NhomThucPhamModel> ListNhomThucPhamModel { get; set; }
        protected List<ThucPhamModel> ListThucPhamModel { get; set; }

        public Food_Main_Custom_ExpandableListViewAdapter(Context context, List<NhomThucPhamModel> listNhomThucPhamModel, List<ThucPhamModel> listThucPhamModel)
        {
            Context = context;
            ListNhomThucPhamModel = listNhomThucPhamModel;
            ListThucPhamModel = listThucPhamModel;
        }

        /// <summary>
        /// Filters foods by the group's ID and copies the listed fields of the chosen one into a
        /// new model; properties not copied keep their defaults. Example: foods with group IDs [1,
        /// 2, 1] and group ID 1 filter to the first and third foods, so childPosition 1 yields a
        /// copy of the third. A childPosition at or past the filtered count throws.
        /// </summary>
        private ThucPhamModel GetChildrenViewHelper(int groupPosition, int childPosition)
        {
            var thucPhamModel = new ThucPhamModel();
            var idNhomThucPhamModel = ListNhomThucPhamModel[groupPosition].ID;
            var listThucPhamModel = ListThucPhamModel.Where(m => m.ID_NHOM_THUC_PHAM == idNhomThucPhamModel).ToList();

            thucPhamModel.ID = listThucPhamModel[childPosition].ID;
            thucPhamModel.ID_NHOM_THUC_PHAM = listThucPhamModel[childPosition].ID_NHOM_THUC_PHAM;
            thucPhamModel.ID_CUA_HANG = listThucPhamModel[childPosition].ID_CUA_HANG;
            thucPhamModel.MA_THUC_PHAM = listThucPhamModel[childPosition].MA_THUC_PHAM;
            thucPhamModel.TEN_THUC_PHAM = listThucPhamModel[childPosition].TEN_THUC_PHAM;
            thucPhamModel.KHOI_LUONG_DANH_DINH = listThucPhamModel[childPosition].KHOI_LUONG_DANH_DINH;
            thucPhamModel.MO_TA = listThucPhamModel[childPosition].MO_TA;
            thucPhamModel.NANG_LUONG_ENERGY = listThucPhamModel[childPosition].NANG_LUONG_ENERGY;
            thucPhamModel.NUOC_WATER = listThucPhamModel[childPosition].NUOC_WATER;
            thucPhamModel.DAM_PROTEIN = listThucPhamModel[childPosition].DAM_PROTEIN;
            thucPhamModel.BEO_LIPID = listThucPhamModel[childPosition].BEO_LIPID;
            thucPhamModel.BOT_GLUCID = listThucPhamModel[childPosition].BOT_GLUCID;
            thucPhamModel.XO_CELLULOZA = listThucPhamModel[childPosition].XO_CELLULOZA;

            return thucPhamModel;
        }

        public override long GetChildId(int groupPosition, int childPosition)
        {
            return childPosition;
        }
        /// <summary>
        /// Uses the same predicate as GetChildrenViewHelper, so the positions the list view asks
        /// for stay inside the filtered subset.
        /// </summary>
        public override int GetChildrenCount(int groupPosition)
        {
            var idNhomThucPhamModel = ListNhomThucPhamModel[groupPosition].ID;
            var listThucPhamModel = ListThucPhamModel.Where(m => m.ID_NHOM_THUC_PHAM == idNhomThucPhamModel).ToList();
            return listThucPhamModel.Count;
        }
        public override View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent)
        {
            View itemView = convertView;

            // Recycled rows are reused as they are; a new row is inflated only when none is
            // supplied, and all text fields are then overwritten below.
            if (itemView == null)
            {
                itemView = LayoutInflater.From(Context).Inflate(Resource.Layout.Sources_Main_Expandable_ListView_Item, null);
            }
            
            var childrenView = GetChildrenViewHelper(groupPosition, childPosition);
            itemView.FindViewById<TextView>(Resource.Id.txt_item_id).Text = childrenView.ID.ToString();
            itemView.FindViewById<TextView>(Resource.Id.txt_item_name).Text = childrenView.TEN_THUC_PHAM;
            itemView.FindViewById<TextView>(Resource.Id.txt_item_ENERGY).Text = childrenView.NANG_LUONG_ENERGY.ToString();
            itemView.FindViewById<TextView>(Resource.Id.txt_item_PROTEIN).Text = childrenView.DAM_PROTEIN.ToString();
            itemView.FindViewById<TextView>(Resource.Id.txt_item_LIPID).Text = childrenView.BEO_LIPID.ToString();
            itemView.FindViewById<TextView>(Resource.Id.txt_item_GLUCID).Text = childrenView.BOT_GLUCID.ToString();
            
            return itemView;
        }

        public override long GetGroupId(int groupPosition)
        {
            return groupPosition;
        }
        public override View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent)
        {
            View itemView = convertView;
            // Expanding happens only on inflation, so a group is opened the first time its header
            // is created. Headers built from a recycled view do not expand their group again. The
            // cast assumes the parent is an ExpandableListView.
            if (itemView == null)
            {
                itemView = LayoutInflater.From(Context).Inflate(Resource.Layout.Sources_Main_Expandable_ListView_Group, null);
                var listViewObj = (ExpandableListView)parent;
                listViewObj.ExpandGroup(groupPosition);
            }

            itemView.FindViewById<TextView>(Resource.Id.txt_group_name).Text = ListNhomThucPhamModel[groupPosition].TEN_LOAI_THUC_PHAM;
            return itemView;
        }
        public override int GroupCount
        {
            get
            {
                return ListNhomThucPhamModel.Count;
            }
        }
        public override bool HasStableIds
        {
            get
            {
                return true;
            }
        }
        public override bool IsChildSelectable(int groupPosition, int childPosition)
        {
            return true;
        }
        /// <summary>
        /// The child object is not exposed through the adapter; GetChildView reads the food data
        /// from the lists instead.
        /// </summary>
        public override Java.Lang.Object GetChild(int groupPosition, int childPosition)
        {
            return null;
        }
        /// <summary>
        /// Group objects are likewise not exposed; GetGroupView reads the group name from
        /// ListNhomThucPhamModel.
        /// </summary>
        public override Java.Lang.Object GetGroup(int groupPosition)
        {
            return null;
        }
    }
}
