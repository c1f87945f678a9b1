using System.Linq;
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
            var group = _listNgayThang[_groupIndex];
            var readings = _listModel.Where(m => m.THOI_GIAN == group.DateTimeGroup).ToList();
            showDialogForWaiting(this);
            new WaitingFromServer().Execute(this, Constant.REMOVE_A_GROUP, JsonConvert.SerializeObject(readings));
        }
    }
}
