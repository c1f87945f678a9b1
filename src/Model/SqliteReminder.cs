/*
 * Maps SqliteReminder objects to the SQLite table SqliteReminders through sqlite-net attributes.
 * Each public property with a getter and setter becomes a column under its own name. Id is the
 * auto-increment primary key, stored in column _Id. The other properties hold an hour, a minute, a
 * tone string, a name, an enabled flag, a weekly-repeat flag and seven per-day flags. The
 * parameterless constructor is what sqlite-net uses to create objects when it reads rows. The
 * other constructor fills the time, tone, name and enabled flag.
 */
using SQLite;

namespace Calnevel.Model
{
    [Table("SqliteReminders")]
    public class SqliteReminder
    {
        private int _id;
        private int timeHour_value;
        private int timeMinute_value;
        private bool repeatWeekly_value;
        private string alarmTone_value;
        private string name_value;
        private bool isEnabled_value;

        #region Db Methods
        /// <summary>
        /// All seven day flags default to false. Nothing here links them to repeatWeekly, so a
        /// weekly reminder can have no day set.
        /// </summary>
        private bool _monday;
        private bool _tuesday;
        private bool _wednesday;
        private bool _thursday;
        private bool _friday;
        private bool _saturday;
        private bool _sunday;

        [AutoIncrement, PrimaryKey, Column("_Id")]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int timeHour
        {
            get {
                return this.timeHour_value; }
            set {
                this.timeHour_value = value; }
        }

        public int timeMinute
        {
            get {
                return this.timeMinute_value; }
            set {
                this.timeMinute_value = value; }
        }

        public bool repeatWeekly
        {
            get {
                return this.repeatWeekly_value; }
            set {
                this.repeatWeekly_value = value; }
        }

        public string alarmTone
        {
            get {
                return this.alarmTone_value; }
            set {
                this.alarmTone_value = value; }
        }

        public string name
        {
            get {
                return this.name_value; }
            set {
                this.name_value = value; }
        }

        public bool isEnabled
        {
            get {
                return this.isEnabled_value; }
            set {
                this.isEnabled_value = value; }
        }

        public bool Mon
        {
            get { return _monday; }
            set { _monday = value; }
        }

        public bool Tue
        {
            get { return _tuesday; }
            set { _tuesday = value; }
        }

        /// <summary>
        /// The property Web reads and writes _wednesday, so its column is named Web.
        /// </summary>
        public bool Web
        {
            get { return _wednesday; }
            set { _wednesday = value; }
        }

        public bool Thu
        {
            get { return _thursday; }
            set { _thursday = value; }
        }

        public bool Fri
        {
            get { return _friday; }
            set { _friday = value; }
        }

        public bool Sat
        {
            get { return _saturday; }
            set { _saturday = value; }
        }

        public bool Sun
        {
            get { return _sunday; }
            set { _sunday = value; }
        }
        #endregion


        #region Methods

        /// <summary>
        /// There is no range check, so an hour of 25 or a minute of -5 is stored as given.
        /// repeatWeekly and all day flags stay false, and Id stays 0 because this constructor does
        /// not set it.
        /// </summary>
        public SqliteReminder(int hour, int minute, string alarmTone, string name, bool enable)
        {
            this.timeHour = hour;
            this.timeMinute = minute;
            this.alarmTone = alarmTone;
            this.name = name;
            this.isEnabled = enable;

        }
        public SqliteReminder()
        {
            // Sets Id to -1, unlike the other constructor, which leaves it at 0.
            this.Id = -1;
        }



        #endregion
    }
}
