namespace DataHub.Service.NSwag
{
	using System = global::System;

	/// <summary>
	/// Request body for sending one event. Every member uses Required.Default with
	/// NullValueHandling.Ignore. A member left null is omitted from the serialized JSON rather than
	/// written as null, and a member missing from incoming JSON deserializes to null without an
	/// error. EventData is a single string here, while DataHubRequestSendEvents carries a
	/// collection of them. For that collection, a null value is omitted but an empty one is written
	/// as an empty array. IsAuthTokenJWT is a nullable bool, so when it is not set the key is
	/// dropped and the choice is left to the receiving side. In DataHubRequestSendEvents the same
	/// flag is a plain bool with Required.Always, so it is always written, as false when not set,
	/// and deserializing that type fails if the key is absent. Types are written as System.X
	/// through the alias at the top of the namespace. The alias binds System to global::System, so
	/// these names resolve to the framework types even if a namespace called System exists closer
	/// in scope.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataHubRequestSendEvent
	{
		/// <description>
		///Auth Token
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("AuthToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string AuthToken { get; set; }
		/// <description>
		///Token hinter dem das Event liegen soll
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("FromIdentityToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string FromIdentityToken { get; set; }
		/// <description>
		///Eventtype
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("EventType", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string EventType { get; set; }
		/// <description>
		///base64-kodiert
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("EventData", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string EventData { get; set; }
		/// <description>
		///Der Mandant-Token
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("MandantToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MandantToken { get; set; }
		/// <description>
		///Tag for the event
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("Tag", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Tag { get; set; }
		/// <description>
		///AuthToken is a JWT Token - default is false to be backwards compatable
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("IsAuthTokenJWT", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? IsAuthTokenJWT { get; set; }
	}

	/// <description>
	/// Event in die Queue stellen! (_AuthToken_, _EventType_, _EventData_)!
	/// </description>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataHubRequestSendEvents
	{
		/// <description>
		///Auth Token
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("AuthToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string AuthToken { get; set; }
		/// <description>
		///Token hinter dem das Event liegen soll
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("FromIdentityToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string FromIdentityToken { get; set; }
		/// <description>
		///Eventtype
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("EventType", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string EventType { get; set; }
		/// <description>
		///base64-kodiert
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("EventData", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<string> EventData { get; set; }
		/// <description>
		///Der Mandant-Token
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("MandantToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MandantToken { get; set; }
		/// <description>
		///AuthToken is a JWT Token - default is false to be backwards compatable
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("IsAuthTokenJWT", Required = global::Newtonsoft.Json.Required.Always)]
		public bool IsAuthTokenJWT { get; set; }
	}

	/// <description>
	/// Get Event from the Queue! (_AuthToken_, _EventType_)!
	/// </description>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataModel
	{
		/// <summary>
		/// Id and Sended are the only members of DataModel marked Required.Always. A payload that
		/// lacks either key, or has null for it, throws a JsonSerializationException when
		/// deserialized instead of yielding an object with a default value, so every parsed
		/// DataModel carried both. Because Guid and DateTimeOffset are value types, serializing a
		/// DataModel always writes both keys, even if the code that built it never assigned them.
		/// All other members are optional: the strings and DataTimeStamp come back null when absent
		/// and are skipped on output when null. DataTimeStamp, the timestamp from inside the event,
		/// is separate from Sended and may be missing while Sended is present.
		/// </summary>
		[global::Newtonsoft.Json.JsonPropertyAttribute("Id", Required = global::Newtonsoft.Json.Required.Always)]
		public System.Guid Id { get; set; }
		/// <description>
		///Identity
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("IdentityToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string IdentityToken { get; set; }
		/// <description>
		///Eventtype
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("Type", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Type { get; set; }
		/// <description>
		///Event
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("Data", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Data { get; set; }
		/// <description>
		///Timestamp: Wann wurde das Event gesendet
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("Sended", Required = global::Newtonsoft.Json.Required.Always)]
		public System.DateTimeOffset Sended { get; set; }
		/// <description>
		///Der Mandant-Token
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("MandantToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MandantToken { get; set; }
		/// <description>
		///Tag
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("Tag", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Tag { get; set; }
		/// <description>
		///Timestamp im Event
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("DataTimeStamp", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? DataTimeStamp { get; set; }
	}

	/// <description>
	/// Get Event from the Queue! (_AuthToken_, _EventType_)!
	/// </description>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataHubRequestGetAllEvents
	{
		/// <description>
		///Auth Token
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("AuthToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string AuthToken { get; set; }
		/// <description>
		///Eventtype
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("EventType", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string EventType { get; set; }
		/// <description>
		///Ab (UTC) Zeitpunkt des Events (EventList; True | False)
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("EventFrom", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? EventFrom { get; set; }
		/// <description>
		///Der Mandant-Token
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("MandantToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MandantToken { get; set; }
		/// <description>
		///Die letzte nachricht des Empfängers
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("LatestOnly", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? LatestOnly { get; set; }
		/// <description>
		///Identity-Token
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("IdentityToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string IdentityToken { get; set; }
		/// <description>
		///Get Events based on Tags
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("Tags", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<string> Tags { get; set; }
		/// <description>
		///AuthToken is a JWT Token - default is false to be backwards compatable
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("IsAuthTokenJWT", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? IsAuthTokenJWT { get; set; }
	}

	/// <description>
	/// Get Events from the Queue! (_AuthToken_, _NumberOfEvents_, _EventFrom_)!
	/// </description>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataHubRequestGetEvents
	{
		/// <description>
		///Auth Token
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("AuthToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string AuthToken { get; set; }
		/// <description>
		///Anzahl der Events
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("NumberOfEvents", Required = global::Newtonsoft.Json.Required.Always)]
		public int NumberOfEvents { get; set; }
		/// <description>
		///Ab (UTC) Zeitpunkt des Events (EventList; True | False)
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("EventFrom", Required = global::Newtonsoft.Json.Required.Always)]
		public System.DateTimeOffset EventFrom { get; set; }
		/// <description>
		///AuthToken is a JWT Token - default is false to be backwards compatable
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("IsAuthTokenJWT", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? IsAuthTokenJWT { get; set; }
	}

	/// <description>
	/// Get Events from the Queue! (_AuthToken_, _NumberOfEvents_, _EventFrom_)!
	/// </description>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataHubRequestGetEventsV2
	{
		/// <description>
		///Eventtype
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("EventType", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string EventType { get; set; }
		/// <description>
		///Auth Token
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("AuthToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string AuthToken { get; set; }
		/// <description>
		///Anzahl der Events
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("NumberOfEvents", Required = global::Newtonsoft.Json.Required.Always)]
		public int NumberOfEvents { get; set; }
		/// <description>
		///Ab (UTC) Zeitpunkt des Events (EventList; True | False)
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("EventFrom", Required = global::Newtonsoft.Json.Required.Always)]
		public System.DateTimeOffset EventFrom { get; set; }
		/// <description>
		///Die letzte nachricht des Empfängers
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("LatestOnly", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? LatestOnly { get; set; }
		/// <description>
		///Identity-Token
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("IdentityToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string IdentityToken { get; set; }
		/// <description>
		///AuthToken is a JWT Token - default is false to be backwards compatable
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("IsAuthTokenJWT", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? IsAuthTokenJWT { get; set; }
	}

	/// <description>
	/// Get Event from the Queue! (_AuthToken_, _EventType_)!
	/// </description>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataHubRequestGetAllEventsAsString
	{
		/// <description>
		///Auth Token
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("AuthToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string AuthToken { get; set; }
		/// <description>
		///Eventtype
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("EventType", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string EventType { get; set; }
		/// <description>
		///Ab (UTC) Zeitpunkt des Events (EventList; True | False)
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("EventFrom", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string EventFrom { get; set; }
		/// <description>
		///Der Mandant-Token
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("MandantToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MandantToken { get; set; }
		/// <description>
		///Die letzte nachricht des Empfängers
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("LatestOnly", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? LatestOnly { get; set; }
		/// <description>
		///Identity-Token
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("IdentityToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string IdentityToken { get; set; }
		/// <description>
		///AuthToken is a JWT Token - default is false to be backwards compatable
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("IsAuthTokenJWT", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? IsAuthTokenJWT { get; set; }
	}

	/// <description>
	/// Message in die Queue stellen! (_AuthToken_, _MessageType_, _MessageData_)!
	/// </description>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataHubRequestSendMessage
	{
		/// <description>
		///Auth Token
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("AuthToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string AuthToken { get; set; }
		/// <description>
		///optional - null für broadcast
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("ToIdentityToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ToIdentityToken { get; set; }
		/// <description>
		///Eventtype
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("MessageType", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MessageType { get; set; }
		/// <description>
		///Eventdata
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("MessageData", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MessageData { get; set; }
		/// <description>
		///Der Mandant-Token
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("MandantToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MandantToken { get; set; }
		/// <description>
		///AuthToken is a JWT Token - default is false to be backwards compatable
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("IsAuthTokenJWT", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? IsAuthTokenJWT { get; set; }
	}

	/// <description>
	/// Get Message from the Queue! (_AuthToken_, optional: _FromIdentityToken_, optional: _MessageType_)!
	/// </description>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataHubRequestGetAllMessages
	{
		/// <description>
		///Auth Token
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("AuthToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string AuthToken { get; set; }
		/// <description>
		///Identity des Senders
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("FromIdentityToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string FromIdentityToken { get; set; }
		/// <description>
		///Eventtype
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("MessageType", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MessageType { get; set; }
		/// <description>
		///Ab (UTC) Zeitpunkt des Events (MessageList; True | False)
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("MessageFrom", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? MessageFrom { get; set; }
		/// <description>
		///Der Mandant-Token
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("MandantToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MandantToken { get; set; }
		/// <description>
		///Die letzte nachricht eines Senders
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("LatestOnly", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? LatestOnly { get; set; }
		/// <description>
		///AuthToken is a JWT Token - default is false to be backwards compatable
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("IsAuthTokenJWT", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? IsAuthTokenJWT { get; set; }
	}

	/// <description>
	/// DELETE ALL Events from the Queue! (_AuthToken_, optional: _EventType_)!
	/// </description>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataHubRequestDeleteEventsForMandant
	{
		/// <description>
		///Eventtype
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("EventType", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string EventType { get; set; }
		/// <description>
		///Auth Token
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("AuthToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string AuthToken { get; set; }
		/// <description>
		///Der Mandant-Token
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("MandantToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MandantToken { get; set; }
		/// <description>
		///AuthToken is a JWT Token - default is false to be backwards compatable
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("IsAuthTokenJWT", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? IsAuthTokenJWT { get; set; }
	}

	/// <description>
	/// DELETE ALL Messages from the Queue! (_AuthToken_, optional: _FromIdentityToken_, optional: _MessageType_)!
	/// </description>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataHubRequestDeleteMessagesForMandant
	{
		/// <description>
		///Eventtype
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("MessageType", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MessageType { get; set; }
		/// <description>
		///Auth Token
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("AuthToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string AuthToken { get; set; }
		/// <description>
		///Der Mandant-Token
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("MandantToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MandantToken { get; set; }
		/// <description>
		///AuthToken is a JWT Token - default is false to be backwards compatable
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("IsAuthTokenJWT", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? IsAuthTokenJWT { get; set; }
	}

	/// <summary>
	/// Request body for fetching one message by MessageToken. None of the four members is Required,
	/// so an instance built without MessageToken serializes without that key, and no local check
	/// stops it. The caller has to set the token. Deserialization is just as lenient: an empty JSON
	/// object yields an instance whose members are all null. Like most request types here,
	/// IsAuthTokenJWT is a nullable bool and is dropped from the JSON when null rather than sent as
	/// false. This differs from DataHubRequestSendEvents, where the flag is mandatory and always
	/// present.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataHubRequestGetMessage
	{
		/// <description>
		///Auth Token
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("AuthToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string AuthToken { get; set; }
		/// <description>
		///Message Token
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("MessageToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MessageToken { get; set; }
		/// <description>
		///Der Mandant-Token
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("MandantToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MandantToken { get; set; }
		/// <description>
		///AuthToken is a JWT Token - default is false to be backwards compatable
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("IsAuthTokenJWT", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? IsAuthTokenJWT { get; set; }
	}

	/// <description>
	/// Aussage über Datenhaltung des Systems
	/// </description>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataHubStatistikModel
	{
		/// <description>
		///Type
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("Type", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Type { get; set; }
		/// <description>
		///Identity
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("IdentityToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string IdentityToken { get; set; }
		/// <description>
		///Timestamp: Frühster Versand eines Events
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("SendedEarliest", Required = global::Newtonsoft.Json.Required.Always)]
		public System.DateTimeOffset SendedEarliest { get; set; }
		/// <description>
		///Timestamp: Letzter Versand eines Events
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("SendedLatest", Required = global::Newtonsoft.Json.Required.Always)]
		public System.DateTimeOffset SendedLatest { get; set; }
		/// <description>
		///Number: Anzahl Events des Types zwischen Früheste und Letzter Sendung
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("SendedNumberinInterval", Required = global::Newtonsoft.Json.Required.Always)]
		public int SendedNumberinInterval { get; set; }
	}

	/// <description>
	/// Rückgabe einer Aussage über die Datenhaltung des Systems (Summary)
	/// </description>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataHubRequestGetStatistik
	{
		/// <description>
		///Auth Token für diesen Mandant
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("AuthToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string AuthToken { get; set; }
		/// <description>
		///Der Mandant-Token
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("MandantToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MandantToken { get; set; }
		/// <description>
		///Timestamp: Frühster Versand eines Events
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("SendedEarliest", Required = global::Newtonsoft.Json.Required.Always)]
		public System.DateTimeOffset SendedEarliest { get; set; }
		/// <description>
		///Timestamp: Letzter Versand eines Events
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("SendedLatest", Required = global::Newtonsoft.Json.Required.Always)]
		public System.DateTimeOffset SendedLatest { get; set; }
		/// <description>
		///AuthToken is a JWT Token - default is false to be backwards compatable
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("IsAuthTokenJWT", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? IsAuthTokenJWT { get; set; }
	}

	/// <description>
	/// Rückgabe einer Aussage über die Datenhaltung des Systems (Details)
	/// </description>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataHubRequestGetStatistikDetails
	{
		/// <description>
		///Auth Token für diesen Mandant
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("AuthToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string AuthToken { get; set; }
		/// <description>
		///Der Mandant-Token
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("MandantToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MandantToken { get; set; }
		/// <description>
		///Type
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("Type", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Type { get; set; }
		/// <description>
		///Identity
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("IdentityToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string IdentityToken { get; set; }
		/// <description>
		///Timestamp: Frühster Versand eines Events
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("SendedEarliest", Required = global::Newtonsoft.Json.Required.Always)]
		public System.DateTimeOffset SendedEarliest { get; set; }
		/// <description>
		///Timestamp: Letzter Versand eines Events
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("SendedLatest", Required = global::Newtonsoft.Json.Required.Always)]
		public System.DateTimeOffset SendedLatest { get; set; }
		/// <description>
		///AuthToken is a JWT Token - default is false to be backwards compatable
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("IsAuthTokenJWT", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? IsAuthTokenJWT { get; set; }
	}

	/// <description>
	/// Get Event from the Queue! (_AuthToken_, _EventType_)!
	/// </description>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataHubRequestGetEventById
	{
		/// <description>
		///Auth Token
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("AuthToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string AuthToken { get; set; }
		/// <summary>
		/// Id is the only mandatory member of DataHubRequestGetEventById. Required.Always makes the
		/// deserializer reject a payload that lacks an "Id" key or has null for it. It gives no
		/// protection when sending, because Guid is a value type: an instance whose Id was never
		/// assigned still serializes with an "Id" key, and nothing reports the missing assignment
		/// locally. Set Id explicitly before sending. It has the same type and the same
		/// Required.Always setting as DataModel.Id, so an Id read from a DataModel can be passed
		/// here as it is.
		/// </summary>
		[global::Newtonsoft.Json.JsonPropertyAttribute("Id", Required = global::Newtonsoft.Json.Required.Always)]
		public System.Guid Id { get; set; }
		/// <description>
		///AuthToken is a JWT Token - default is false to be backwards compatable
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("IsAuthTokenJWT", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? IsAuthTokenJWT { get; set; }
	}

	/// <description>
	/// Get Message from the Queue! (_AuthToken_, optional: _FromIdentityToken_, optional: _MessageType_)!
	/// </description>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataHubV2RequestGetMessages
	{
		/// <description>
		///Identity des Senders
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("FromIdentityToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string FromIdentityToken { get; set; }
		/// <description>
		///Eventtype
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("MessageType", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MessageType { get; set; }
		/// <description>
		///Ab (UTC) Zeitpunkt des Events(MessageList; True | False)
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("MessageFrom", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? MessageFrom { get; set; }
		/// <description>
		///Der Mandant-Token
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("MandantToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MandantToken { get; set; }
		/// <description>
		///Die letzte nachricht eines Senders
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("LatestOnly", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? LatestOnly { get; set; }
		/// <summary>
		/// ZeitspanneVon and ZeitspanneBis are the only members of DataHubV2RequestGetMessages
		/// without a description. Both are nullable DateTimeOffset values with
		/// NullValueHandling.Ignore, so each can be left null on its own, and that key then does
		/// not appear in the JSON at all. The serializer allows sending only one of them.
		/// Newtonsoft.Json writes a DateTimeOffset in ISO 8601 form with its offset, so a value
		/// given in local time and one given in UTC both reach the receiver without ambiguity.
		/// Unlike the older request types, this class has neither AuthToken nor IsAuthTokenJWT, so
		/// any credentials for it travel outside this body.
		/// </summary>
		[global::Newtonsoft.Json.JsonPropertyAttribute("ZeitspanneVon", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? ZeitspanneVon { get; set; }
		/// <summary>
		/// Nothing here checks that ZeitspanneBis is later than ZeitspanneVon, or that either
		/// agrees with MessageFrom; an inverted or contradicting range is serialized as given. The
		/// JSON key comes from the attribute string, not from the property name, so renaming the
		/// property leaves the wire format unchanged, while editing the attribute string changes
		/// the key that is sent and expected. The description of ToIdentityToken in
		/// DataHubV2RequestSendMessages mentions ZeitspanneBis by name, so a rename here leaves
		/// that text pointing at a name that no longer exists.
		/// </summary>
		[global::Newtonsoft.Json.JsonPropertyAttribute("ZeitspanneBis", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? ZeitspanneBis { get; set; }
	}

	/// <description>
	/// Erstellt eine Message in der Due (_AuthToken_, _MessageType_)!
	/// </description>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class DataHubV2RequestSendMessages
	{
		/// <description>
		///Der Empfänger der Message.(optional oder null - Versand an alle) Versand an mehrere Empfänger sieheZeitspanneBis: Die Nachrichten sind an mehereren Empfänger versendet worden (Wenn ",".Contains(ToIdentityToken))
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("ToIdentityToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ToIdentityToken { get; set; }
		/// <description>
		///Der Typ der Message
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("MessageType", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MessageType { get; set; }
		/// <description>
		///Der Mandant-Token
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("MandantToken", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MandantToken { get; set; }
		/// <description>
		///Eventdata
		/// </description>
		[global::Newtonsoft.Json.JsonPropertyAttribute("MessageData", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<DataHubSendMessagesDataModel> MessageData { get; set; }
	}
}
