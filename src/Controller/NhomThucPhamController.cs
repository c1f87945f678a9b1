/*
 * Wraps create, read, update and delete calls for the nhomthucpham resource of the backend at
 * Variables.BaseUrl, making one synchronous request per method. GetAll throws when nothing could
 * be deserialized, and GetById returns whatever was deserialized without checking the status. Add
 * requires 201 Created, while Delete and Update throw only on 404. Like the other controllers, the
 * constructor switches the calling thread's culture to yyyy-MM-dd and HH:mm:ss patterns.
 */
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using Android.App;
using RestSharp;
using Calnevel.Model;

namespace Calnevel.Controller
{
    public class NhomThucPhamController
    {
        private readonly RestClient _client;
        
        public NhomThucPhamController()
        {
            _client = new RestClient(Variables.BaseUrl);
            var newCulture = (CultureInfo)CultureInfo.CurrentCulture.Clone();
            newCulture.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
            newCulture.DateTimeFormat.LongTimePattern = "HH:mm:ss";
            Thread.CurrentThread.CurrentCulture = newCulture;
        }
        
        public List<NhomThucPhamModel> GetAll()
        {
            var request = new RestRequest("api/nhomthucpham/getall", Method.GET) { RequestFormat = DataFormat.Json };
            IRestResponse<List<NhomThucPhamModel>> response = _client.Execute<List<NhomThucPhamModel>>(request);

            // Unlike NewsController.AllNewsPosts, a null Data throws here instead of returning
            // null; an empty array still yields an empty list.
            if (response.Data == null) throw new System.Exception(response.ErrorMessage);
            return response.Data.ToList();
        
        }

        public NhomThucPhamModel GetById(int id)
        {
            var request = new RestRequest("api/nhomthucpham/GetById?id={id}", Method.GET) { RequestFormat = DataFormat.Json };
            request.AddParameter("id", id, ParameterType.UrlSegment);
            IRestResponse<NhomThucPhamModel> response = _client.Execute<NhomThucPhamModel>(request);
            // There is no status check, so a failed request passes back Data as RestSharp left it
            // and the caller must check the result itself.
            return response.Data;
        }

        public void Add(NhomThucPhamModel nhomthucpham)
        {
            var request = new RestRequest("api/nhomthucpham/Post", Method.POST) { RequestFormat = DataFormat.Json };
            request.AddObject(nhomthucpham);
            IRestResponse<NhomThucPhamModel> response = _client.Execute<NhomThucPhamModel>(request);
            // The method returns nothing, so success is shown only by the absence of an exception;
            // any status other than 201 throws.
            if (response.StatusCode != System.Net.HttpStatusCode.Created)
            {
                throw new System.Exception(response.ErrorMessage);
            }
        }

        public void Delete(int id)
        {
            var request = new RestRequest("api/nhomthucpham/Delete?id={id}", Method.DELETE) { RequestFormat = DataFormat.Json };
            request.AddParameter("id", id, ParameterType.UrlSegment);
            IRestResponse<NhomThucPhamModel> response = _client.Execute<NhomThucPhamModel>(request);
            // A 404 throws; every other status, including server errors, returns normally.
            if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
            {
                throw new System.Exception(response.ErrorMessage);
            }
        }

        public void Update(NhomThucPhamModel tblnhomthucpham)
        {
            var request = new RestRequest("api/nhomthucpham/Put/{id}", Method.PUT) { RequestFormat = DataFormat.Json };
            // The model's ID fills the {id} URL token, so it must be set before calling.
            request.AddParameter("id", tblnhomthucpham.ID, ParameterType.UrlSegment);
            request.AddObject(tblnhomthucpham);
            IRestResponse<NhomThucPhamModel> response = _client.Execute<NhomThucPhamModel>(request);
            if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
            {
                throw new System.Exception(response.ErrorMessage);
            }
        }
        
    }
}
