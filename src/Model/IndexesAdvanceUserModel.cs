/*
 * Pairs a string Name with an int Value; both are freely settable, with no validation.
 */
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Preferences;
using Android.Provider;
using Android.Webkit;

namespace Calnevel.Model
{
    public class IndexesAdvanceUserModel
    {
        public string Name { get; set; }
        public int Value { get; set; }
    }
}
