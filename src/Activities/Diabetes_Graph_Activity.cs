using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Calnevel.Controller;
using Calnevel.Enums;
using Calnevel.Helpers;
using Calnevel.Model;
using OxyPlot.Series;
using OxyPlot.XamarinAndroid;
using Android.Support.V4.App;

namespace Calnevel.Activities
{
    [Activity(Label = "@string/chart_title")]
    public class Diabetes_Graph_Activity : FragmentActivity
    {
        private Button _btn7Day;
        private Button _btn14Day;
        private Button _btn30Day;
        /// <summary>
        /// The controller and every field below are static, so they are shared across all instances
        /// of this activity and are what the background task reads and writes; a new instance
        /// inherits the previous range and chart type.
        /// </summary>
        private static readonly ThongTinNguoiDungNangCaoController ControllerThongTinNguoiDungNangCao = new ThongTinNguoiDungNangCaoController();
        private static ListView _lvDetails;
        private static PlotView _plotViewChart;
        private static List<ThongTinNguoiDungNangCaoModel> _listModel = new List<ThongTinNguoiDungNangCaoModel>();
        private static NguoiDungModel _currentNguoiDung;
        /// <summary>
        /// Defaults to the 7-day range; the range buttons overwrite it and it is reused when the
        /// chart type changes from the menu.
        /// </summary>
        private static int _intervalDay = Constant.CHART_INTERVAL_7_DAY;
        /// <summary>
        /// Chart type passed to the query: one of the Constant chart types, or IdTuDienChiSo.General
        /// for the combined blood sugar, insulin and carbohydrate chart.
        /// </summary>
        private static int _idChiSo = Constant.CHART_TYPE_BLOOD_SUGAR;
        private static ProgressDialog progressDialog;

        /// <summary>
        /// Loads the current chart type (_idChiSo) for the current range on start, so a reopened
        /// chart draws the type that was last picked.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.diabetes_graph);
            
            //Gọi phương thức khởi tạo section liên quan đến chart
            InitControls();
            //Lấy thông tin người dùng đang đăng nhập
            _currentNguoiDung = CurrentAccount.GetCurrentNguoiDung();
            //Hiển thị dialog chờ phản hồi từ server
            showDialogForWaiting(this);
            //Thực thi Query data
            new WaitingFromServer().Execute(this, _intervalDay, _idChiSo);


        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.chart_option_menu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Each chart-type item stores the type and then reloads with the current range; Home
        /// finishes the activity without a reload.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    this.Finish();
                    return true;
                case Resource.Id.mnuChartBS:
                    _idChiSo = Constant.CHART_TYPE_BLOOD_SUGAR;
                    break;
                case Resource.Id.mnuChartIN:
                    _idChiSo = Constant.CHART_TYPE_INSULIN;
                    break;
                case Resource.Id.mnuChartCH:
                    _idChiSo = Constant.CHART_TYPE_CARBOHYDRATES;
                    break;
                case Resource.Id.mnuChartGR:
                    // General selects the combined query over all three reading types and the
                    // general chart config.
                    _idChiSo = (int)Variables.IdTuDienChiSo.General;
                    break;
                default:
                    return base.OnOptionsItemSelected(item);
            }
            //Hiển thị dialog chờ phản hồi từ server
            showDialogForWaiting(this);
            //Thực thi Query data
            new WaitingFromServer().Execute(this, _intervalDay, _idChiSo);

