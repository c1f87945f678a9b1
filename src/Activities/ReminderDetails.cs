/*
 * Edits one reminder. OnCreate reads the "ReminderId" extra. For "-1" it starts a blank
 * SqliteReminder; otherwise it loads the stored row into the title box and time picker. The
 * ringtone picker result and the repeat dialog's OK button write straight into the shared
 * reminderData field. The done menu item then copies the time and title in, calls
 * ReminderReceiver.cancelAlarms, inserts or updates the row, calls setAlarms and refreshes
 * ReminderFragment's list before closing.
 */
namespace Calnevel.Activities
{

	using System;

	using Android.App;
	using Android.Content;
	using Android.Net;
	using Android.OS;
	using Android.Runtime;

	using Android.Views;
	using Android.Widget;
	using Java.Text;
	using System.Collections.Generic;
	using Android.Media;
	using Java.Util;
	using Android.Text;
	using Calnevel.SqliteControllers;
	using Calnevel.Services;
	using Calnevel.Fragments;

	[Activity (Label = "ReminderDetails")]			
	public class ReminderDetails : Activity
	{
		EditText txtTitle, txtRepeat, txtRingtone;
		ToggleButton togVibrate;
		Button btnDel;
		TimePicker timePicker;
		View repeatDialogView;
		/// <summary>
		/// The seven repeat-dialog checkboxes. They are reassigned every time SelectDateDialog
		/// inflates a new view, and GetCheckedItem reads them.
		/// </summary>
		CheckBox t2, t3, t4, t5, t6, t7, cn;
		PendingIntent pendingIntent;
		sqlite_ReminderController dbHelper;

		/// <summary>
		/// Shared state for the whole screen: the new or loaded reminder. The picker result, the
		/// repeat dialog and the done action change it in place, and it is saved as one object.
		/// </summary>
		Calnevel.Model.SqliteReminder reminderData = new Calnevel.Model.SqliteReminder();

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			RequestWindowFeature(WindowFeatures.ActionBar);
			// Create your application here

			//tao layout goi nhap cho activity
			SetContentView(Resource.Layout.ReminderDetails);

			//base actionBar
			ActionBar.NavigationMode = Android.App.ActionBarNavigationMode.Standard;
			ActionBar.SetDisplayShowTitleEnabled (true);
			ActionBar.SetDisplayHomeAsUpEnabled (true);
			ActionBar.Title = "Nhắc nhở";

			//doi tuong database
			dbHelper = new sqlite_ReminderController ();

			//tiếp nhận intent
			String reminderId = Intent.GetStringExtra("ReminderId"); 

			//txt view nhập text
			txtTitle = FindViewById<EditText>(Resource.Id.txtTitle);
			txtRepeat = FindViewById<EditText>(Resource.Id.txtRepeat);
				txtRepeat.Click += txtRepeat_Click;
			txtRingtone = FindViewById<EditText>(Resource.Id.txtRingtone);

			//nút
			togVibrate = FindViewById<ToggleButton>(Resource.Id.tocVgirate);
			btnDel = FindViewById<Button>(Resource.Id.btnDel);
				btnDel.Visibility = Android.Views.ViewStates.Invisible;
			timePicker = FindViewById<TimePicker>(Resource.Id.timePicker); //khai báo timepicker nhập thời gian

			// The caller passes "-1" for a new reminder; any other value must parse as an int id
			// or int.Parse throws. A missing extra gives null, and calling Equals on it throws.
			if (reminderId.Equals("-1"))
			{
				reminderData = new Calnevel.Model.SqliteReminder();
			}
			else
			{
				reminderData = dbHelper.getReminder(int.Parse(reminderId)); //sử dụng phương thức và lưu vào mảng data

				//xác đinh thời gian
				timePicker.CurrentMinute = new Java.Lang.Integer(reminderData.timeMinute);
				timePicker.CurrentHour = new Java.Lang.Integer(reminderData.timeHour);

				//thiết lập ten thong bao
				txtTitle.Text = reminderData.name;
			}

			//xử lý click txt media dua vao du lieu
			txtRingtone.Click += txtRingtone_Click;

			// ReminderReceiver.setAlarms runs as soon as the screen opens, before anything is
			// edited or saved.
			ReminderReceiver.setAlarms (this); 
		}

