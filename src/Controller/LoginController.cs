/*
 * Wraps the user-account endpoints. Each method builds a RestSharp request, runs it synchronously
 * and checks the deserialised NguoiDungModel against what was asked. Lookups by username and
 * password post both values to one endpoint and accept the reply only if its TAI_KHOAN equals the
 * username. Lookups by id or username put the value into the URL instead. Failures, including a
 * null body, are caught and returned as false, null or 0.
 */
namespace Calnevel.Controller
{
	using System;

	using Android.App;
	using Android.Content;
	using Android.OS;
	using Android.Runtime;
	using Android.Views;
	using Android.Widget;
	using RestSharp;
	using Android.Graphics.Drawables;
	using Java.Security;
	using Calnevel.Model;
	using Calnevel.Controller;
	using System.Threading;
	using System.Globalization;

	//dang nhap
	public class LoginController
	{
		private readonly RestClient _client;
		public LoginController()
		{
			_client = new RestClient(Variables.BaseUrl);

			CultureInfo newCulture = (CultureInfo)CultureInfo.CurrentCulture.Clone();
			newCulture.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
			newCulture.DateTimeFormat.LongTimePattern = "HH:mm:ss";
			Thread.CurrentThread.CurrentCulture = newCulture;
		}

		public bool isLoggedIn(string username, string password)
		{
			RestRequest request = new RestRequest()
				{
					Resource = "api/nguoidung/GetNguoiDungByUserNameAndPassword",
					RequestFormat = DataFormat.Json,
					Method = Method.POST
				};
				request.AddParameter("user", username, ParameterType.GetOrPost);
				request.AddParameter("password", password, ParameterType.GetOrPost);

			IRestResponse<NguoiDungModel> response = _client.Execute<NguoiDungModel>(request);

			try
			{
				// A missing body leaves response.Data null, so the dereference throws and the
				// catch returns false. A body for a different account name also ends in false.
				if (response.Data.TAI_KHOAN.Equals(username))
				{
					return true;
				}
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
				return false;
			}
			return false;
		}

		//kiem tra user name va password null
		public bool IsUsernameOrPasswordNull (string username, string password)
		{
			// Trim makes whitespace-only input count as empty. A null argument throws instead of
			// returning true.
			if (username.Trim ().Length > 0 && password.Trim ().Length > 0) {
				return false;
			}

			return true;
		}

		//lay du lieu tu server su dung bang cac thong tin dang nhap
		public NguoiDungModel GetFullUserData (string username, string password)
		{

			RestRequest request = new RestRequest()
			{
				Resource = "api/nguoidung/GetNguoiDungByUserNameAndPassword",
				RequestFormat = DataFormat.Json,
				Method = Method.POST
			};
			request.AddParameter("user", username, ParameterType.GetOrPost);
			request.AddParameter("password", password, ParameterType.GetOrPost);

			IRestResponse<NguoiDungModel> response = _client.Execute<NguoiDungModel>(request);

			try
			{
				// Equals is case-sensitive, so a reply for "Ana" when "ana" was asked returns
				// null.
				if (response.Data.TAI_KHOAN.Equals(username))
					return response.Data;
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
			return null;

		}

		public NguoiDungModel GetFullUserData(string id)
		{

			RestRequest request = new RestRequest()
			{
				Resource = "api/nguoidung/GetById?id={id}",
				RequestFormat = DataFormat.Json,
				Method = Method.GET
			};
			request.AddParameter("id", id, ParameterType.UrlSegment);
			IRestResponse<NguoiDungModel> response = _client.Execute<NguoiDungModel>(request);

			try
			{
				// The reply is accepted only if its numeric ID, printed as text, equals the id
				// string. For example, "42" matches ID 42 but "042" does not.
				if(response.Data.ID.ToString().Equals(id))
					return response.Data;
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
			return null;

		}


		public int GetIdNguoiDung(string username)
		{

			RestRequest request = new RestRequest()
			{
				Resource = "api/nguoidung/GetTblTaiKhoanNguoiDung?user={user}",
				RequestFormat = DataFormat.Json,
				Method = Method.GET
			};
			request.AddParameter("user", username, ParameterType.UrlSegment);
			IRestResponse<NguoiDungModel> response = _client.Execute<NguoiDungModel>(request);

			try
			{
				if (response.Data.TAI_KHOAN.Equals(username))
					return response.Data.ID;
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
			// 0 stands for every failure, whether not found, a mismatched name or an exception.
			return 0;

		}

		public int GetIdNguoiDung(string username, string password)
		{

			RestRequest request = new RestRequest()
			{
				Resource = "api/nguoidung/GetNguoiDungByUserNameAndPassword",
				RequestFormat = DataFormat.Json,
				Method = Method.POST
			};
			request.AddParameter("user", username, ParameterType.GetOrPost);
			request.AddParameter("password", password, ParameterType.GetOrPost);

			IRestResponse<NguoiDungModel> response = _client.Execute<NguoiDungModel>(request);

			try
			{
				if (response.Data.TAI_KHOAN.Equals(username))
					return response.Data.ID;
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
			return 0;

		}
			
		/// <summary>
		/// Posts id and password and treats any reply with a nonzero ID as authenticated. A null
		/// body, ID 0 or any exception gives false.
		/// </summary>
		public bool PatientAuth(string id, string password)
		{

			RestRequest request = new RestRequest()
				{
					Resource = "api/nguoidung/",
					RequestFormat = DataFormat.Json,
					Method = Method.POST
				};
			request.AddParameter("id", id, ParameterType.GetOrPost);
			request.AddParameter("password", password, ParameterType.GetOrPost);
			IRestResponse<NguoiDungModel> response = _client.Execute<NguoiDungModel>(request);

			try
			{

				if (response.Data != null)
				{
					if (response.Data.ID != 0) {
						return true;
					}
					return false;
				}
				return false;

			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
