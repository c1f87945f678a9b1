/*
 * Calls each controller of the app against the test server and checks what comes back, with the
 * phone started by the constructor for every test. Accounts come from Register, which picks a
 * unique email so tests don't share a user, and readings use a random user ID so the per-user
 * counts see their own rows. The tests pin down how each call reports a miss: some return null,
 * zero or false, others throw, and the list calls return null when the server can't be reached.
 */
using Calnevel.Controller;
using Calnevel.Model;
using Xunit;

namespace Calnevel.Tests
{
    /// <summary>
    /// The app's server calls against the stub server, grouped by controller.
    /// </summary>
    public class ControllerTests
    {
        public ControllerTests()
        {
            TestEnv.StartPhone();
        }

        /// <summary>
        /// Registers a new account under a unique email with Flows.Password and user group 2,
        /// asserts that it succeeded, and returns the email as the account name.
        /// </summary>
        static string Register()
        {
            var email = TestEnv.Unique("user");
            Assert.True(new RegisterController().IsSuccessRegister(new NguoiDungModel
            {
                TAI_KHOAN = email, MAT_KHAU = Flows.Password, HO_TEN = "Lan", ID_NHOM_NGUOI_DUNG = 2, NGAY_TAO = DateTime.Now
            }));
            return email;
        }

        [Fact]
        public void RegisteredUserIsFoundByEveryLookup()
        {
            var email = Register();
            var login = new LoginController();
            // Looking up by email and password gives the full user, but with MAT_KHAU left null.
            var user = login.GetFullUserData(email, Flows.Password);

            Assert.Equal("Lan", user.HO_TEN);
            Assert.Null(user.MAT_KHAU);
            // Both GetIdNguoiDung overloads and the lookup by ID as text reach the same user.
            Assert.Equal(user.ID, login.GetIdNguoiDung(email));
            Assert.Equal(user.ID, login.GetIdNguoiDung(email, Flows.Password));
            Assert.Equal(email, login.GetFullUserData(user.ID.ToString()).TAI_KHOAN);
            Assert.True(login.isLoggedIn(email, Flows.Password));
            Assert.True(login.PatientAuth(user.ID.ToString(), Flows.Password));
            Assert.True(new RegisterController().isExistUsername(email));
        }

        [Fact]
        public void WrongPasswordOrUnknownUserFindsNobody()
        {
            var email = Register();
            var login = new LoginController();
            var id = login.GetIdNguoiDung(email).ToString();

            // A wrong password or an unknown user gives null, false or ID 0 depending on the call,
            // without throwing.
            Assert.Null(login.GetFullUserData(email, "saimatkhau"));
            Assert.False(login.isLoggedIn(email, "saimatkhau"));
            Assert.Equal(0, login.GetIdNguoiDung(email, "saimatkhau"));
            Assert.False(login.PatientAuth(id, "saimatkhau"));
            Assert.Equal(0, login.GetIdNguoiDung("khongco@example.com"));
            Assert.Null(login.GetFullUserData("999999"));
            Assert.False(new RegisterController().isExistUsername("khongco@example.com"));
            // Updating an ID the server lacks throws, whereas with the server down UpdateUser
            // returns false (see UnreachableServerGivesNoLists).
            Assert.ThrowsAny<Exception>(() => new RegisterController().UpdateUser(new NguoiDungModel { ID = 999999 }));
        }

        /// <summary>
        /// Dates the reading daysAgo days and one more minute back from now: with 0 it is a minute
        /// old, with 10 it falls outside a 7-day window but inside a 30-day one.
        /// </summary>
        static ThongTinNguoiDungNangCaoModel Reading(int user, string key, string value, int daysAgo)
        {
            return new ThongTinNguoiDungNangCaoModel
            {
                ID_NGUOI_DUNG = user, META_KEY = key, META_NAME = "Chỉ số " + key, META_VALUE = value,
                THOI_GIAN = DateTime.Now.AddDays(-daysAgo).AddMinutes(-1)
            };
        }

