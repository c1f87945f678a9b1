namespace Calnevel.Enums
{
    public class Constant
    {
        /// <summary>
        /// Intervals in days, sent to the server as the day count.
        /// </summary>
        public const int CHART_INTERVAL_7_DAY = 7;
        public const int CHART_INTERVAL_14_DAY = 14;
        public const int CHART_INTERVAL_30_DAY = 30;

        /// <summary>
        /// Chart types, sent to the server as the index: the numbers of Variables.IdTuDienChiSo.
        /// </summary>
        public const int CHART_TYPE_BLOOD_SUGAR = (int)Variables.IdTuDienChiSo.Glucose;
        public const int CHART_TYPE_INSULIN = (int)Variables.IdTuDienChiSo.Insulin;
        public const int CHART_TYPE_CARBOHYDRATES = (int)Variables.IdTuDienChiSo.Carbohydrate;

        /// <summary>
        /// Load types of the history screen's background task.
        /// </summary>
        public const int LOAD_A_INTERVAL = 1;
        public const int REMOVE_A_GROUP = 2;
    }
}