		void txtRingtone_Click(object sender, EventArgs e)
		{
			// Request code 1 routes the picker's answer to the case 1 branch of OnActivityResult.
			Intent intent = new Intent(RingtoneManager.ActionRingtonePicker);
			StartActivityForResult (intent, 1);
		}

		protected override void OnActivityResult (int requestCode, [GeneratedEnum] Result resultCode, Intent data)
		{
			// A cancelled or other result code leaves reminderData and the ringtone box as they
			// were.
			if (resultCode == Result.Ok) {
				switch (requestCode) {
				case 1:
					// The silent choice returns no URI: the reminder keeps no tone.
					var picked = data.GetParcelableExtra(RingtoneManager.ExtraRingtonePickedUri);
					if (picked == null) {
						reminderData.alarmTone = null;
						txtRingtone.Text = "";
						break;
					}
					// The reminder keeps the URI as a string. The box shows the ringtone's title
					// from RingtoneManager rather than the raw URI.
					reminderData.alarmTone = picked.ToString();
					var uri = Android.Net.Uri.Parse(reminderData.alarmTone);
					txtRingtone.Text = RingtoneManager.GetRingtone(this, uri).GetTitle(this);

					break;
				}
			}
			base.OnActivityResult (requestCode, resultCode, data);
		}

		void txtRepeat_Click(object sender, EventArgs e)
		{
			SelectDateDialog().Show();
		}

		public AlertDialog SelectDateDialog()
		{
			// Each call inflates a fresh view, so the boxes start as the layout defines them, not
			// from the reminder's current day flags. The checkbox fields then point at this
			// dialog's boxes.
			repeatDialogView = LayoutInflater.Inflate(Resource.Layout.ReminderDialogRepeat, null);

			// Tapping a whole row, not just its box, toggles that row's checkbox through the
			// matching layout click handler.
			RelativeLayout t2_layout = repeatDialogView.FindViewById<RelativeLayout> (Resource.Id.Dialog_t2_layout); 
				t2_layout.Click += t2_layout_Click;
			RelativeLayout t3_layout = repeatDialogView.FindViewById<RelativeLayout> (Resource.Id.Dialog_t3_layout); 
				t3_layout.Click += t3_layout_Click;
			RelativeLayout t4_layout = repeatDialogView.FindViewById<RelativeLayout> (Resource.Id.Dialog_t4_layout); 
				t4_layout.Click += t4_layout_Click;
			RelativeLayout t5_layout = repeatDialogView.FindViewById<RelativeLayout> (Resource.Id.Dialog_t5_layout); 
				t5_layout.Click += t5_layout_Click;
			RelativeLayout t6_layout = repeatDialogView.FindViewById<RelativeLayout> (Resource.Id.Dialog_t6_layout); 
				t6_layout.Click += t6_layout_Click;
			RelativeLayout t7_layout = repeatDialogView.FindViewById<RelativeLayout> (Resource.Id.Dialog_t7_layout); 
				t7_layout.Click += t7_layout_Click;
			RelativeLayout cn_layout = repeatDialogView.FindViewById<RelativeLayout>(Resource.Id.Dialog_cn_layout);
				cn_layout.Click += cn_layout_Click;

			t2 = repeatDialogView.FindViewById <CheckBox> (Resource.Id.Dialog_t2);
			t3 = repeatDialogView.FindViewById<CheckBox>(Resource.Id.Dialog_t3);
			t4 = repeatDialogView.FindViewById<CheckBox>(Resource.Id.Dialog_t4);
			t5 = repeatDialogView.FindViewById<CheckBox>(Resource.Id.Dialog_t5);
			t6 = repeatDialogView.FindViewById<CheckBox>(Resource.Id.Dialog_t6);
			t7 = repeatDialogView.FindViewById<CheckBox>(Resource.Id.Dialog_t7);
			cn = repeatDialogView.FindViewById<CheckBox>(Resource.Id.Dialog_cn);

			AlertDialog.Builder builder = new AlertDialog.Builder(this);
			builder.SetView(repeatDialogView);
			builder.SetTitle("Lặp lại");
			// Only OK copies the boxes into reminderData; Cancel just dismisses, so ticks made
			// before Cancel are dropped.
			builder.SetPositiveButton(Resource.String.dlg_Ok, OkClicked);
			builder.SetNegativeButton(Resource.String.dlg_Cancel, CancelClicked);
			return builder.Create();
		}

