/*
 * Builds OxyPlot models from one list of readings over a window that ends now. Each public Config
 * method makes a model with a date axis over the last _intervalDay days and a linear value axis.
 * It then adds one line series for a single reading type, or all three series for the general
 * chart. A series takes the readings that have a time and whose META_KEY equals the type number as
 * text, sorted by time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Calnevel.Enums;
using Calnevel.Model;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;

namespace Calnevel.Helpers
{
    /// <summary>
    /// Plot models of the readings over the last intervalDay days: one line of (THOI_GIAN,
    /// META_VALUE) per type of reading, chosen by its META_KEY.
    /// </summary>
    public class DiabetesChart
    {
        private readonly List<ThongTinNguoiDungNangCaoModel> _list;
        private readonly int _intervalDay;

        public DiabetesChart(List<ThongTinNguoiDungNangCaoModel> list, int intervalDay)
        {
            _list = list;
            _intervalDay = intervalDay;
        }

        public PlotModel ConfigGlucose()
        {
            return CreateModel(Resource.String.glucose_in_blood, Constant.CHART_TYPE_BLOOD_SUGAR);
        }

        public PlotModel ConfigInsulin()
        {
            return CreateModel(Resource.String.insulin_in_blood, Constant.CHART_TYPE_INSULIN);
        }

        public PlotModel ConfigCarbohydrate()
        {
            return CreateModel(Resource.String.carbon_in_blood, Constant.CHART_TYPE_CARBOHYDRATES);
        }

        public PlotModel ConfigGeneral()
        {
            var model = CreateModel(Resource.String.sum_chart);
            model.Series.Add(CreateSeries(Resource.String.glucose_in_blood, Constant.CHART_TYPE_BLOOD_SUGAR));
            model.Series.Add(CreateSeries(Resource.String.insulin_in_blood, Constant.CHART_TYPE_INSULIN));
            model.Series.Add(CreateSeries(Resource.String.carbon_in_blood, Constant.CHART_TYPE_CARBOHYDRATES));
            return model;
        }

        private PlotModel CreateModel(int title, int index)
        {
            // The chart's title string also names its single series.
            var model = CreateModel(title);
            model.Series.Add(CreateSeries(title, index));
            return model;
        }

        private PlotModel CreateModel(int title)
        {
            var now = DateTime.Now;
            var model = new PlotModel { Title = Android.App.Application.Context.GetString(title) };
            // The axis window is now minus _intervalDay days up to now. With 7 days at noon, it
            // starts at noon seven days earlier; older points stay in the series but fall outside
            // the visible range.
            model.Axes.Add(new DateTimeAxis
            {
                Position = AxisPosition.Bottom,
                Minimum = DateTimeAxis.ToDouble(now.AddDays(-_intervalDay)),
                Maximum = DateTimeAxis.ToDouble(now),
                StringFormat = "dd/MM"
            });
            model.Axes.Add(new LinearAxis { Position = AxisPosition.Left });
            return model;
        }

        private LineSeries CreateSeries(int title, int index)
        {
            var series = new LineSeries { Title = Android.App.Application.Context.GetString(title), MarkerType = MarkerType.Circle };
            // META_KEY is compared as text with the type number's plain ToString, so a key with
            // padding or leading zeros never matches.
            foreach (var m in _list.Where(m => m.META_KEY == index.ToString() && m.THOI_GIAN.HasValue).OrderBy(m => m.THOI_GIAN))
            {
                double value;
                // The value is parsed with the invariant culture, so "5.6" gives 5.6. "5,6" or
                // non-numeric text fails, and that reading is skipped instead of throwing.
                if (double.TryParse(m.META_VALUE, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    series.Points.Add(new DataPoint(DateTimeAxis.ToDouble(m.THOI_GIAN.Value), value));
            }
            return series;
        }
    }
}
