using Android.Content;
using Calnevel.Enums;
using Newtonsoft.Json;

namespace Calnevel.Activities
{
    public partial class Diabetes_Information_History_Main_Activity
    {
        /// <summary>
        /// OK of the remove confirmation: sends the readings of the group at _groupIndex, as JSON,
        /// to be deleted.
        /// </summary>
        private void ButtonOkClick(object sender, DialogClickEventArgs dialogClickEventArgs)
        {
            var readings = _adapter.GetChildren(_groupIndex);
            showDialogForWaiting(this);
            new WaitingFromServer().Execute(this, Constant.REMOVE_A_GROUP, JsonConvert.SerializeObject(readings));
        }
    }
}
