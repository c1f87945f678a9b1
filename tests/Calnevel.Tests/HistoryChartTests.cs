/*
 * Exercises the blood-sugar history screen and its chart on the emulated phone. Each test signs
 * in, posts readings for that user through ThongTinNguoiDungNangCaoController, and then drives the
 * screens with TestEnv.Run commands (menu items, taps, long presses, dialog buttons). Results are
 * read back from the text dump that the "screen" command returns, through Rows and EmptyTextShown,
 * and from the PlotView's model, through Chart.
 */
using Android.Host;
using Calnevel.Activities;
using Calnevel.Controller;
using Calnevel.Model;
using OxyPlot.Series;
using OxyPlot.XamarinAndroid;
using Xunit;

namespace Calnevel.Tests
{
    /// <summary>
    /// The blood-sugar history (grouped by time, removable by group) and its chart.
    /// </summary>
    public class HistoryChartTests
    {
        /// <summary>
        /// The start of the current hour less 30 minutes (at 14:45 it gives 13:30): always in the
        /// past and within the last 7 days, with whole minutes, so it prints exactly as the
        /// screen's dd/MM/yyyy HH:mm text.
        /// </summary>
        static readonly DateTime Today = DateTime.Today.AddHours(DateTime.Now.Hour).AddMinutes(-30);
        /// <summary>
        /// 08:00 ten days back, inside a 30-day window but outside a 7-day one.
        /// </summary>
        static readonly DateTime TenDaysAgo = DateTime.Today.AddDays(-10).AddHours(8);

        static ThongTinNguoiDungNangCaoModel Reading(string key, string name, string value, DateTime at)
        {
            return new ThongTinNguoiDungNangCaoModel { ID_NGUOI_DUNG = Flows.SignedInId(), META_KEY = key, META_NAME = name, META_VALUE = value, THOI_GIAN = at };
        }

        /// <summary>
        /// A signed-in user whose readings are on the server: today glucose and insulin, ten days
        /// ago glucose and carbohydrate (or only the old ones).
        /// </summary>
        static void SignInWithReadings(bool today = true)
        {
            Flows.SignIn();
            // Each of the two times gets two readings, so each history group below counts 2.
            var list = new List<ThongTinNguoiDungNangCaoModel> { Reading("8", "Glucose", "6.2", TenDaysAgo), Reading("10", "Carbohydrate", "60", TenDaysAgo) };
            if (today)
                list.AddRange(new[] { Reading("8", "Glucose", "7.1", Today), Reading("9", "Insulin", "5", Today) });
            Assert.NotNull(new ThongTinNguoiDungNangCaoController().AddList(list));
        }

        static string[] Rows(string listId)
        {
            var screen = TestEnv.Run("screen").Split('\n');
            // Finds the list's header line (two spaces, the ID, a space) and takes the indented
            // "[n]" lines after it; if the ID is absent, FindIndex gives -1 and the scan starts at
            // the top of the dump.
            var at = Array.FindIndex(screen, l => l.StartsWith("  " + listId + " "));
            return screen.Skip(at + 1).TakeWhile(l => l.StartsWith("    [")).Select(l => l.Trim()).ToArray();
        }

        /// <summary>Whether the screen shows "no data" (its line not marked gone).</summary>
        static bool EmptyTextShown() =>
            !TestEnv.Run("screen").Split('\n').Single(l => l.StartsWith("  txtEmpty ")).TrimEnd().EndsWith(" gone");

        static PlotModelView Chart()
        {
            // The model is null when nothing is drawn; otherwise each series title maps to its Y
            // values in order. Cast throws if a series is not a LineSeries, and ToDictionary
            // throws on a repeated title.
            var model = Phone.View<PlotView>("plotViewChart").Model;
            return model == null ? null : new PlotModelView(model.Title, model.Series.Cast<LineSeries>().ToDictionary(s => s.Title, s => s.Points.Select(p => p.Y).ToArray()));
        }

        record PlotModelView(string Title, Dictionary<string, double[]> Series);

        [Fact]
        public void HistoryGroupsTheReadingsByTimeNewestFirst()
        {
            SignInWithReadings();
            TestEnv.Run("item leftmenu_item_list 3");
            // On opening, only today's group shows, collapsed (+) with its count of 2.
            Assert.Equal(new[] { "[0] + " + Today.ToString("dd/MM/yyyy HH:mm") + " | 2" }, Rows("elvHistory"));
            Assert.False(EmptyTextShown());

            // Over 30 days the newest group comes first; expanding it (-) lists its readings as
            // indented child rows, while the older group stays collapsed.
            TestEnv.Run("menu mnuLast30days", "item elvHistory 0");

            Assert.Equal(new[]
            {
                "[0] - " + Today.ToString("dd/MM/yyyy HH:mm") + " | 2", "[1]   Glucose | 7.1", "[2]   Insulin | 5",
                "[3] + " + TenDaysAgo.ToString("dd/MM/yyyy HH:mm") + " | 2"
            }, Rows("elvHistory"));
        }

