// Stand-in replacement for RestSharp: the served 106.x moves a resource's query string into
// parameters before {segments} are replaced, so "api/x?user={user}" would go out with literal placeholders.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace RestSharp
{
	public enum DataFormat { Json, Xml }

	public enum Method { GET, POST, PUT, DELETE, HEAD, OPTIONS, PATCH }

	public enum ParameterType { Cookie, GetOrPost, UrlSegment, HttpHeader, RequestBody, QueryString }

	public enum ResponseStatus { None, Completed, Error, TimedOut, Aborted }

	public class Parameter
	{
		public string Name { get; set; }
		public object Value { get; set; }
		public ParameterType Type { get; set; }
	}

	public interface IRestRequest
	{
		string Resource { get; set; }
		Method Method { get; set; }
		DataFormat RequestFormat { get; set; }
		List<Parameter> Parameters { get; }
		IRestRequest AddParameter(string name, object value, ParameterType type);
		IRestRequest AddObject(object obj);
		IRestRequest AddHeader(string name, string value);
	}

	public class RestRequest : IRestRequest
	{
		public RestRequest()
		{
			Parameters = new List<Parameter>();
			Method = Method.GET;
			RequestFormat = DataFormat.Xml;
		}

		public RestRequest(string resource, Method method) : this()
		{
			Resource = resource;
			Method = method;
		}

		public string Resource { get; set; }
		public Method Method { get; set; }
		public DataFormat RequestFormat { get; set; }
		public List<Parameter> Parameters { get; private set; }

		public IRestRequest AddParameter(string name, object value, ParameterType type)
		{
			Parameters.Add(new Parameter { Name = name, Value = value, Type = type });
			return this;
		}

		public IRestRequest AddHeader(string name, string value)
		{
			return AddParameter(name, value, ParameterType.HttpHeader);
		}

		// Each non-null public property of a simple type becomes a GetOrPost parameter;
		// nested models and lists are skipped.
		public IRestRequest AddObject(object obj)
		{
			if (obj == null)
				return this;
			foreach (PropertyInfo property in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (!property.CanRead || property.GetIndexParameters().Length > 0 || !IsSimple(property.PropertyType))
					continue;
				object value = property.GetValue(obj, null);
				if (value != null)
					AddParameter(property.Name, value, ParameterType.GetOrPost);
			}
			return this;
		}

		private static bool IsSimple(Type type)
		{
			type = Nullable.GetUnderlyingType(type) ?? type;
			// Guid, TimeSpan, DateTimeOffset and other structs fail this check, so AddObject drops
			// such properties here, while RestSharp's own AddObject adds every non-null property
			// value, joining array elements with commas.
			return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime);
		}
	}
}
