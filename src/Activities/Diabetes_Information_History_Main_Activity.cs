/*
 * Loads the logged-in user's readings for a 7, 14 or 30 day range in a background AsyncTask and
 * shows them in an expandable list, one group per distinct THOI_GIAN value with newest first. The
 * activity and the nested WaitingFromServer task share state through static fields: the
 * controller, the list view, the loaded models, the current user and the progress dialog. Each
 * load shows the blocking progress dialog and then runs the task, and the task's OnPostExecute
 * dismisses that dialog and rebuilds the adapter. A long press on a row stores its group position
 * and opens the remove confirmation dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Java.Text;
using Java.Util;
using Newtonsoft.Json;
using Calnevel.Controller;
using Calnevel.Enums;
using Calnevel.Helpers;
using Calnevel.Model;
using Date = Java.Util.Date;
using Exception = System.Exception;

namespace Calnevel.Activities
{
    [Activity(Label = "@string/history_title")]
    public partial class Diabetes_Information_History_Main_Activity : FragmentActivity
    {
        /// <summary>
        /// Static so that the nested task can reach it without holding an activity instance.
        /// </summary>
        private static readonly ThongTinNguoiDungNangCaoController Controller = new ThongTinNguoiDungNangCaoController();

        /// <summary>
        /// Static because OnPostExecute in the nested task sets its adapter and empty view;
        /// InitControls must assign it before any load finishes.
        /// </summary>
        private static ExpandableListView _elvHistory;

        /// <summary>
        /// One entry per distinct THOI_GIAN value with its reading count, rebuilt from _listModel
        /// after each load.
        /// </summary>
        private static List<TimeGroupAdvanceUserModel> _listNgayThang;
        /// <summary>
        /// All readings for the current range; it is replaced by an interval load and trimmed in
        /// place by a removal.
        /// </summary>
        private static List<ThongTinNguoiDungNangCaoModel> _listModel;
        private static Custom_DiabetesInformation_ExpandableListViewDataAdapter _adapter;

        /// <summary>
        /// Must be set before a task starts, because DoInBackground reads its ID.
        /// </summary>
        private static NguoiDungModel _currentNguoiDung;

        /// <summary>
        /// Position of the long-pressed row's group, saved for the remove confirmation.
        /// </summary>
        private int _groupIndex = -1;
        /// <summary>
        /// Each showDialogForWaiting call replaces this reference, so OnPostExecute dismisses the
        /// dialog that was shown last.
        /// </summary>
        private static ProgressDialog progressDialog;

        /// <summary>
        /// Only ConfirmRemoveGroup is handled by OnCreateDialog; the other ids produce no
        /// dialog.
        /// </summary>
        private enum IdDialog
        {
            /// <summary>
            /// The later members take the values 2 through 6 in order.
            /// </summary>
            ConfirmRemoveGroup = 1,
            ProcessGetData,
            ProcessRemoveData,
            ProcessGetDataFor7Day,
            ProcessGetDataFor14Day,
            ProcessGetDataFor30Day
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.diabetes_information_history_main);
            //Khởi tạo Controls
            InitControls();
            //Lấy thông tin người dùng đang đăng nhập
            _currentNguoiDung = CurrentAccount.GetCurrentNguoiDung();
            //Hiển thị dialog chờ phản hồi từ server
            showDialogForWaiting(this);
            //Thực thi query data
            new WaitingFromServer().Execute(this, Constant.LOAD_A_INTERVAL, Constant.CHART_INTERVAL_7_DAY);
        }

        /// <summary>
        /// Any id but ConfirmRemoveGroup returns null and so has no dialog.
        /// </summary>
        protected override Dialog OnCreateDialog(int id)
        {
            if (id == (int)IdDialog.ConfirmRemoveGroup)
            {
                return new AlertDialog.Builder(this)
                    .SetTitle("").SetMessage("")
                    .SetPositiveButton("Đồng ý", ButtonOkClick)
                    .SetNegativeButton("Hủy bỏ", ButtonCancelClick).Create();
            }
            return null;
        }


        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.history_information_diabetes_option_menu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    Finish();
                    break;
                case Resource.Id.mnuShowChart:
                    // The chart activity runs its own query, so this list is not reloaded.
                    StartActivity(typeof(Diabetes_Graph_Activity));
                    break;
                case Resource.Id.mnuLast7days:
                    // Each range item reloads _listModel in full for that many days and rebuilds
                    // the groups.
                    showDialogForWaiting(this);
                    new WaitingFromServer().Execute(this, Constant.LOAD_A_INTERVAL, Constant.CHART_INTERVAL_7_DAY);            
                    break;
                case Resource.Id.mnuLast14days:
                    showDialogForWaiting(this);
                    new WaitingFromServer().Execute(this, Constant.LOAD_A_INTERVAL, Constant.CHART_INTERVAL_14_DAY);
                    break;
                case Resource.Id.mnuLast30days:
                    showDialogForWaiting(this);
                    new WaitingFromServer().Execute(this, Constant.LOAD_A_INTERVAL, Constant.CHART_INTERVAL_30_DAY);                  
                    break;
                default:
                    return base.OnOptionsItemSelected(item);
            }
            return true;
        }

        private void InitControls()
        {
            _elvHistory = FindViewById<ExpandableListView>(Resource.Id.elvHistory);
            // A long press on either a group row or a child row starts the remove confirmation for
            // the whole group.
            _elvHistory.ItemLongClick += elvHistory_ItemLongClick;
        }

        /// <summary>
        /// e.Position is the flat list position, which counts expanded child rows as well as group
        /// rows, so it is turned into the position of its group.
        /// </summary>
        private void elvHistory_ItemLongClick(object sender, AdapterView.ItemLongClickEventArgs e)
        {
            // For example, if group 0 is expanded with two children, flat positions 0 to 2 belong
            // to group 0, so position 3 is the header of group 1 and _groupIndex becomes 1.
            _groupIndex = ExpandableListView.GetPackedPositionGroup(_elvHistory.GetExpandableListPosition(e.Position));
            ShowDialog((int)IdDialog.ConfirmRemoveGroup);
        }

        private void ButtonCancelClick(object sender, DialogClickEventArgs dialogClickEventArgs)
        {
            // Cancel only closes the confirmation, and _groupIndex keeps its last value.
            DismissDialog((int)IdDialog.ConfirmRemoveGroup);
        }

        public void showDialogForWaiting(Activity context)
        {
            // A new dialog is made on each call. Because it cannot be cancelled, the screen stays
            // blocked until OnPostExecute dismisses it.
            progressDialog = new ProgressDialog(context);
            progressDialog.Indeterminate = true;
            progressDialog.SetProgressStyle(ProgressDialogStyle.Spinner);
            progressDialog.SetMessage(GetString(Resource.String.plase_wait));
            progressDialog.SetCancelable(false);
            progressDialog.Show();
        }

        public static void dismissDialog()
        {
            progressDialog.Dismiss();
        }

        #region Query Data Task
        private class WaitingFromServer : AsyncTask
        {
            private Activity _context;

            /// <summary>
            /// The parameters are [0] the activity, [1] the load type, and [2] either the day count
            /// (int) or the JSON list of readings to remove (string), depending on the type. This
            /// runs off the UI thread, and OnPostExecute reads the _listModel it leaves behind.
            /// </summary>
            protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
            {
                _context = (Activity) @params[0];
                var loadDataType = (int) @params[1];
                // Two separate checks: a load type that matches neither leaves _listModel as it
                // was.
                if (loadDataType == Constant.LOAD_A_INTERVAL)
                {
                    var intervalDay = (int) @params[2];
                    _listModel = Controller.GetByInterval(_currentNguoiDung.ID, intervalDay);
                }
                // Removal deletes the given readings and takes the deleted ones out of _listModel
                // rather than reloading it.
                if (loadDataType == Constant.REMOVE_A_GROUP)
                {
                    var jsonList = (string)@params[2];
                    //Deserialize
                    var listForRemove =
                        JsonConvert.DeserializeObject<List<ThongTinNguoiDungNangCaoModel>>(jsonList);
                    var removed = Controller.DeleteList(listForRemove);
                    // When DeleteList returns null, nothing is taken out of the list and the old
                    // rows are shown again.
                    if (removed != null)
                        _listModel.RemoveAll(m => removed.Any(r => r.ID == m.ID));
                }

                return true;
            }

            protected override void OnPostExecute(Java.Lang.Object result)
            {
                progressDialog.Dismiss();
                // When the result is empty, the previous load's list is cleared and the empty view
                // is set.
                if (_listModel.Count == 0)
                {
                    var empty = _context.FindViewById(Resource.Id.txtEmpty);
                    _elvHistory.EmptyView = empty;
                    _elvHistory.SetAdapter(null);
                }
                else
                {
                    // For example, three readings where two share one THOI_GIAN value and the
                    // third has a later value give two groups: the later one first with Count 1,
                    // then the earlier one with Count 2.
                    _listNgayThang = _listModel
                        .GroupBy(m=>m.THOI_GIAN)
                        .Select(x => new TimeGroupAdvanceUserModel { DateTimeGroup = x.Key, Count = x.Count() })
                        .OrderByDescending(m => m.DateTimeGroup)
                        .ToList();

                    // The adapter gets both the group list and the flat reading list, so both must
                    // come from the same load.
                    _adapter = new Custom_DiabetesInformation_ExpandableListViewDataAdapter(_context, _listNgayThang, _listModel);
                    _elvHistory.SetAdapter(_adapter);
                }
            }
        }

        #endregion


    }
}
