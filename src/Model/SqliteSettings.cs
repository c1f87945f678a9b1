/*
 * Maps SqliteSettings objects to the SQLite table SqliteSettings through sqlite-net attributes. ID
 * is the auto-increment primary key, stored in column _Id, and each other property is stored as
 * its own column. The class has no access modifier, so it is internal to its assembly.
 */
using SQLite;
namespace Calnevel.Model
{
    [Table("SqliteSettings")]
    class SqliteSettings
    {
        private int id_value;
        /// <summary>
        /// NGUOI_DUNG_ID is a plain int, so an unset value reads as 0, not null. The four flags
        /// below default to false, and LANG defaults to null.
        /// </summary>
        private int nguoi_dung_id;
        private bool logged_in;
        private bool first_time;
        private bool has_image;
        private bool has_fill_basic_information;
        private string lang_value;

        [SQLite.PrimaryKey, SQLite.AutoIncrement, SQLite.Column("_Id")]
        public int ID
        {
            get { return this.id_value; }
            set
            { this.id_value = value; }
        }
        public int NGUOI_DUNG_ID
        {
            get { return this.nguoi_dung_id; }
            set { this.nguoi_dung_id = value; }
        }
        public bool LOGGED_IN
        {
            get
            { return this.logged_in; }
            set
            { this.logged_in = value; }
        }

        public bool FIRST_TIME
        {
            get
            { return this.first_time; }
            set
            { this.first_time = value; }
        }

        public bool HAS_IMAGE
        {
            get
            { return this.has_image; }
            set
            { this.has_image = value; }
        }

        public bool HAS_FILL_BASIC_INFORMATION
        {
            get
            { return this.has_fill_basic_information; }
            set
            { this.has_fill_basic_information = value; }
        }

        public string LANG
        {
            get
            { return this.lang_value; }
            set
            { this.lang_value = value; }
        }

    }
}