		/// <summary>
		/// Each of the seven row handlers flips one checkbox; they differ only in which box they
		/// flip.
		/// </summary>
		void cn_layout_Click(object sender, EventArgs e)
		{
			if(cn.Checked)
				cn.Checked = false;
			else
				cn.Checked = true;
		}

		void t7_layout_Click(object sender, EventArgs e)
		{
			if(t7.Checked)
				t7.Checked = false;
			else
				t7.Checked = true;
		}

		void t6_layout_Click(object sender, EventArgs e)
		{
			if(t6.Checked)
				t6.Checked = false;
			else
				t6.Checked = true;
		}
		void t5_layout_Click(object sender, EventArgs e)
		{
			if(t5.Checked)
				t5.Checked = false;
			else
				t5.Checked = true;
		}
		void t4_layout_Click(object sender, EventArgs e)
		{
			if(t4.Checked)
				t4.Checked = false;
			else
				t4.Checked = true;
		}
		void t3_layout_Click(object sender, EventArgs e)
		{
			if(t3.Checked)
				t3.Checked = false;
			else
				t3.Checked = true;
		}
		void t2_layout_Click(object sender, EventArgs e)
		{
			if(t2.Checked)
				t2.Checked = false;
			else
				t2.Checked = true;
		}

		void CancelClicked(object sender, DialogClickEventArgs e)
		{
			// The cast uses as, so a sender that is not a Dialog is ignored rather than throwing.
			var dialog = sender as Dialog;
			if (dialog != null)
				dialog.Dismiss();
		}

		void OkClicked(object sender, DialogClickEventArgs e)
		{
			GetCheckedItem(repeatDialogView);
		}

		/// <summary>
		/// Overwrites all seven day flags from the checkbox fields set by the latest
		/// SelectDateDialog call: cn goes to Sun, and t2 through t7 go to Mon through Sat.
		/// </summary>
		public void GetCheckedItem(View view)
		{
			reminderData.Sun = cn.Checked;
			reminderData.Mon = t2.Checked;
			reminderData.Tue = t3.Checked;
			reminderData.Web = t4.Checked;
			reminderData.Thu = t5.Checked;
			reminderData.Fri = t6.Checked;
			reminderData.Sat = t7.Checked;
		}

		//Hiển thị menu khi chọn item select
		public override bool OnCreateOptionsMenu (IMenu menu)
		{
			base.OnCreateOptionsMenu (menu);
			MenuInflater.Inflate (Resource.Menu.menu_add, menu);
			return true;
		}

		//Cho phép thao tác với menu
		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			int id = item.ItemId;

			switch (id)
			{
			case Resource.Id.done:
				// The picker time and title are copied only here. Leaving through Home therefore
				// saves nothing, though ringtone and repeat choices were already written to the
				// in-memory reminder.
				reminderData.timeMinute = timePicker.CurrentMinute.IntValue();
				reminderData.timeHour = timePicker.CurrentHour.IntValue();
				reminderData.name = txtTitle.Text;
				reminderData.isEnabled = true;

				// cancelAlarms runs before the database write and setAlarms after it, bracketing
				// the insert or update.
				ReminderReceiver.cancelAlarms(this);
				// A negative Id picks insert and anything else picks update. The "-1" path depends
				// on a new SqliteReminder starting with a negative Id.
				if(reminderData.Id < 0 )
				{
					dbHelper.InsertReminder(reminderData);
				}
				else
				{
					dbHelper.UpdateReminder(reminderData);
				}
				dbHelper.printData();

				ReminderReceiver.setAlarms (this);

				SetResult(Result.Ok);
				// Pushes the full reminder list from the database into ReminderFragment's static
				// adapter, so that adapter must already exist when done is chosen.
				ReminderFragment.reminderAdapter.refresh (refreshData ());

				Finish();
				break;
			case Android.Resource.Id.Home:
				Finish();
				break;
			}
			// Both handled cases still reach the base call, and its result is returned.
			return base.OnOptionsItemSelected(item);
		}

		/// <summary>
		/// Reads every reminder through dbHelper; the done action uses this to refresh the list
		/// after a save.
		/// </summary>
		public List<Calnevel.Model.SqliteReminder> refreshData()
		{
			return dbHelper.GetAllReminderList ();
		}
	}
}
