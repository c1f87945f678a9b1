/*
 * Talks to the app's REST backend at Variables.BaseUrl for news posts, ratings and comments; each
 * method builds one request, runs it synchronously and judges the response by its status code.
 * Failure handling differs per method: AllNewsPosts logs and returns null, UpdateNumberPost and
 * the POST paths throw on any status other than the expected one, and UpdateComment,
 * UpdateViewNumber and the rating update throw only on 404 and otherwise report true.
 * InsertOrUpdateRating first calls isExistedUserRating, whose ID or 0 decides between PUT and
 * POST. Comments are copied into the private Comment class before sending.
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
    [Activity(Label = "NewsController")]
    public class NewsController
    {
        private readonly RestClient _client;
        
        public NewsController()
        {
            _client = new RestClient(Variables.BaseUrl);
            
            // This is the same thread-wide culture change the other controllers make, so whichever
            // constructor runs last decides the culture of the thread.
            var newCulture = (CultureInfo)CultureInfo.CurrentCulture.Clone();
            newCulture.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
            newCulture.DateTimeFormat.LongTimePattern = "HH:mm:ss";
            Thread.CurrentThread.CurrentCulture = newCulture;
        }
         
        public List<TinTucModel> AllNewsPosts(int lang)
        {
            var request = new RestRequest("api/tintuc/getbylanguage?lang={lang}", Method.GET) {RequestFormat = DataFormat.Json};
            request.AddParameter("lang", lang, ParameterType.UrlSegment);
            IRestResponse<List<TinTucModel>> response = _client.Execute<List<TinTucModel>>(request);
            try
            {
                // A missing Data, whether from a network failure or a body that could not be
                // deserialized, is turned into an exception only to reach the catch, which logs
                // ErrorMessage and returns null; an empty JSON array gives an empty list, not
                // null.
                if (response.Data == null) throw new System.Exception(response.ErrorMessage);
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                return null;
            }
            // ToList copies into a new list, so the caller gets its own instance.
            return response.Data.ToList();
        }

        public bool UpdateNumberPost(TinTucModel news)
        {
            var request = new RestRequest("api/tintuc/put?id={id}", Method.PUT) { RequestFormat = DataFormat.Json };
            request.AddParameter("id", news.ID, ParameterType.UrlSegment);
            // The ID fills the {id} URL token, while AddObject adds the model's properties to the
            // request.
            request.AddObject(news);
            IRestResponse<List<TinTucModel>> response = _client.Execute<List<TinTucModel>>(request);
            // Any status other than 200 throws, so this method never returns false.
            if (response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                throw new System.Exception(response.ErrorMessage);
            }
            return true;
        }

        /// <summary>
        /// Returns the existing rating's ID, or 0 when there is none; throws when the lookup fails.
        /// Zero is the "not rated yet" sentinel that InsertOrUpdateRating relies on.
        /// </summary>
        public int isExistedUserRating(RatingModel rating)
        {
            var request = new RestRequest("api/rating/IsRated?idLoaiNguoiRating={idLoaiNguoiRating}&idNguoiRating={idNguoiRating}&idLoaiRating={idLoaiRating}&idDoiTuongRating={idDoiTuongRating}", Method.GET) { RequestFormat = DataFormat.Json };
            request.AddParameter("idLoaiNguoiRating", rating.ID_LOAI_NGUOI_RATING, ParameterType.UrlSegment);
            request.AddParameter("idNguoiRating", rating.ID_NGUOI_RATING, ParameterType.UrlSegment);
            request.AddParameter("idLoaiRating", rating.ID_LOAI_RATING, ParameterType.UrlSegment);
            request.AddParameter("idDoiTuongRating", rating.ID_DOI_TUONG_RATING, ParameterType.UrlSegment);
            IRestResponse<RatingModel> response = _client.Execute<RatingModel>(request);
            // Only 404 means "not rated yet"; a failed lookup throws, so no duplicate is posted.
            if (response.Data == null && response.StatusCode != System.Net.HttpStatusCode.NotFound)
                throw new System.Exception(response.ErrorMessage);
            // After a 404, Data is null, so reading ID throws NullReferenceException; the catch
            // logs it and falls through to 0, the same result as a returned record with ID 0.
            try
            {
                if (response.Data.ID != 0)
                    return response.Data.ID;
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            return 0;
        }
        public bool InsertOrUpdateRating(RatingModel rating)
        {
            // Exceptions from the lookup propagate, so no write is attempted when the existence
            // check fails.
            int result = isExistedUserRating(rating);
            // Overwrites the caller's ID with the existing record's ID for an update, or with 0
            // for an insert, so the POST body carries ID 0.
            rating.ID = result;

            if (rating != null)
            {
                RestRequest request;
                IRestResponse<RatingModel> response;

                // Example: a lookup returning 42 sends PUT api/rating/Put/42, while a lookup that
                // got a 404 returns 0 and leads to a POST.
                if (result != 0)
                {
                    request = new RestRequest("api/rating/Put/{id}", Method.PUT) { RequestFormat = DataFormat.Json };
                    request.AddParameter("id", rating.ID, ParameterType.UrlSegment);
                    request.AddObject(rating);
                    response = _client.Execute<RatingModel>(request);
                    // Only 404 throws here; other error statuses still log the update and return
                    // true.
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        throw new System.Exception(response.ErrorMessage);
                    }

                    Android.Util.Log.Info("Rating", string.Format("Cập nhật rating của người dùng ID:{0} với giá trị {1}", result, rating.RATING));   
                    return true;
                }
                else
                {
                    request = new RestRequest("api/rating/Post", Method.POST) { RequestFormat = DataFormat.Json };
                    request.AddObject(rating);
                    response = _client.Execute<RatingModel>(request);
                    // An insert counts only on 201 Created; any other status throws.
                    if (response.StatusCode != System.Net.HttpStatusCode.Created)
                    {
                        throw new System.Exception(response.ErrorMessage);
                    }

                    Android.Util.Log.Info("Rating", string.Format("Thêm mới rating của người dùng ID:{0} với giá trị {1}", result, rating.RATING));   
                    return true;
                }
            }
           
           return false;
        }

        public bool PushComment(CommentModel comment)
        {

            // ID is not copied, so it is sent as 0.
            Comment c = new Comment();
                c.ID_COMMENT_CHA = comment.ID_COMMENT_CHA;
                c.ID_LOAI_NGUOI_COMMENT = comment.ID_LOAI_NGUOI_COMMENT;
                c.ID_NGUOI_COMMENT = comment.ID_NGUOI_COMMENT;
                c.ID_DOI_TUONG_COMMENT = comment.ID_DOI_TUONG_COMMENT;
                c.ID_LOAI_COMMENT = comment.ID_LOAI_COMMENT;
                c.NOI_DUNG_COMMENT = comment.NOI_DUNG_COMMENT;
                c.THOI_GIAN = comment.THOI_GIAN;
            var request = new RestRequest("api/comment/Post", Method.POST) { RequestFormat = DataFormat.Json };
            request.AddObject(c);
            // Only the status code is checked; the deserialized response body is never used.
            IRestResponse<NguoiDungModel> response = _client.Execute<NguoiDungModel>(request);
            if (response.StatusCode != System.Net.HttpStatusCode.Created)
            {
                throw new System.Exception(response.ErrorMessage);
            }
            return true; 
        }

        public bool UpdateComment(CommentModel comment)
        {

            // Unlike PushComment, the ID is copied here because it also fills the {id} URL token.
            Comment c = new Comment();
            c.ID = comment.ID;
            c.ID_COMMENT_CHA = comment.ID_COMMENT_CHA;
            c.ID_LOAI_COMMENT = comment.ID_LOAI_COMMENT;
            c.ID_NGUOI_COMMENT = comment.ID_NGUOI_COMMENT;
            c.ID_LOAI_NGUOI_COMMENT = comment.ID_LOAI_NGUOI_COMMENT;
            c.ID_DOI_TUONG_COMMENT = comment.ID_DOI_TUONG_COMMENT;
            c.NOI_DUNG_COMMENT = comment.NOI_DUNG_COMMENT;
            c.THOI_GIAN = comment.THOI_GIAN;
            var request = new RestRequest("api/comment/{id}", Method.PUT) { RequestFormat = DataFormat.Json };
            request.AddParameter("id", c.ID, ParameterType.UrlSegment);
            request.AddObject(c);
            IRestResponse<Comment> response = _client.Execute<Comment>(request);
            // Only 404 throws; any other status, including server errors, returns true.
            if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
            {
                 throw new System.Exception(response.ErrorMessage);
            }
            return true; 
        }

        public bool UpdateViewNumber(TinTucModel tintuc)
        {
               var request = new RestRequest("api/tintuc/{id}", Method.PUT) { RequestFormat = DataFormat.Json };
               // The count is incremented on the caller's object before sending, counting from 0 when
               // no view was stored. It stays incremented even when the request fails, so a retry with
               // the same object adds one again. For example, LUOT_XEM 10 becomes 11 locally whatever
               // the outcome.
               tintuc.LUOT_XEM = (tintuc.LUOT_XEM ?? 0) + 1;
                request.AddParameter("id", tintuc.ID, ParameterType.UrlSegment);
                request.AddObject(tintuc);
                IRestResponse<TinTucModel> response = _client.Execute<TinTucModel>(request);
                // This follows the same 404-only rule as UpdateComment, so other error statuses
                // still return true after the local count was raised.
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new System.Exception(response.ErrorMessage);
                }
            
            return true; 
        }
        
       
        /// <summary>
        /// Holds exactly the fields that PushComment and UpdateComment copy from CommentModel; its
        /// nullable properties keep unset values null in the request.
        /// </summary>
        private class Comment
        {
            public int ID { get; set; }
            public int? ID_COMMENT_CHA { get; set; }
            public int? ID_LOAI_NGUOI_COMMENT { get; set; }
            public int? ID_NGUOI_COMMENT { get; set; }
            public int? ID_LOAI_COMMENT { get; set; }
            public int? ID_DOI_TUONG_COMMENT { get; set; }
            public string NOI_DUNG_COMMENT { get; set; }
            public System.DateTime? THOI_GIAN { get; set; }
        }
        private class Rating
        {
            public int ID { get; set; }
            public int? ID_LOAI_NGUOI_RATING { get; set; }
            public int? ID_NGUOI_RATING { get; set; }
            public int? ID_LOAI_RATING { get; set; }
            public int? RATING { get; set; }
            public int? ID_DOI_TUONG_RATING { get; set; }
            public System.DateTime? THOI_GIAN { get; set; }
        }
    }
}