            return true;
        }

        private void InitControls()
        {
            _plotViewChart = FindViewById<PlotView>(Resource.Id.plotViewChart);

            _btn7Day = FindViewById<Button>(Resource.Id.btnQ7ngay);
            _btn14Day = FindViewById<Button>(Resource.Id.btnQ14ngay);
            _btn30Day = FindViewById<Button>(Resource.Id.btnQ30ngay);

            _lvDetails = FindViewById<ListView>(Resource.Id.lvDetails);

            InitEvent();
        }

        private void InitEvent()
        {
            _btn7Day.Click += btn7Day_Click;
            _btn14Day.Click += btn14Day_Click;
            _btn30Day.Click += btn30Day_Click;
        }

        /// <summary>
        /// Creates a new non-cancelable spinner and keeps it in the static field, so only the most
        /// recent dialog can be dismissed through it.
        /// </summary>
        public void showDialogForWaiting(Activity context)
        {
            progressDialog = new ProgressDialog(context);
            progressDialog.Indeterminate = true;
            progressDialog.SetProgressStyle(ProgressDialogStyle.Spinner);
            progressDialog.SetMessage(GetString(Resource.String.plase_wait));
            progressDialog.SetCancelable(false);
            progressDialog.Show();
        }

        /// <summary>
        /// Dismisses only the dialog last stored by showDialogForWaiting.
        /// </summary>
        public static void dismissDialog()
        {
            progressDialog.Dismiss();
        }

        private enum IdDialog
        {
            ProcessGetDataFor7Day = 1,
            ProcessGetDataFor14Day = 2,
            ProcessGetDataFor30Day = 3
        }

        /// <summary>
        /// The three range buttons differ only in the interval they store before reloading with the
        /// current chart type.
        /// </summary>
        private void btn30Day_Click(object sender, EventArgs e)
        {
            _intervalDay = Constant.CHART_INTERVAL_30_DAY;
            //Hiển thị dialog chờ phản hồi từ server
            showDialogForWaiting(this);
            //Thực thi Query data
            new WaitingFromServer().Execute(this, _intervalDay, _idChiSo);
        }

        private void btn14Day_Click(object sender, EventArgs e)
        {
            _intervalDay = Constant.CHART_INTERVAL_14_DAY;
            //Hiển thị dialog chờ phản hồi từ server
            showDialogForWaiting(this);
            //Thực thi Query data
            new WaitingFromServer().Execute(this, _intervalDay, _idChiSo);
        }

        private void btn7Day_Click(object sender, EventArgs e)
        {
            _intervalDay = Constant.CHART_INTERVAL_7_DAY;
            //Hiển thị dialog chờ phản hồi từ server
            showDialogForWaiting(this);
            //Thực thi Query data
            new WaitingFromServer().Execute(this, _intervalDay, _idChiSo);
        }
        #region Query Data Task
        /// <summary>
        /// Parameters, in order: the activity, the interval in days and the chart type. The query
        /// runs off the UI thread and the results are applied on it.
        /// </summary>
        private class WaitingFromServer : AsyncTask
        {
            private Activity _context;
          
            protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
            {
                _context = (Activity)@params[0];
                var intervalDay = (int)@params[1];              
                var idChiSo = (int)@params[2];
             
                // General asks for all three reading types at once.
                if (idChiSo == (int)Variables.IdTuDienChiSo.General)
                {
                    _listModel = ControllerThongTinNguoiDungNangCao.GetByIntervalAndAnyIndex(_currentNguoiDung.ID, intervalDay,
                        Constant.CHART_TYPE_BLOOD_SUGAR, Constant.CHART_TYPE_INSULIN, Constant.CHART_TYPE_CARBOHYDRATES);
                  
                }
                else
                {
                    _listModel = ControllerThongTinNguoiDungNangCao.GetByIntervalAndIndex(_currentNguoiDung.ID, intervalDay, idChiSo);
                  
                    
                }
                return true;
            }

            protected override void OnPostExecute(Java.Lang.Object result)
            {
                progressDialog.Dismiss();
                // On an empty result the previous load's chart and list are cleared and the empty
                // view is set.
                if (_listModel.Count == 0)
                {
                    var empty = _context.FindViewById(Resource.Id.txtEmpty);
                    _lvDetails.EmptyView = empty;
                    _plotViewChart.Model = null;
                    _lvDetails.Adapter = null;
                }
                else
                {

                    // Builds the chart from the static _intervalDay and _idChiSo rather than the
                    // values passed to this task; a chart type outside the four cases leaves the
                    // current plot model unchanged.
                    var chart = new DiabetesChart(_listModel, _intervalDay);
                    switch (_idChiSo)
                    {
                        case Constant.CHART_TYPE_BLOOD_SUGAR:
                            _plotViewChart.Model = chart.ConfigGlucose();
                            break;
                        case Constant.CHART_TYPE_INSULIN:
                            _plotViewChart.Model = chart.ConfigInsulin();
                            break;
                        case Constant.CHART_TYPE_CARBOHYDRATES:
                            _plotViewChart.Model = chart.ConfigCarbohydrate();
                            break;
                        case (int)Variables.IdTuDienChiSo.General:
                            _plotViewChart.Model = chart.ConfigGeneral();
                            break;
                    }

                    var adapter = new Diabetes_Graph_Custom_ListAdapter(_context, _listModel);

                    _lvDetails.Adapter = adapter;
                }
            }
        }
        #endregion

    }
}