        [Fact]
        public void LongPressWithAGroupExpandedRemovesThatGroupOnScreenAndOnTheServer()
        {
            SignInWithReadings();
            // With group 0 expanded, rows 0 to 2 are that group and its children, so row 3 is the
            // ten-day-old group; the positive button confirms its removal.
            TestEnv.Run("item leftmenu_item_list 3", "menu mnuLast30days", "item elvHistory 0", "longpress elvHistory 3", "button positive");

            Assert.Equal(new[] { "[0] - " + Today.ToString("dd/MM/yyyy HH:mm") + " | 2", "[1]   Glucose | 7.1", "[2]   Insulin | 5" }, Rows("elvHistory"));
            // Only today's readings remain on the server.
            Assert.Equal(new[] { "7.1", "5" }, new ThongTinNguoiDungNangCaoController().GetByNguoiDung(Flows.SignedInId()).Select(m => m.META_VALUE));
        }

        [Fact]
        public void EmptyResultClearsThePreviousHistory()
        {
            SignInWithReadings(today: false);
            TestEnv.Run("item leftmenu_item_list 3", "menu mnuLast30days");
            Assert.Single(Rows("elvHistory"));
            Assert.False(EmptyTextShown());

            // Every reading is ten days old, so the 7-day view drops the old groups and shows the
            // empty text instead.
            TestEnv.Run("menu mnuLast7days");

            Assert.Empty(Rows("elvHistory"));
            Assert.True(EmptyTextShown());

            TestEnv.Run("menu mnuLast30days");
            Assert.Single(Rows("elvHistory"));
            Assert.False(EmptyTextShown());
        }

        [Fact]
        public void ChartDrawsTheChosenTypeOverTheChosenInterval()
        {
            SignInWithReadings();
            // The chart keeps its type and interval across openings: start from glucose over 7 days.
            TestEnv.Run("item leftmenu_item_list 3", "menu mnuShowChart", "menu mnuChartBS", "tap btnQ7ngay");
            // Glucose is the series titled Đường huyết; over 7 days only today's 7.1 is drawn.
            Assert.Equal(new[] { 7.1 }, Chart().Series["Đường huyết"]);
            // Substring(4) drops the "[n] " prefix of each detail row.
            Assert.Equal(new[] { Today.ToString("dd/MM/yyyy HH:mm") + " | Glucose | 7.1" }, Rows("lvDetails").Select(r => r.Substring(4)));

            TestEnv.Run("tap btnQ30ngay");
            // Over 30 days the older 6.2 comes first, so the chart runs oldest to newest, the
            // reverse of the history list.
            Assert.Equal(new[] { 6.2, 7.1 }, Chart().Series["Đường huyết"]);

            TestEnv.Run("menu mnuChartIN");
            Assert.Equal(new[] { 5.0 }, Chart().Series["Insulin"]);

            TestEnv.Run("menu mnuChartGR");
            // The combined chart draws all three series, and its detail list holds all four
            // readings.
            Assert.Equal("Tổng hợp", Chart().Title);
            Assert.Equal(new[] { 6.2, 7.1 }, Chart().Series["Đường huyết"]);
            Assert.Equal(new[] { 5.0 }, Chart().Series["Insulin"]);
            Assert.Equal(new[] { 60.0 }, Chart().Series["Carbohydrate"]);
            Assert.Equal(4, Rows("lvDetails").Length);
        }

        [Fact]
        public void ReopenedChartDrawsTheLastChosenTypeAndUpOnlyLeaves()
        {
            SignInWithReadings();
            TestEnv.Run("item leftmenu_item_list 3", "menu mnuShowChart", "menu mnuChartIN");

            // Home leaves the chart for the history screen, and the command's output shows no
            // progress dialog.
            var home = TestEnv.Run("menu home");
            Assert.IsType<Diabetes_Information_History_Main_Activity>(Phone.Current);
            Assert.DoesNotContain("ProgressDialog", home);

            TestEnv.Run("menu mnuShowChart");
            // Reopened, the chart still shows insulin, the type last chosen.
            Assert.Equal("Insulin", Chart().Title);
            Assert.Equal(new[] { 5.0 }, Chart().Series["Insulin"]);
        }

        [Fact]
        public void EmptyResultClearsThePreviousChart()
        {
            SignInWithReadings();
            TestEnv.Run("item leftmenu_item_list 3", "menu mnuShowChart", "menu mnuChartBS", "tap btnQ7ngay");
            Assert.NotNull(Chart());
            Assert.False(EmptyTextShown());

            // The only carbohydrate reading is ten days old, so over the kept 7-day interval the
            // chart has no model and the detail list is empty.
            TestEnv.Run("menu mnuChartCH");

            Assert.Null(Chart());
            Assert.Empty(Rows("lvDetails"));
            Assert.True(EmptyTextShown());

            TestEnv.Run("menu mnuChartBS");
            Assert.NotEmpty(Rows("lvDetails"));
            Assert.False(EmptyTextShown());
        }
    }
}
