// Stand-in replacement for RestSharp: the served 106.x moves a resource's query string into
// parameters before {segments} are replaced, so "api/x?user={user}" would go out with literal placeholders.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;

namespace RestSharp
{
	public interface IRestResponse<T>
	{
		T Data { get; set; }
		HttpStatusCode StatusCode { get; set; }
		string ErrorMessage { get; set; }
		ResponseStatus ResponseStatus { get; set; }
	}

	public class RestResponse<T> : IRestResponse<T>
	{
		public T Data { get; set; }
		public HttpStatusCode StatusCode { get; set; }
		public string ErrorMessage { get; set; }
		public ResponseStatus ResponseStatus { get; set; }
	}

	public class RestClient
	{
		private const string DefaultAccept = "application/json, text/json, text/x-json, text/javascript, application/xml, text/xml";

		private static readonly HttpClient Http = new HttpClient(new HttpClientHandler
		{
			UseCookies = false,
			AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate
		})
		{
			Timeout = TimeSpan.FromSeconds(30)
		};

		private readonly string _baseUrl;
		private readonly List<KeyValuePair<string, string>> _defaultHeaders = new List<KeyValuePair<string, string>>();

		public RestClient(string baseUrl)
		{
			_baseUrl = baseUrl ?? "";
		}

		public void AddDefaultHeader(string name, string value)
		{
			_defaultHeaders.Add(new KeyValuePair<string, string>(name, value));
		}

		// Never throws: transport failures come back as ResponseStatus.Error with StatusCode 0.
		public IRestResponse<T> Execute<T>(IRestRequest request)
		{
			var response = new RestResponse<T>();
			string body;
			try
			{
				using (HttpRequestMessage message = BuildMessage(request))
				using (HttpResponseMessage reply = Http.SendAsync(message).GetAwaiter().GetResult())
				{
					response.StatusCode = reply.StatusCode;
					response.ResponseStatus = ResponseStatus.Completed;
					body = reply.Content.ReadAsStringAsync().GetAwaiter().GetResult();
				}
			}
			catch (Exception e)
			{
				response.StatusCode = 0;
				response.ResponseStatus = ResponseStatus.Error;
				response.ErrorMessage = e.Message;
				return response;
			}

			if (!string.IsNullOrWhiteSpace(body))
			{
				try
				{
					response.Data = JsonConvert.DeserializeObject<T>(body);
				}
				catch (Exception e)
				{
					response.ErrorMessage = e.Message;
				}
			}
			return response;
		}

		private HttpRequestMessage BuildMessage(IRestRequest request)
		{
			List<Parameter> parameters = request.Parameters;
			Parameter bodyParameter = parameters.LastOrDefault(p => p.Type == ParameterType.RequestBody);
			Method method = request.Method;

			string resource = request.Resource ?? "";
			foreach (Parameter p in parameters.Where(p => p.Type == ParameterType.UrlSegment))
				resource = resource.Replace("{" + p.Name + "}", Uri.EscapeDataString(Format(p.Value)));
			string url = _baseUrl.TrimEnd('/') + "/" + resource.TrimStart('/');

			// GetOrPost goes in a form body for POST/PUT/PATCH unless a RequestBody is present;
			// otherwise it joins the query string.
			bool formBody = bodyParameter == null && (method == Method.POST || method == Method.PUT || method == Method.PATCH);
			var query = parameters.Where(p => p.Type == ParameterType.QueryString || (p.Type == ParameterType.GetOrPost && !formBody))
				.Select(p => Uri.EscapeDataString(p.Name) + "=" + Uri.EscapeDataString(Format(p.Value)))
				.ToList();
			if (query.Count > 0)
			{
				string separator = url.Contains("?") ? (url.EndsWith("?") || url.EndsWith("&") ? "" : "&") : "?";
				url += separator + string.Join("&", query);
			}

			var message = new HttpRequestMessage(new HttpMethod(method.ToString()), new Uri(url));
			if (bodyParameter != null)
			{
				message.Content = new StringContent(Format(bodyParameter.Value), Encoding.UTF8, bodyParameter.Name);
			}
			else if (formBody)
			{
				message.Content = new FormUrlEncodedContent(parameters.Where(p => p.Type == ParameterType.GetOrPost)
					.Select(p => new KeyValuePair<string, string>(p.Name, Format(p.Value))).ToList());
			}

			// Request headers win over default headers of the same name.
			var headers = parameters.Where(p => p.Type == ParameterType.HttpHeader)
				.Select(p => new KeyValuePair<string, string>(p.Name, Format(p.Value))).ToList();
			headers.AddRange(_defaultHeaders.Where(d => !headers.Any(h => string.Equals(h.Key, d.Key, StringComparison.OrdinalIgnoreCase))));
			if (!headers.Any(h => string.Equals(h.Key, "Accept", StringComparison.OrdinalIgnoreCase)))
				headers.Add(new KeyValuePair<string, string>("Accept", DefaultAccept));
			foreach (KeyValuePair<string, string> header in headers)
			{
				if (!message.Headers.TryAddWithoutValidation(header.Key, header.Value) && message.Content != null)
				{
					message.Content.Headers.Remove(header.Key);
					message.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
				}
			}
			return message;
		}

		private static string Format(object value)
		{
			return Convert.ToString(value, CultureInfo.CurrentCulture) ?? "";
		}
	}
}