        [Fact]
        public void ReadingsAreAddedFoundUpdatedAndDeleted()
        {
            var c = new ThongTinNguoiDungNangCaoController();
            // Random.Shared.Next gives 100000 to 999998, its upper bound being exclusive.
            var user = Random.Shared.Next(100000, 999999);
            // AddList returns the readings in the order given, with their server IDs, so added[2]
            // is the ten-day-old glucose 140.
            var added = c.AddList(new List<ThongTinNguoiDungNangCaoModel>
            {
                Reading(user, "8", "120", 0), Reading(user, "9", "5", 0), Reading(user, "8", "140", 10), Reading(user, "10", "60", 10)
            });

            Assert.Equal(4, added.Count);
            Assert.Equal("140", c.GetById(added[2].ID).META_VALUE);
            Assert.Equal(4, c.GetByNguoiDung(user).Count);
            // Key 8 over 7 days keeps only today's 120; over 30 days the 140 joins it. The
            // any-index form counts keys 8 and 9 from today (2) and then all four over 30 days.
            Assert.Equal(new[] { "120" }, c.GetByIntervalAndIndex(user, 7, 8).Select(m => m.META_VALUE));
            Assert.Equal(2, c.GetByIntervalAndIndex(user, 30, 8).Count);
            Assert.Equal(2, c.GetByIntervalAndAnyIndex(user, 7, 8, 9, 10).Count);
            Assert.Equal(4, c.GetByIntervalAndAnyIndex(user, 30, 8, 9, 10).Count);

            added[0].META_VALUE = "130";
            // Update returns the stored reading, and GetById then sees the new value.
            Assert.Equal("130", c.Update(added[0]).META_VALUE);
            Assert.Equal("130", c.GetById(added[0].ID).META_VALUE);

            // DeleteList returns the removed readings, one here, which leaves three for the user.
            Assert.Single(c.DeleteList(new List<ThongTinNguoiDungNangCaoModel> { added[1] }));
            Assert.Null(c.GetById(added[1].ID));
            Assert.Equal(3, c.GetByNguoiDung(user).Count);
        }

        [Fact]
        public void MissingReadingsGiveNull()
        {
            var c = new ThongTinNguoiDungNangCaoController();
            // A missing ID gives null from GetById, Update and DeleteList alike, unlike food
            // groups, news posts and comments, whose updates throw.
            var missing = new ThongTinNguoiDungNangCaoModel { ID = 999999, META_VALUE = "1" };

            Assert.Null(c.GetById(999999));
            Assert.Null(c.Update(missing));
            Assert.Null(c.DeleteList(new List<ThongTinNguoiDungNangCaoModel> { missing }));
        }

        [Fact]
        public void NewsPostsComeInTheAskedLanguage()
        {
            // Language 2 gives a non-empty list in which each post has ID_NGON_NGU 2.
            var posts = new NewsController().AllNewsPosts(2);

            Assert.NotEmpty(posts);
            Assert.All(posts, p => Assert.Equal(2, p.ID_NGON_NGU));
        }

        [Fact]
        public void FirstViewOfAPostIsCounted()
        {
            var news = new NewsController();
            // Single requires exactly one language-1 post that has never been viewed; a null
            // LUOT_XEM counts as zero, so the first view makes it 1 both on the passed model and
            // on the server.
            var post = news.AllNewsPosts(1).Single(p => p.LUOT_XEM == null);

            Assert.True(news.UpdateViewNumber(post));

            Assert.Equal(1, post.LUOT_XEM);
            Assert.Equal(1, news.AllNewsPosts(1).Single(p => p.ID == post.ID).LUOT_XEM);
        }

        [Fact]
        public void PostUpdatesAreStoredAndAMissingPostIsRefused()
        {
            var news = new NewsController();
            var post = news.AllNewsPosts(1).First();
            post.TIEU_DE = "Tiêu đề mới";

            // UpdateNumberPost stores the whole post, title included.
            Assert.True(news.UpdateNumberPost(post));
            Assert.Equal("Tiêu đề mới", news.AllNewsPosts(1).Single(p => p.ID == post.ID).TIEU_DE);
            Assert.ThrowsAny<Exception>(() => news.UpdateNumberPost(new TinTucModel { ID = 999999 }));
            Assert.ThrowsAny<Exception>(() => news.UpdateViewNumber(new TinTucModel { ID = 999999 }));
        }

