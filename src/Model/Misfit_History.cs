/*
 * Holds one history row as six string properties, so any parsing or conversion is left to callers.
 */
namespace Calnevel.Model
{
    class Misfit_History
    {
        public string date { get; set; }
        public string points { get; set; }
        public string steps { get; set; }
        public string calories { get; set; }
        public string activityCalories { get; set; }
        public string distance { get; set; }
    }
}
