/*
 * Talks to a terminal over HTTP, or HTTPS in the subclass, with one short-lived HttpClient per
 * call: it uploads a profile file, fetches and deletes events, and fetches system info. Each
 * request method follows the same path: clear _LastError, build an absolute URL from BaseAddress
 * plus a fixed path, block on the async call with .Result, log the outcome, and put exceptions
 * raised during the request into _LastError instead of throwing them. A status of 200 counts as
 * success, and for system info a 404 does too. Nothing stays open between calls, so Connect,
 * Disconnect and IsConnected hold no state. The only shared state is the address settings and the
 * last error text.
 */
using RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Models;
using RENBETIX.Extensions.ZEProfil.Abstracts.Models;
using RENBETIX.Extensions.ZK.Abstracts.Models;
using RENBETIX.Extensions.ZW.Abstracts.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Xml.Serialization;
using TS.TerminalAdapters.Interfaces;
using TS.TerminalAdapters.Interfaces.Models;
using TService;
using TSEnvironment = RENBETIX.TService.BusinessLayer.Service.TSEnvironment;

namespace TS.TerminalAdapters.TerminalAdapters.ConnectionAdapter
{
    public class HttpConnectionAdapter : IConnectionAdapter
    {
        /// <summary>
        /// The defaults give http on port 80 with a 30 s timeout. The HTTPS subclass replaces the
        /// port and protocol in its constructor.
        /// </summary>
        private int _Port = 80;
        private string _Address;
        /// <summary>
        /// Base timeout in seconds for the GET and DELETE calls. Uploads multiply it by six.
        /// </summary>
        private int _ClientTimeOutSeconds = 30;
        private string _TransportProtocol = "http";
        /// <summary>
        /// Holds the reason for the most recent failure. Each request method clears it first, so it
        /// only describes the latest call.
        /// </summary>
        private string _LastError = String.Empty;
        private string _Login;


        public string Address { get => _Address; set => _Address = value; }
        public int Port { get => _Port; set => _Port = value; }
        
        /// <summary>
        /// Returns true without contacting the device. Each request creates and disposes its own
        /// HttpClient, so no connection is held between calls.
        /// </summary>
        public bool Connect()
        {
            return true;
        }

        public void Disconnect()
        {
            
        }

        /// <summary>
        /// Always reports connected for the same reason. Whether the device is reachable only shows
        /// when a request fails and sets LastError.
        /// </summary>
        public bool IsConnected()
        {
            return true;
        }

        public string LastError()
        {
            return _LastError;
        }

        public string Login { get => _Login; set => _Login = value; }
        protected string BaseAddress { get => String.Format("{0}://{1}:{2}/", TransportProtocol, _Address, _Port); }
        protected int ClientTimeOutSeconds { get => _ClientTimeOutSeconds; set => _ClientTimeOutSeconds = value; }
        protected string TransportProtocol { get => _TransportProtocol; set => _TransportProtocol = value; }

