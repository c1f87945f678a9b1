/*
 * Fetches user activity data from a REST service whose base address comes from the MISFIT_API_URL
 * environment variable or a fixed default, with an access_token header sent on every request.
 * GetTodayInfo asks for one day and keeps only the first record, while GetHistoryInfo asks for a
 * date range with detail and returns the whole list. Both return null instead of throwing when a
 * call does not complete with HTTP 200. The constructor also changes the calling thread's culture,
 * and that change outlives the controller.
 */
using System;
using System.Threading;
using System.Collections.Generic;

using System.Globalization;
using RestSharp;
using Calnevel.Model;
using Newtonsoft.Json;
namespace Calnevel.Controller
{
    class MisfitController
    {
        private readonly RestClient _client;
        /// <summary>
        /// Read when each instance is created, so changing the environment variable later only
        /// affects controllers built afterwards.
        /// </summary>
        private string root = Environment.GetEnvironmentVariable("MISFIT_API_URL") ?? "https://api.misfitwearables.com/";
        public MisfitController()
        {
            _client = new RestClient(root);
            _client.AddDefaultHeader("access_token", "YOUR_MISFIT_ACCESS_TOKEN");
            
            // Replaces the culture of the whole calling thread with a copy whose general format
            // becomes yyyy-MM-dd HH:mm:ss, so every later culture-sensitive DateTime.ToString() on
            // that thread is affected, not just this object.
            var newCulture = (CultureInfo)CultureInfo.CurrentCulture.Clone();
            newCulture.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
            newCulture.DateTimeFormat.LongTimePattern = "HH:mm:ss";
            Thread.CurrentThread.CurrentCulture = newCulture;
        }

        public Misfit_Today GetTodayInfo(string day)
        {
            // The same day fills both start_date and end_date, so the range covers that day alone;
            // the UrlSegment parameters replace the {start_date} and {end_date} tokens in the
            // resource text.
            var request = new RestRequest("user/all?start_date={start_date}&end_date={end_date}", Method.GET) { RequestFormat = DataFormat.Json };
            request.AddParameter("start_date", day, ParameterType.UrlSegment);
            request.AddParameter("end_date", day, ParameterType.UrlSegment);
            IRestResponse<List<Misfit_Today>> response = _client.Execute<List<Misfit_Today>>(request);
           
            try
            {
                if (response.ResponseStatus == ResponseStatus.Completed && response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    // An empty list makes this index throw, and a null Data throws
                    // NullReferenceException; both land in the catch, which logs and returns null.
                    return response.Data[0];
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        
            return null;
        }
        public List<Misfit_History> GetHistoryInfo(string start_date, string end_date)
        {
            var request = new RestRequest("/move/resource/v1/user/me/activity/summary?start_date={start_date}&end_date={end_date}&detail=true", Method.GET) { RequestFormat = DataFormat.Json };
            request.AddParameter("start_date", start_date, ParameterType.UrlSegment);
            request.AddParameter("end_date", end_date, ParameterType.UrlSegment);
            // This is added to this request on top of the client's default access_token header.
            request.AddHeader("access_token", "YOUR_MISFIT_USER_ACCESS_TOKEN"); 
            IRestResponse<List<Misfit_History>> response = _client.Execute<List<Misfit_History>>(request);

            try
            {
                // A transfer that does not complete and any non-200 status both fall through to
                // the final null, so callers see the same null for network failures and server
                // refusals.
                if (response.ResponseStatus == ResponseStatus.Completed && response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    return response.Data;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }

            return null;
        }
    }
}
