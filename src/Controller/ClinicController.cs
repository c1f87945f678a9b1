/*
 * Fetches the clinic list with a GET to api/nhacungcap/getall through RestSharp, deserialising the
 * JSON body into PhongkhamModel objects. The constructor replaces the calling thread's culture
 * with a clone using yyyy-MM-dd short dates and HH:mm:ss long times. That change affects later
 * culture-sensitive formatting and parsing on that thread too. AllClinic writes the error message
 * to the console and returns null when no data came back.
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
	using System.Collections.Generic;
	using System.Linq;
	using Android.Graphics.Drawables;
	using Java.Security;
	using Calnevel.Model;
	using Calnevel.Controller;
	using System.Threading;
	using System.Globalization;

	public class ClinicController : Fragment
	{
		private readonly RestClient _client;
		public ClinicController()
		{
			_client = new RestClient(Variables.BaseUrl);

			CultureInfo newCulture = (CultureInfo)CultureInfo.CurrentCulture.Clone();
			newCulture.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
			newCulture.DateTimeFormat.LongTimePattern = "HH:mm:ss";
			Thread.CurrentThread.CurrentCulture = newCulture;
		}

		public List<PhongkhamModel> AllClinic()
		{
			RestRequest request = new RestRequest()
				{
					Resource = "api/nhacungcap/getall",
					RequestFormat = DataFormat.Json,
					Method = Method.GET
				};

			IRestResponse<List<PhongkhamModel>> response = _client.Execute<List<PhongkhamModel>>(request);

			try
			{
				if (response.Data == null)
				{
					throw new Exception(response.ErrorMessage);
				}
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
				return null;
			}
			return response.Data.ToList();
		}
	}
}
