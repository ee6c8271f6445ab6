namespace DataHub.Service.NSwag
{
	using System = global::System;

#pragma warning disable 108 // Member hides inherited member, keyword new is not required
#pragma warning disable 1591 // Missing XML Comment

	public abstract class ApiClientBase
	{
		public bool IsJwt = false;
		public string AuthenticationToken = null;

		protected System.Threading.Tasks.Task<System.Net.Http.HttpRequestMessage> CreateHttpRequestMessageAsync(System.Threading.CancellationToken cancellationToken)
		{
			var request = new System.Net.Http.HttpRequestMessage();
			if (AuthenticationToken != null)
			{
				if (IsJwt)
				{
					request.Headers.Add("jwt", AuthenticationToken);
				}
				else
				{
					request.Headers.Add("authToken", AuthenticationToken);
				}
			}
			return System.Threading.Tasks.Task.FromResult(request);
		}
	}

	[global::System.CodeDom.Compiler.GeneratedCode("NSwag", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class DataHubV2ApiClient : ApiClientBase
	{
		private string _baseUrl = "";
		private System.Net.Http.HttpClient _httpClient;
		private System.Lazy<Newtonsoft.Json.JsonSerializerSettings> _settings;

		public DataHubV2ApiClient(System.Net.Http.HttpClient httpClient)
		{
			_httpClient = httpClient;
			_settings = new System.Lazy<Newtonsoft.Json.JsonSerializerSettings>(() => new Newtonsoft.Json.JsonSerializerSettings());
		}

		public string BaseUrl
		{
			get { return _baseUrl; }
			set { _baseUrl = value; }
		}

		protected Newtonsoft.Json.JsonSerializerSettings JsonSerializerSettings { get { return _settings.Value; } }

		public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<DataModel>> GetMessagesAsync(DataHubV2RequestGetMessages body)
		{
			return GetMessagesAsync(body, System.Threading.CancellationToken.None);
		}

		public virtual System.Collections.Generic.ICollection<DataModel> GetMessages(DataHubV2RequestGetMessages body)
		{
			return System.Threading.Tasks.Task.Run(async () => await GetMessagesAsync(body, System.Threading.CancellationToken.None)).GetAwaiter().GetResult();
		}

		public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<DataModel>> GetMessagesAsync(DataHubV2RequestGetMessages body, System.Threading.CancellationToken cancellationToken)
		{
			return SendAsync<System.Collections.Generic.ICollection<DataModel>>("api/DataHubV2/GetMessages", body, cancellationToken);
		}

		public virtual System.Threading.Tasks.Task SendMessagesAsync(DataHubV2RequestSendMessages body)
		{
			return SendMessagesAsync(body, System.Threading.CancellationToken.None);
		}

		public virtual void SendMessages(DataHubV2RequestSendMessages body)
		{
			System.Threading.Tasks.Task.Run(async () => await SendMessagesAsync(body, System.Threading.CancellationToken.None)).GetAwaiter().GetResult();
		}

		public virtual System.Threading.Tasks.Task SendMessagesAsync(DataHubV2RequestSendMessages body, System.Threading.CancellationToken cancellationToken)
		{
			return SendAsync<object>("api/DataHubV2/SendMessages", body, cancellationToken);
		}

		public virtual System.Threading.Tasks.Task<DataHubV2ResponseSendMessages> SendMessagesV2Async(DataHubV2RequestSendMessages body)
		{
			return SendMessagesV2Async(body, System.Threading.CancellationToken.None);
		}

		public virtual DataHubV2ResponseSendMessages SendMessagesV2(DataHubV2RequestSendMessages body)
		{
			return System.Threading.Tasks.Task.Run(async () => await SendMessagesV2Async(body, System.Threading.CancellationToken.None)).GetAwaiter().GetResult();
		}

		public virtual System.Threading.Tasks.Task<DataHubV2ResponseSendMessages> SendMessagesV2Async(DataHubV2RequestSendMessages body, System.Threading.CancellationToken cancellationToken)
		{
			return SendAsync<DataHubV2ResponseSendMessages>("api/DataHubV2/SendMessagesV2", body, cancellationToken);
		}

		public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<DataModel>> GetEventsAsync(DataHubV2RequestGetEvents body)
		{
			return GetEventsAsync(body, System.Threading.CancellationToken.None);
		}

		public virtual System.Collections.Generic.ICollection<DataModel> GetEvents(DataHubV2RequestGetEvents body)
		{
			return System.Threading.Tasks.Task.Run(async () => await GetEventsAsync(body, System.Threading.CancellationToken.None)).GetAwaiter().GetResult();
		}

		public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<DataModel>> GetEventsAsync(DataHubV2RequestGetEvents body, System.Threading.CancellationToken cancellationToken)
		{
			return SendAsync<System.Collections.Generic.ICollection<DataModel>>("api/DataHubV2/GetEvents", body, cancellationToken);
		}

		public virtual System.Threading.Tasks.Task SendEventsAsync(DataHubV2RequestSendEvents body)
		{
			return SendEventsAsync(body, System.Threading.CancellationToken.None);
		}

		public virtual void SendEvents(DataHubV2RequestSendEvents body)
		{
			System.Threading.Tasks.Task.Run(async () => await SendEventsAsync(body, System.Threading.CancellationToken.None)).GetAwaiter().GetResult();
		}

		public virtual System.Threading.Tasks.Task SendEventsAsync(DataHubV2RequestSendEvents body, System.Threading.CancellationToken cancellationToken)
		{
			return SendAsync<object>("api/DataHubV2/SendEvents", body, cancellationToken);
		}

		public virtual System.Threading.Tasks.Task<DataHubV2ResponseSendEvents> SendEventsV2Async(DataHubV2RequestSendEvents body)
		{
			return SendEventsV2Async(body, System.Threading.CancellationToken.None);
		}

		public virtual DataHubV2ResponseSendEvents SendEventsV2(DataHubV2RequestSendEvents body)
		{
			return System.Threading.Tasks.Task.Run(async () => await SendEventsV2Async(body, System.Threading.CancellationToken.None)).GetAwaiter().GetResult();
		}

		public virtual System.Threading.Tasks.Task<DataHubV2ResponseSendEvents> SendEventsV2Async(DataHubV2RequestSendEvents body, System.Threading.CancellationToken cancellationToken)
		{
			return SendAsync<DataHubV2ResponseSendEvents>("api/DataHubV2/SendEventsV2", body, cancellationToken);
		}

		public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<DataHubStatistikModel>> GetStatistikAsync(DataHubV2RequestGetStatistik body)
		{
			return GetStatistikAsync(body, System.Threading.CancellationToken.None);
		}

		public virtual System.Collections.Generic.ICollection<DataHubStatistikModel> GetStatistik(DataHubV2RequestGetStatistik body)
		{
			return System.Threading.Tasks.Task.Run(async () => await GetStatistikAsync(body, System.Threading.CancellationToken.None)).GetAwaiter().GetResult();
		}

		public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<DataHubStatistikModel>> GetStatistikAsync(DataHubV2RequestGetStatistik body, System.Threading.CancellationToken cancellationToken)
		{
			return SendAsync<System.Collections.Generic.ICollection<DataHubStatistikModel>>("api/DataHubV2/GetStatistik", body, cancellationToken);
		}

		public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<DataModel>> GetStatistikDetailsAsync(DataHubV2RequestGetStatistikDetails body)
		{
			return GetStatistikDetailsAsync(body, System.Threading.CancellationToken.None);
		}

		public virtual System.Collections.Generic.ICollection<DataModel> GetStatistikDetails(DataHubV2RequestGetStatistikDetails body)
		{
			return System.Threading.Tasks.Task.Run(async () => await GetStatistikDetailsAsync(body, System.Threading.CancellationToken.None)).GetAwaiter().GetResult();
		}

		public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<DataModel>> GetStatistikDetailsAsync(DataHubV2RequestGetStatistikDetails body, System.Threading.CancellationToken cancellationToken)
		{
			return SendAsync<System.Collections.Generic.ICollection<DataModel>>("api/DataHubV2/GetStatistikDetails", body, cancellationToken);
		}

		public virtual System.Threading.Tasks.Task<DataModel> GetEventByIdAsync(DataHubV2RequestGetEventById body)
		{
			return GetEventByIdAsync(body, System.Threading.CancellationToken.None);
		}

		public virtual DataModel GetEventById(DataHubV2RequestGetEventById body)
		{
			return System.Threading.Tasks.Task.Run(async () => await GetEventByIdAsync(body, System.Threading.CancellationToken.None)).GetAwaiter().GetResult();
		}

		public virtual System.Threading.Tasks.Task<DataModel> GetEventByIdAsync(DataHubV2RequestGetEventById body, System.Threading.CancellationToken cancellationToken)
		{
			return SendAsync<DataModel>("api/DataHubV2/GetEventById", body, cancellationToken);
		}

		public virtual System.Threading.Tasks.Task<DataModel> GetMessageAsync(DataHubV2RequestGetMessage body)
		{
			return GetMessageAsync(body, System.Threading.CancellationToken.None);
		}

		public virtual DataModel GetMessage(DataHubV2RequestGetMessage body)
		{
			return System.Threading.Tasks.Task.Run(async () => await GetMessageAsync(body, System.Threading.CancellationToken.None)).GetAwaiter().GetResult();
		}

		public virtual System.Threading.Tasks.Task<DataModel> GetMessageAsync(DataHubV2RequestGetMessage body, System.Threading.CancellationToken cancellationToken)
		{
			return SendAsync<DataModel>("api/DataHubV2/GetMessage", body, cancellationToken);
		}

		public virtual System.Threading.Tasks.Task CleanUpAsync()
		{
			return CleanUpAsync(System.Threading.CancellationToken.None);
		}

		public virtual void CleanUp()
		{
			System.Threading.Tasks.Task.Run(async () => await CleanUpAsync(System.Threading.CancellationToken.None)).GetAwaiter().GetResult();
		}

		public virtual System.Threading.Tasks.Task CleanUpAsync(System.Threading.CancellationToken cancellationToken)
		{
			return SendAsync<object>("api/DataHubV2/CleanUp", null, cancellationToken);
		}

		private async System.Threading.Tasks.Task<T> SendAsync<T>(string path, object body, System.Threading.CancellationToken cancellationToken)
		{
			var urlBuilder_ = new System.Text.StringBuilder();
			urlBuilder_.Append(BaseUrl != null ? BaseUrl.TrimEnd('/') : "").Append("/").Append(path);

			var client_ = _httpClient;
			using (var request_ = await CreateHttpRequestMessageAsync(cancellationToken).ConfigureAwait(false))
			{
				var json_ = body == null ? "" : Newtonsoft.Json.JsonConvert.SerializeObject(body, _settings.Value);
				var content_ = new System.Net.Http.StringContent(json_);
				content_.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
				request_.Content = content_;
				request_.Method = new System.Net.Http.HttpMethod("POST");
				request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
				request_.RequestUri = new System.Uri(urlBuilder_.ToString(), System.UriKind.RelativeOrAbsolute);

				using (var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false))
				{
					var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
					foreach (var item_ in response_.Headers)
						headers_[item_.Key] = item_.Value;
					if (response_.Content != null && response_.Content.Headers != null)
					{
						foreach (var item_ in response_.Content.Headers)
							headers_[item_.Key] = item_.Value;
					}

					var status_ = (int)response_.StatusCode;
					var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
					if (status_ == 204 || (status_ == 200 && string.IsNullOrEmpty(responseText_)))
					{
						return default(T);
					}
					if (status_ == 200)
					{
						try
						{
							return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(responseText_, JsonSerializerSettings);
						}
						catch (Newtonsoft.Json.JsonException exception)
						{
							var message = "Could not deserialize the response body string as " + typeof(T).FullName + ".";
							throw new ApiException(message, status_, responseText_, headers_, exception);
						}
					}

					throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
				}
			}
		}
	}

	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataHubV2RequestGetEvents
	{
		[global::Newtonsoft.Json.JsonPropertyAttribute("EventType", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string EventType { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("NumberOfEvents", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? NumberOfEvents { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("EventFrom", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? EventFrom { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("MandantToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MandantToken { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("LatestOnly", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? LatestOnly { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("IdentityToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string IdentityToken { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("Tags", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<string> Tags { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("ZeitspanneVon", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? ZeitspanneVon { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("ZeitspanneBis", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? ZeitspanneBis { get; set; }
	}

	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataHubV2RequestSendEvents
	{
		[global::Newtonsoft.Json.JsonPropertyAttribute("FromIdentityToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string FromIdentityToken { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("EventType", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string EventType { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("EventData", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<DataHubSendEventsDataModel> EventData { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("MandantToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MandantToken { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("NotificationHubConnectionId", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string NotificationHubConnectionId { get; set; }
	}

	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataHubSendEventsDataModel
	{
		[global::Newtonsoft.Json.JsonPropertyAttribute("Data", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Data { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("Tag", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Tag { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("TimeStamp", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? TimeStamp { get; set; }
	}

	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataHubSendMessagesDataModel
	{
		[global::Newtonsoft.Json.JsonPropertyAttribute("Data", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Data { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("Tag", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Tag { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("TimeStamp", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? TimeStamp { get; set; }
	}

	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataHubV2RequestGetStatistik
	{
		[global::Newtonsoft.Json.JsonPropertyAttribute("MandantToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MandantToken { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("SendedEarliest", Required = global::Newtonsoft.Json.Required.Always)]
		public System.DateTimeOffset SendedEarliest { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("SendedLatest", Required = global::Newtonsoft.Json.Required.Always)]
		public System.DateTimeOffset SendedLatest { get; set; }
	}

	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataHubV2RequestGetStatistikDetails
	{
		[global::Newtonsoft.Json.JsonPropertyAttribute("MandantToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MandantToken { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("Type", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Type { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("IdentityToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string IdentityToken { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("SendedEarliest", Required = global::Newtonsoft.Json.Required.Always)]
		public System.DateTimeOffset SendedEarliest { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("SendedLatest", Required = global::Newtonsoft.Json.Required.Always)]
		public System.DateTimeOffset SendedLatest { get; set; }
	}

	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataHubV2RequestGetEventById
	{
		[global::Newtonsoft.Json.JsonPropertyAttribute("Id", Required = global::Newtonsoft.Json.Required.Always)]
		public System.Guid Id { get; set; }
	}

	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataHubV2RequestGetMessage
	{
		[global::Newtonsoft.Json.JsonPropertyAttribute("Id", Required = global::Newtonsoft.Json.Required.Always)]
		public System.Guid Id { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("MandantToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MandantToken { get; set; }
	}

	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataHubV2ResponseSendEvents
	{
	}

	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataHubV2ResponseSendMessages
	{
	}

	[global::System.CodeDom.Compiler.GeneratedCode("NSwag", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public partial class ApiException : System.Exception
	{
		public int StatusCode { get; private set; }

		public string Response { get; private set; }

		public System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>> Headers { get; private set; }

		public ApiException(string message, int statusCode, string response, System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>> headers, System.Exception innerException)
			: base(message + "\n\nStatus: " + statusCode + "\nResponse: \n" + ((response == null) ? "(null)" : response.Substring(0, response.Length >= 512 ? 512 : response.Length)), innerException)
		{
			StatusCode = statusCode;
			Response = response;
			Headers = headers;
		}

		public override string ToString()
		{
			return string.Format("HTTP Response: \n\n{0}\n\n{1}", Response, base.ToString());
		}
	}

#pragma warning restore 1591
#pragma warning restore 108
}