        /// <summary>
        /// Sendet ein Berechtigunsprofil an das Gerät
        /// </summary>
        public bool SendToDevice(byte[] contents)
        {
            // Null is rejected before the try block, so this is the one error the method throws
            // instead of recording it in LastError.
            if (contents == null) throw new ArgumentNullException("contents");

            const string Path = "BerechtigungsProfil/UploadBerechtigungsProfil";
            string lUrl = $"{BaseAddress}{Path}";

            _LastError = String.Empty;
            bool success = false;

            try
            {
                // The upload gets six times the client timeout, which is 180 s with the default
                // 30.
                using (var ms = new MemoryStream(contents))
                using (var client = new HttpClient() { Timeout = TimeSpan.FromSeconds(_ClientTimeOutSeconds * 6) })
                {
                    // Asks the server to close the connection after the response, which fits
                    // creating one client per call.
                    client.DefaultRequestHeaders.ConnectionClose = true;
                    using (var multiContent = new MultipartFormDataContent())
                    using (var fileStreamContent = new StreamContent(ms))
                    {
                        // The body is sent as a single multipart part named "file", with a fixed
                        // file name and a binary content type.
                        fileStreamContent.Headers.Add("Content-Type", "application/octet-stream");
                        fileStreamContent.Headers.Add("Content-Disposition", $"form-data; name=\"file\"; filename=\"berechtigungsprofil.xml\"");
                        multiContent.Add(fileStreamContent, "file", "berechtigungsprofil.xml");

                        TSEnvironment.DbLogger.LogEvent(TSLogCategories.tsCatInfo, TSEnvironment.ResMgr.GetString("sSendBaseData"), $"Sende Berechtigungsprofil an '{lUrl}' ...");
                        // .Result blocks until the response arrives. A failure inside the task
                        // surfaces wrapped in an AggregateException, which the first catch
                        // unwraps.
                        using (var response = client.PostAsync(lUrl, multiContent).Result)
                        {
                            // Only 200 counts as success. Any other status, including other 2xx
                            // codes, returns false with the reason phrase in LastError.
                            success = (response.StatusCode == HttpStatusCode.OK);
                            if (response.StatusCode == HttpStatusCode.OK)
                            {
                                TSEnvironment.DbLogger.LogEvent(TSLogCategories.tsCatInfo, TSEnvironment.ResMgr.GetString("sSendBaseData"), $"Antwort von {_Address}:{_Port}: HttpStatusCode={(int)response.StatusCode}");
                            }
                            else
                            {
                                _LastError = response.ReasonPhrase;
                                TSEnvironment.DbLogger.LogEvent(TSLogCategories.tsCatError, TSEnvironment.ResMgr.GetString("sSendBaseData"), $"Antwort von {_Address}:{_Port}: HttpStatusCode={(int)response.StatusCode}: {response.ReasonPhrase}: Url={lUrl}");
                            }
                        }
                    }
                }
            }
            catch (AggregateException ex)
            {
                HandleAggregateException(ex, lUrl, TSEnvironment.ResMgr.GetString("sSendBaseData"));
            }
            catch (Exception ex)
            {
                // Exceptions that no task wraps are logged with the full exception text.
                _LastError = ex.Message;
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.tsCatError, TSEnvironment.ResMgr.GetString("sSendBaseData"), $"'{lUrl}' {ex}");
            }

            return success;
        }

