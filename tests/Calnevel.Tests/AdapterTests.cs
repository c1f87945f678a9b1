/*
 * Renders list adapters and helper classes directly on the emulated phone and checks the views,
 * strings and files they produce. xUnit builds a new AdapterTests for each test, so the
 * constructor's TestEnv.StartPhone gives every test its own start, and each adapter takes
 * Phone.Current as its context. Food groups come from the server through NhomThucPhamController
 * while the foods are built in the test, and the image test compares the saved file with a second
 * download of the same address.
 */
using Android.Host;
using Android.Views;
using Android.Widget;
using Calnevel.Helpers;
using Calnevel.Model;
using Xunit;

namespace Calnevel.Tests
{
    /// <summary>
    /// The list adapters and helpers that no screen uses yet, rendered on the device.
    /// </summary>
    public class AdapterTests
    {
        public AdapterTests()
        {
            TestEnv.StartPhone();
        }

        /// <summary>
        /// Reads the text of a TextView inside a row that an adapter rendered.
        /// </summary>
        static string Text(View row, int id)
        {
            return row.FindViewById<TextView>(id).Text;
        }

        [Fact]
        public void CommentRowsShowTheirAuthorTimeContentAndAvatar()
        {
            // Both comments share one time, so the shown text must equal at.ToString() under the
            // test's current culture.
            var at = new DateTime(2026, 12, 1, 9, 30, 0);
            var adapter = new news_custom_comments_dapters(Phone.Current, new List<CommentModel>
            {
                new CommentModel { NOI_DUNG_COMMENT = "Cảm ơn bác sĩ", THOI_GIAN = at, NGUOI_DUNG_COMMENT = new NguoiDungModel { HO_TEN = "Lan" } },
                new CommentModel { NOI_DUNG_COMMENT = "Nên ăn ít tinh bột", THOI_GIAN = at,
                    BAC_SI_COMMENT = new BacSiModel { HO_TEN = "Nguyễn Văn An", ANH_DAI_DIEN = TestEnv.BaseUrl + "images/blank.png" } }
            });
            var parent = new ListView(Phone.Current);

            // Passing null as the recycled view gives the adapter nothing to reuse, so it builds a
            // new row for each position.
            var user = adapter.GetView(0, null, parent);
            var doctor = adapter.GetView(1, null, parent);

            Assert.Equal(2, adapter.Count);
            Assert.Equal("Lan", Text(user, Resource.Id.txtComment_userName));
            Assert.Equal(at.ToString(), Text(user, Resource.Id.txtComment_dateTime));
            Assert.Equal("Cảm ơn bác sĩ", Text(user, Resource.Id.txtComment_content));
            // A comment with a user and no doctor shows the default avatar drawable, while a
            // doctor's comment shows its ANH_DAI_DIEN address, which the ImageView records as "url
            // " plus that address.
            Assert.Equal("@drawable/Default_avatar", user.FindViewById<ImageView>(Resource.Id.Comment_AvatarImage).image);
            Assert.Equal("Nguyễn Văn An", Text(doctor, Resource.Id.txtComment_userName));
            Assert.Equal("url " + TestEnv.BaseUrl + "images/blank.png", doctor.FindViewById<ImageView>(Resource.Id.Comment_AvatarImage).image);
        }

        [Fact]
        public void FoodGroupsShowTheirFoodsAsChildren()
        {
            // Group IDs come from the server, so the foods below are tied to whichever two groups
            // GetAll lists first.
            var groups = new Calnevel.Controller.NhomThucPhamController().GetAll().Take(2).ToList();
            var foods = new List<ThucPhamModel>
            {
                new ThucPhamModel { ID = 1, ID_NHOM_THUC_PHAM = groups[0].ID, TEN_THUC_PHAM = "Gạo lứt", NANG_LUONG_ENERGY = 345, DAM_PROTEIN = 7.5 },
                new ThucPhamModel { ID = 2, ID_NHOM_THUC_PHAM = groups[1].ID, TEN_THUC_PHAM = "Rau muống" },
                new ThucPhamModel { ID = 3, ID_NHOM_THUC_PHAM = groups[0].ID, TEN_THUC_PHAM = "Yến mạch" }
            };
            // Foods go under the group whose ID equals their ID_NHOM_THUC_PHAM: group 0 gets IDs 1
            // and 3, group 1 gets ID 2.
            var adapter = new Food_Main_Custom_ExpandableListViewAdapter(Phone.Current, groups, foods);
            var list = new ExpandableListView(Phone.Current);

            Assert.Equal(groups[0].TEN_LOAI_THUC_PHAM, Text(adapter.GetGroupView(0, false, null, list), Resource.Id.txt_group_name));
            // Rendering the group view is enough to leave group 0 expanded in the list.
            Assert.True(list.IsGroupExpanded(0));
            Assert.Equal(2, adapter.GetChildrenCount(0));
            // Child 1 of group 0 is the third food, so children keep the order of the food list;
            // its ID 3 is shown as text.
            var child = adapter.GetChildView(0, 1, true, null, list);
            Assert.Equal("Yến mạch", Text(child, Resource.Id.txt_item_name));
            Assert.Equal("3", Text(child, Resource.Id.txt_item_id));
            // NANG_LUONG_ENERGY 345 is shown without decimals.
            Assert.Equal("345", Text(adapter.GetChildView(0, 0, false, null, list), Resource.Id.txt_item_ENERGY));
            Assert.Equal(1, adapter.GetChildrenCount(1));
        }

        [Fact]
        public void JavaObjectGivesItsObjectBackOnce()
        {
            var reading = new ThongTinNguoiDungNangCaoModel { META_VALUE = "7.1" };

            // Wrapping a model and unwrapping it as the same type gives back the very same
            // instance, not a copy.
            Assert.Same(reading, reading.ToJavaObject().ToNetObject<ThongTinNguoiDungNangCaoModel>());
            Assert.Null(((string)null).ToJavaObject());
            // A Java object that wraps no .NET value cannot be unwrapped and throws
            // InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => new Java.Lang.Object().ToNetObject<string>());
        }

        [Fact]
        public void DownloadedImageLandsInTheAppsFolder()
        {
            // The second argument names the file: "bs1" is saved as bs1.jpg in a Calnevel folder
            // under external storage, with the downloaded bytes unchanged.
            new ImageDownloader().downloadImage(TestEnv.BaseUrl + "images/blank.png", "bs1");

            var file = Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, "Calnevel", "bs1.jpg");
            Assert.Equal(new HttpClient().GetByteArrayAsync(TestEnv.BaseUrl + "images/blank.png").Result, File.ReadAllBytes(file));
        }
    }
}
