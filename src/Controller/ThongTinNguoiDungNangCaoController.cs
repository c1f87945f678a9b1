/*
 * Wraps one REST resource under api/thongtinnguoidungnangcao with RestSharp, using a client bound
 * to Variables.BaseUrl. Each method builds a request, fills the {name} placeholders in its path
 * through UrlSegment parameters, runs it synchronously on the shared client and returns the
 * deserialized Data. The constructor also changes date and time formatting for the whole calling
 * thread. The write methods turn certain status codes into null, and each one uses a different
 * rule.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Newtonsoft.Json;
using RestSharp;
using Calnevel.Model;

namespace Calnevel.Controller
{
	public class ThongTinNguoiDungNangCaoController
	{
		/// <summary>
		/// Created once in the constructor and reused by every call.
		/// </summary>
		private readonly RestClient _client;

		public ThongTinNguoiDungNangCaoController ()
		{
			_client = new RestClient (Variables.BaseUrl);
			// The current culture may be read-only, so a clone is edited and then assigned back.
			var cultureInfo = (CultureInfo)CultureInfo.CurrentCulture.Clone ();

			// This affects all formatting on this thread, not only this class: a date formatted
			// with the "d" specifier reads year-month-day afterwards.
			cultureInfo.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
			cultureInfo.DateTimeFormat.LongTimePattern = "HH:mm:ss";

			Thread.CurrentThread.CurrentCulture = cultureInfo;
		}

		public List<ThongTinNguoiDungNangCaoModel> GetByInterval (int idNguoiDung, int day)
		{
			// The query values are {token} placeholders, and the UrlSegment parameters below
			// replace them. With idNguoiDung 7 and day 30, the path becomes
			// ...GetByInterval?idNguoiDung=7&day=30.
			var request = new RestRequest ("api/thongtinnguoidungnangcao/GetByInterval?idNguoiDung={idNguoiDung}&day={day}",
				Method.GET){ RequestFormat = DataFormat.Json };
			request.AddParameter ("idNguoiDung", idNguoiDung, ParameterType.UrlSegment);
			request.AddParameter ("day", day, ParameterType.UrlSegment);
			IRestResponse<List<ThongTinNguoiDungNangCaoModel>> response = _client.Execute<List<ThongTinNguoiDungNangCaoModel>> (request);
			// HTTP errors do not throw here. The caller gets whatever Data holds, which can be
			// null when nothing was deserialized.
			return response.Data;
		}

		public List<ThongTinNguoiDungNangCaoModel> GetByIntervalAndIndex (int idNguoiDung, int day, int index)
		{
			var request = new RestRequest ("api/thongtinnguoidungnangcao/GetByIntervalAndIndex?idNguoiDung={idNguoiDung}&day={day}&index={index}",
				Method.GET){ RequestFormat = DataFormat.Json };
			request.AddParameter ("idNguoiDung", idNguoiDung, ParameterType.UrlSegment);
			request.AddParameter ("day", day, ParameterType.UrlSegment);
			request.AddParameter ("index", index, ParameterType.UrlSegment);
			IRestResponse<List<ThongTinNguoiDungNangCaoModel>> response = _client.Execute<List<ThongTinNguoiDungNangCaoModel>> (request);
			return response.Data;
		}

		/// <summary>
		/// Has the same shape as GetByIntervalAndIndex, but with a separate index for each of
		/// glucose, insulin and carbohydrate.
		/// </summary>
		public List<ThongTinNguoiDungNangCaoModel> GetByIntervalAndAnyIndex (int idNguoiDung, int day, int indexGlucose, int indexInsulin, int indexCarbohydrate)
		{
			var request = new RestRequest (
				"api/thongtinnguoidungnangcao/GetByIntervalAndAnyIndex?idNguoiDung={idNguoiDung}&day={day}&indexGlucose={indexGlucose}&indexInsulin={indexInsulin}&indexCarbohydrate={indexCarbohydrate}", 
				Method.GET
			){ RequestFormat = DataFormat.Json };
			request.AddParameter ("idNguoiDung", idNguoiDung, ParameterType.UrlSegment);
			request.AddParameter ("day", day, ParameterType.UrlSegment);
			request.AddParameter ("indexGlucose", indexGlucose, ParameterType.UrlSegment);
			request.AddParameter ("indexInsulin", indexInsulin, ParameterType.UrlSegment);
			request.AddParameter ("indexCarbohydrate", indexCarbohydrate, ParameterType.UrlSegment);
			IRestResponse<List<ThongTinNguoiDungNangCaoModel>> response = _client.Execute<List<ThongTinNguoiDungNangCaoModel>> (request);
			return response.Data;
		}

		public List<ThongTinNguoiDungNangCaoModel> GetByNguoiDung (int idNguoiDung)
		{
			var request = new RestRequest ("api/thongtinnguoidungnangcao/GetByNguoiDung?idNguoiDung={idNguoiDung}",
				Method.GET){ RequestFormat = DataFormat.Json };
			request.AddParameter ("idNguoiDung", idNguoiDung, ParameterType.UrlSegment);
			IRestResponse<List<ThongTinNguoiDungNangCaoModel>> response = _client.Execute<List<ThongTinNguoiDungNangCaoModel>> (request);
			return response.Data;
		}

		public ThongTinNguoiDungNangCaoModel GetById (int id)
		{
			var request = new RestRequest ("api/thongtinnguoidungnangcao/GetById?id={id}",
				Method.GET){ RequestFormat = DataFormat.Json };
			request.AddParameter ("id", id, ParameterType.UrlSegment);
			// Deserializes a single model instead of a list.
			IRestResponse<ThongTinNguoiDungNangCaoModel> response = _client.Execute<ThongTinNguoiDungNangCaoModel> (request);
			return response.Data;
		}

		public List<ThongTinNguoiDungNangCaoModel> AddList (List<ThongTinNguoiDungNangCaoModel> list)
		{
			var request = new RestRequest ("api/thongtinnguoidungnangcao/Post", Method.POST){ RequestFormat = DataFormat.Json };
			// The list is serialized with JsonConvert and sent as the raw body. RequestFormat
			// alone does not put it there.
			request.AddParameter ("application/json", JsonConvert.SerializeObject (list), ParameterType.RequestBody);
			IRestResponse<List<ThongTinNguoiDungNangCaoModel>> response = _client.Execute<List<ThongTinNguoiDungNangCaoModel>> (request);
			// Only 201 Created returns data. Any other status, including 200, yields null.
			return response.StatusCode == System.Net.HttpStatusCode.Created ? response.Data : null;
		}

		public List<ThongTinNguoiDungNangCaoModel> DeleteList (List<ThongTinNguoiDungNangCaoModel> list)
		{
			var request = new RestRequest ("api/thongtinnguoidungnangcao/Delete", Method.DELETE){ RequestFormat = DataFormat.Json };
			request.AddParameter ("application/json", JsonConvert.SerializeObject (list), ParameterType.RequestBody);
			IRestResponse<List<ThongTinNguoiDungNangCaoModel>> response = _client.Execute<List<ThongTinNguoiDungNangCaoModel>> (request);
			// The reverse of AddList: only 404 yields null. Every other status, including server
			// errors, passes Data through.
			return response.StatusCode == System.Net.HttpStatusCode.NotFound ? null : response.Data;
		}

		public ThongTinNguoiDungNangCaoModel Update (ThongTinNguoiDungNangCaoModel tblThongTinNguoiDungNangCao)
		{
			var request = new RestRequest ("api/thongtinnguoidungnangcao/Put/{id}", Method.PUT){ RequestFormat = DataFormat.Json };
			// The model's ID fills the {id} segment of the path.
			request.AddParameter ("id", tblThongTinNguoiDungNangCao.ID, ParameterType.UrlSegment);
			// Unlike AddList and DeleteList, the model is not serialized with JsonConvert.
			// AddObject adds its properties as request parameters instead.
			request.AddObject (tblThongTinNguoiDungNangCao);
			IRestResponse<ThongTinNguoiDungNangCaoModel> response = _client.Execute<ThongTinNguoiDungNangCaoModel> (request);
			// As in DeleteList, only 404 maps to null.
			return response.StatusCode == System.Net.HttpStatusCode.NotFound ? null : response.Data;
		}
	}
}