        /// <summary>
        /// Empfängt TCEreignisse vom Gerät
        /// </summary>
        public bool ReceiveTerminalEventsFromDevice(out List<TSTCEreignisModel> receivedEvents)
        {
            const string Path = "Ereignisse/GetAll";
            string lUrl = $"{BaseAddress}{Path}";

            _LastError = String.Empty;
            bool success = false;
            // The list is created before the try block, so callers get a non-null, possibly empty
            // list even when the request fails.
            receivedEvents = new List<TSTCEreignisModel>();

            // The stopwatch spans the whole call, failures included, and its elapsed milliseconds
            // go into the final log entry.
            Stopwatch sw = new Stopwatch();
            sw.Start();

            try
            {
                using (var client = new HttpClient() { Timeout = TimeSpan.FromSeconds(_ClientTimeOutSeconds) })
                {
                    // BaseAddress is set, but the request passes the absolute lUrl, which takes
                    // precedence over it.
                    client.BaseAddress = new Uri(BaseAddress);
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.DefaultRequestHeaders.ConnectionClose = true;

                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.tsCatInfo, TSEnvironment.ResMgr.GetString("sGetTE"), $"Empfange Daten von '{lUrl}' ...");
                    using (var response = client.GetAsync(lUrl).Result)
                    {
                        success = (response.StatusCode == HttpStatusCode.OK);
                        if (response.StatusCode == HttpStatusCode.OK)
                        {
                            // The JSON body is read as a list of event models. A null result adds
                            // nothing, so the call still succeeds with zero events.
                            List<TSTCEreignisModel> models = response.Content.ReadAsAsync<List<TSTCEreignisModel>>().Result;
                            if (models != null)
                            {
                                receivedEvents.AddRange(models);
                            }
                            TSEnvironment.DbLogger.LogEvent(TSLogCategories.tsCatInfo, TSEnvironment.ResMgr.GetString("sGetTE"), $"{receivedEvents.Count} Ereignisse empfangen. Antwort von {_Address}:{_Port}: HttpStatusCode={(int)response.StatusCode}");
                        }
                        else
                        {
                            _LastError = response.ReasonPhrase;
                            TSEnvironment.DbLogger.LogEvent(TSLogCategories.tsCatError, TSEnvironment.ResMgr.GetString("sGetTE"), $"Antwort von {_Address}:{_Port}: HttpStatusCode={(int)response.StatusCode}: {response.ReasonPhrase}: Url={lUrl}");
                        }
                    }
                }
            }
            catch (AggregateException ex)
            {
                HandleAggregateException(ex, lUrl, TSEnvironment.ResMgr.GetString("sGetTE"));
            }
            catch (Exception ex)
            {
                _LastError = ex.Message;
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.tsCatError, TSEnvironment.ResMgr.GetString("sGetTE"), $"'{lUrl}' {ex}");
            }

            // Runs after both catch blocks, so the summary with Success and the elapsed time is
            // logged on every path.
            sw.Stop();
            TSEnvironment.DbLogger.LogEvent(TSLogCategories.tsCatInfo, TSEnvironment.ResMgr.GetString("sGetTE"), $"Beendet {_Address}:{_Port}. Success={success}", 0, null, null, sw.ElapsedMilliseconds);
            
            return success;
        }

        /// <summary>
        /// Löscht TCEreignisse im Gerät
        /// </summary>
        public bool DeleteTerminalEventsToDevice(long maxDeleteEventId)
        {
            const string Path = "Ereignisse/DeleteEreignisse";
            // The id is passed as the maxId query parameter: 42 gives
            // ".../Ereignisse/DeleteEreignisse?maxId=42".
            string lUrl = $"{BaseAddress}{Path}?maxId={maxDeleteEventId}";

            _LastError = String.Empty;
            bool success = false;

            try
            {
                using (var client = new HttpClient() { Timeout = TimeSpan.FromSeconds(_ClientTimeOutSeconds) })
                {
                    client.BaseAddress = new Uri(BaseAddress);
                    client.DefaultRequestHeaders.ConnectionClose = true;

                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.tsCatInfo, TSEnvironment.ResMgr.GetString("sDeleteTE"), $"Lösche Ereignisse bis Id {maxDeleteEventId} von '{lUrl}' ...");
                    // Sends an HTTP DELETE with no body. Success again means status 200 only.
                    using (var response = client.DeleteAsync(lUrl).Result)
                    {
                        success = (response.StatusCode == HttpStatusCode.OK);
                        if (response.StatusCode == HttpStatusCode.OK)
                        {
                            TSEnvironment.DbLogger.LogEvent(TSLogCategories.tsCatInfo, TSEnvironment.ResMgr.GetString("sDeleteTE"), $"Antwort von {_Address}:{_Port}: HttpStatusCode={(int)response.StatusCode}");
                        }
                        else
                        {
                            _LastError = response.ReasonPhrase;
                            TSEnvironment.DbLogger.LogEvent(TSLogCategories.tsCatError, TSEnvironment.ResMgr.GetString("sDeleteTE"), $"Antwort von {_Address}:{_Port}: HttpStatusCode={(int)response.StatusCode}: {response.ReasonPhrase}: Url={lUrl}");
                        }
                    }
                }
            }
            catch (AggregateException ex)
            {
                HandleAggregateException(ex, lUrl, TSEnvironment.ResMgr.GetString("sDeleteTE"));
            }
            catch (Exception ex)
            {
                _LastError = ex.Message;
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.tsCatError, TSEnvironment.ResMgr.GetString("sDeleteTE"), $"'{lUrl}' {ex}");
            }

            return success;
        }

        public bool ReceiveSystemInfoFromDevice(out TCSystemInfoModel systemInfoModel)
        {
            const string Path = "About/GetSystemInfo";
            string lUrl = $"{BaseAddress}{Path}";

            _LastError = String.Empty;
            bool success = false;
            // Starts as null and stays null on a 404 and on failures, so a true result does not
            // guarantee a model.
            systemInfoModel = null;

            Stopwatch sw = new Stopwatch();
            sw.Start();

            try
            {
                using (var client = new HttpClient() { Timeout = TimeSpan.FromSeconds(_ClientTimeOutSeconds) })
                {
                    client.BaseAddress = new Uri(BaseAddress);
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.DefaultRequestHeaders.ConnectionClose = true;

                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.tsCatInfo, TSEnvironment.ResMgr.GetString("sOpMode"), $"Empfange Daten von '{lUrl}' ...");
                    using (var response = client.GetAsync(lUrl).Result)
                    {
                        success = (response.StatusCode == HttpStatusCode.OK);
                        if (response.StatusCode == HttpStatusCode.OK)
                        {
                            // Deserialized from JSON. A failure here surfaces as an
                            // AggregateException after success has already been set to true.
                            systemInfoModel = response.Content.ReadAsAsync<TCSystemInfoModel>().Result;
                            TSEnvironment.DbLogger.LogEvent(TSLogCategories.tsCatInfo, TSEnvironment.ResMgr.GetString("sOpMode"), $"Terminalinfo empfangen. Antwort von {_Address}:{_Port}: HttpStatusCode={(int)response.StatusCode}");
                        }
                        else if (response.StatusCode == HttpStatusCode.NotFound)
                        {
                            // Kompatibilitätsmodus
                            success = true;
                            // A 404 is taken to mean the device lacks this endpoint. The call
                            // returns true with a null model and logs an info entry rather than an
                            // error.
                            TSEnvironment.DbLogger.LogEvent(TSLogCategories.tsCatInfo, TSEnvironment.ResMgr.GetString("sOpMode"), $"Kompatibilitätsmodus. Antwort von {_Address}:{_Port}: HttpStatusCode={(int)response.StatusCode}");
                        }
                        else
                        {
                            _LastError = response.ReasonPhrase;
                            TSEnvironment.DbLogger.LogEvent(TSLogCategories.tsCatError, TSEnvironment.ResMgr.GetString("sOpMode"), $"Antwort von {_Address}:{_Port}: HttpStatusCode={(int)response.StatusCode}: {response.ReasonPhrase}: Url={lUrl}");
                        }
                    }
                }
            }
            catch (AggregateException ex)
            {
                // Resetting success is needed because it may already be true when reading the body
                // of a 200 response throws.
                success = false;
                HandleAggregateException(ex, lUrl, TSEnvironment.ResMgr.GetString("sOpMode"));
            }
            catch (Exception ex)
            {
                success = false;
                _LastError = ex.Message;
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.tsCatError, TSEnvironment.ResMgr.GetString("sOpMode"), $"'{lUrl}' {ex}");
            }

            // Logs the elapsed time from the running stopwatch on every path, as the event receive
            // method does.
            TSEnvironment.DbLogger.LogEvent(TSLogCategories.tsCatInfo, TSEnvironment.ResMgr.GetString("sOpMode"), $"Beendet {_Address}:{_Port}. Success={success}", 0, null, null, sw.ElapsedMilliseconds);

            return success;
        }

        /// <summary>
        /// Turns an AggregateException from a blocked task into LastError text and an error log
        /// entry, with message used as the title argument of the log call. Only the direct
        /// InnerException is examined. Its type is compared exactly, so subclasses of the two known
        /// types fall into the generic branch.
        /// </summary>
        private void HandleAggregateException(AggregateException ex, string url, string message)
        {
            if (ex.InnerException != null)
            {
                Type innerExceptionType = ex.InnerException.GetType();
                // An HttpRequestException marks a failed connection, such as an unreachable host
                // or a refused connection.
                if (innerExceptionType == typeof(HttpRequestException))
                {
                    this._LastError = $"Keine Verbindung. {ex.InnerException.Message}";
                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.tsCatError, message, $"Keine Verbindung. '{url}' {ex.InnerException}");
                }
                else if (innerExceptionType == typeof(TaskCanceledException))
                {
                    // HttpClient reports its Timeout running out as a TaskCanceledException, so
                    // this branch covers the per-call timeouts set above.
                    this._LastError = $"Timeout überschritten. {ex.InnerException.Message}";
                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.tsCatError, message, $"Timeout überschritten. '{url}' {ex.InnerException}");
                }
                else
                {
                    // Any other inner type is recorded as its full type name and message.
                    this._LastError = $"{ex.InnerException.GetType()}:{ex.InnerException.Message}";
                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.tsCatError, message, $"'{url}' {ex.InnerException}");
                }
            }
            else
            {
                // Without an inner exception, the aggregate's own type and message are used.
                this._LastError = $"{ex.GetType()}: {ex.Message}";
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.tsCatError, message, $"'{url}' {ex}");
            }
        }
    }
    
    public class HttpsConnectionAdapter : HttpConnectionAdapter
    {
        public HttpsConnectionAdapter()
        {
            // These are set in the constructor, so a caller can still assign another Port
            // afterwards. All request logic is inherited.
            this.Port = 443;
            this.TransportProtocol = "https";
        }
    }
}