        [Fact]
        public void RatingIsInsertedOnceThenUpdated()
        {
            var news = new NewsController();
            var rating = new RatingModel
            {
                ID_LOAI_NGUOI_RATING = 1, ID_NGUOI_RATING = Random.Shared.Next(100000, 999999), ID_LOAI_RATING = 1, ID_DOI_TUONG_RATING = 1, RATING = 3
            };

            // isExistedUserRating gives 0 while the user hasn't rated that object, and the stored
            // rating's ID once it has.
            Assert.Equal(0, news.isExistedUserRating(rating));
            Assert.True(news.InsertOrUpdateRating(rating));
            var id = news.isExistedUserRating(rating);
            Assert.NotEqual(0, id);

            rating.RATING = 5;
            // The second call finds the existing rating and updates it instead of inserting,
            // writing its ID back onto the model.
            Assert.True(news.InsertOrUpdateRating(rating));
            Assert.Equal(id, rating.ID);
            // Reads the rating straight from the server's IsRated endpoint, so the stored value is
            // checked without going through NewsController.
            var stored = new HttpClient().GetStringAsync(TestEnv.BaseUrl + "api/rating/IsRated?idLoaiNguoiRating=1&idNguoiRating="
                + rating.ID_NGUOI_RATING + "&idLoaiRating=1&idDoiTuongRating=1").Result;
            Assert.Contains("\"RATING\":5", stored);
        }

        [Fact]
        public void CommentIsPushedAndUpdated()
        {
            var news = new NewsController();
            var comment = new CommentModel { ID_NGUOI_COMMENT = 1, ID_DOI_TUONG_COMMENT = 1, NOI_DUNG_COMMENT = "Bài viết hay", THOI_GIAN = DateTime.Now };

            Assert.True(news.PushComment(comment));
            // ID 1 is set here by hand, so the update relies on the server holding a comment with
            // that ID.
            comment.ID = 1;
            comment.NOI_DUNG_COMMENT = "Bài viết rất hay";
            Assert.True(news.UpdateComment(comment));
            Assert.ThrowsAny<Exception>(() => news.UpdateComment(new CommentModel { ID = 999999 }));
        }

        [Fact]
        public void FoodGroupsAreAddedUpdatedAndDeleted()
        {
            var c = new NhomThucPhamController();
            var before = c.GetAll().Count;

            c.Add(new NhomThucPhamModel { MA_LOAI_THUC_PHAM = "TC", TEN_LOAI_THUC_PHAM = "Trái cây" });
            // Takes the new group to be the last one GetAll lists.
            var added = c.GetAll().Last();
            Assert.Equal("Trái cây", added.TEN_LOAI_THUC_PHAM);

            added.TEN_LOAI_THUC_PHAM = "Hoa quả";
            c.Update(added);
            Assert.Equal("Hoa quả", c.GetById(added.ID).TEN_LOAI_THUC_PHAM);

            c.Delete(added.ID);
            Assert.Null(c.GetById(added.ID));
            // After Delete, GetById gives null and the count is back to its value before Add.
            Assert.Equal(before, c.GetAll().Count);
            Assert.ThrowsAny<Exception>(() => c.Update(new NhomThucPhamModel { ID = 999999 }));
        }

        [Fact]
        public void DoctorsAndClinicsAreListed()
        {
            // The server lists exactly two doctors, in this order, and two clinics.
            Assert.Equal(new[] { "Nguyễn Văn An", "Trần Thị Bình" }, new DoctorsController().AllDoctors().Select(d => d.HO_TEN));
            Assert.Equal(2, new ClinicController().AllClinic().Count);
        }

        [Fact]
        public void UnreachableServerGivesNoLists()
        {
            // With the server unreachable, the doctor, clinic and news lists come back null,
            // GetAll of food groups throws, and UpdateUser returns false.
            TestEnv.WithServerDown(() =>
            {
                Assert.Null(new DoctorsController().AllDoctors());
                Assert.Null(new ClinicController().AllClinic());
                Assert.Null(new NewsController().AllNewsPosts(1));
                Assert.ThrowsAny<Exception>(() => new NhomThucPhamController().GetAll());
                Assert.False(new RegisterController().UpdateUser(new NguoiDungModel { ID = 1 }));
            });
        }

        [Fact]
        public void MisfitDaysFollowTheGivenDates()
        {
            var misfit = new MisfitController();

            // Days go in as yyyy-MM-dd strings and points come back as a string; a day without
            // data gives null, and the history includes both end days.
            Assert.Equal("200", misfit.GetTodayInfo("2015-04-02").points);
            Assert.Null(misfit.GetTodayInfo("2016-01-01"));
            Assert.Equal(new[] { "2015-04-02", "2015-04-03" }, misfit.GetHistoryInfo("2015-04-02", "2015-04-03").Select(d => d.date));
        }
    }
}
