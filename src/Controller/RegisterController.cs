/*
 * Registers, updates and checks users against the nguoidung resource of the backend at
 * Variables.BaseUrl, and also validates the sign-up form locally. The string overload of
 * IsSuccessRegister builds the user itself and logs and returns false on failure, whereas the
 * model overload throws on anything other than 201 Created. IsValidForRegister combines two length
 * checks with a non-blank display name, and isExistUsername asks the server whether the account is
 * already taken. The constructor repeats the thread-wide culture change of the other controllers.
 */
using System.Threading;
using System.Globalization;
using Android.Content;
using Android.Net;
using RestSharp;
using Calnevel.Model;
using Android.Util;
using TimeZoneHelper;
namespace Calnevel.Controller
{
    public class RegisterController
    {
        private readonly RestClient _client;

        public RegisterController()
        {
            _client = new RestClient(Variables.BaseUrl);

            var newCulture = (CultureInfo)CultureInfo.CurrentCulture.Clone();
            newCulture.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
            newCulture.DateTimeFormat.LongTimePattern = "HH:mm:ss";
            Thread.CurrentThread.CurrentCulture = newCulture;
        }

        public bool IsSuccessRegister(string email,string password, string display_name, string anh_dai_dien)
        {
            NguoiDungModel n = new NguoiDungModel();
            n.TAI_KHOAN = email;
            n.MAT_KHAU = password;
            n.ANH_DAI_DIEN = anh_dai_dien;
            n.HO_TEN = display_name;
            n.NGAY_TAO = TimeZoneHelper.TimeZoneHelper.DateTimeNow();
            // These fixed values are given to every account created through this overload.
            n.CALNEVEL_ID = "12";
            n.ID_NHOM_NGUOI_DUNG = 2;
            var request = new RestRequest("api/nguoidung/Post", Method.POST) { RequestFormat = DataFormat.Json };
            request.AddObject(n);
            IRestResponse<NguoiDungModel> response = _client.Execute<NguoiDungModel>(request);
            if (response.StatusCode != System.Net.HttpStatusCode.Created)
            {
                // Logs the status name when ErrorMessage is null, so the log line always has some
                // text.
                Log.Info("Register", response.ErrorMessage ?? response.StatusCode.ToString());
                return false;
            }
            else return true;
        }

        public bool IsSuccessRegister(NguoiDungModel user)
        {
            
            var request = new RestRequest("api/nguoidung/Post", Method.POST) { RequestFormat = DataFormat.Json };
            request.AddObject(user);
            IRestResponse<NguoiDungModel> response = _client.Execute<NguoiDungModel>(request);
            if (response.StatusCode != System.Net.HttpStatusCode.Created)
            {
                // Unlike the string overload, a failed registration here throws instead of
                // returning false.
                throw new System.Exception(response.ErrorMessage);
            }
            return true;
        }

        public bool UpdateUser(NguoiDungModel user)
        {
            var request = new RestRequest("api/nguoidung/Put/{id}", Method.PUT) { RequestFormat = DataFormat.Json };
            request.AddParameter("id", user.ID, ParameterType.UrlSegment);
            request.AddObject(user);
            IRestResponse<NguoiDungModel> response = _client.Execute<NguoiDungModel>(request);
            // 404 throws; any other failure (network error, server error, bad request) returns false.
            if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
            {
                throw new System.Exception(response.ErrorMessage);
            }
            return response.StatusCode == System.Net.HttpStatusCode.OK;
        }

        /// <summary>
        /// kiểm tra người dùng nhập vào có hợp lệ không
        /// </summary>
        /// <returns></returns>
        public bool IsValidForRegister(string email,string password, string display_name)
        {
            // The checks short-circuit from left to right, and a null email, password or
            // display_name throws NullReferenceException in whichever check reaches it first.
            // Example: a display_name of only spaces trims to length 0 and fails.
            if (isValidUsername(email) && isValidPassword(password) && display_name.Trim().Length > 0)
            {
                return true;
            }
            return false;
        }
        public bool isValidUsername(string username) //VALIDATE UserName
        {
            // The raw characters are counted without trimming, so six spaces pass here and nothing
            // checks the shape of an email. Example: "abc12" has length 5 and fails.
            if (username.Length >= 6)
                return true;
            else
                return false;
        }
        public bool isValidPassword(string password)// VALIDATE Password
        {
            // The password is judged after Trim. Example: "  abc  " trims to 3 characters and
            // fails, while "abcdef" passes.
            if (password.Trim().Length >= 6)
                return true;
            else
                return false;
        }

        public bool isExistUsername(string email)
        {
            var request = new RestRequest("api/nguoidung/GetTblTaiKhoanNguoiDung?user={email}", Method.GET) { RequestFormat = DataFormat.Json };
            // The email fills the {email} token, which sits in the query under the key user.
            request.AddParameter("email", email, ParameterType.UrlSegment);
            IRestResponse<NguoiDungModel> response = _client.Execute<NguoiDungModel>(request);
            // A null Data, including one caused by a network failure, and an ID of 0 both return
            // false, the same answer as for a free name.
            if (response.Data == null) return false;
            else if (response.Data.ID == 0) return false;
           
            return true;
        }
    }
}
