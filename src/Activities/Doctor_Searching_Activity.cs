/*
 * Fetches the doctors from the server on a background task and lists one row per doctor name;
 * tapping a row stores that doctor in Variables.doctor and opens Doctor_Detail. OnCreate wires the
 * row click and starts the task. DoInBackground fills the static _doctors, and OnPostExecute
 * builds the rows from _doctors in the same order.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Widget;
using Calnevel.Controller;
using Calnevel.Model;

namespace Calnevel.Activities
{
    /// <summary>
    /// The doctors from the server, a row per name; a row opens that doctor's details.
    /// </summary>
    [Activity(Label = "@string/dat_lich_kham")]
    public class Doctor_Searching_Activity : Activity
    {
        private static ListView _lvDoctors;
        private static List<BacSiModel> _doctors = new List<BacSiModel>();

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Doctor_searching);

            _lvDoctors = FindViewById<ListView>(Resource.Id.doctor_list);
            _lvDoctors.ItemClick += (s, e) =>
            {
                // e.Position is also the index into _doctors, because the rows were built from
                // _doctors in that order.
                Variables.doctor = _doctors[e.Position];
                StartActivity(typeof(Doctor_Detail));
            };
            new WaitingFromServer().Execute(this);
        }

        private class WaitingFromServer : AsyncTask
        {
            private Activity _context;

            protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
            {
                _context = (Activity)@params[0];
                // A failed request gives null, shown as an empty list.
                _doctors = new DoctorsController().AllDoctors() ?? new List<BacSiModel>();
                return true;
            }

            protected override void OnPostExecute(Java.Lang.Object result)
            {
                _lvDoctors.Adapter = new ArrayAdapter<string>(_context, Android.Resource.Layout.SimpleListItem1, _doctors.Select(d => d.HO_TEN).ToList());
            }
        }
    }
}
