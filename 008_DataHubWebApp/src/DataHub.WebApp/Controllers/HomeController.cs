/*
 * MVC controller for a diagnostics UI. Index shows statistics for a send-time window, Details
 * lists up to 1000 entries of one type, and Download returns one entry's payload as a file; there
 * are also error, login, logout and info pages. The time window comes from query parameters or,
 * when those are missing, from cookies that the POST Index writes before redirecting to the GET
 * Index. The current user's MandantToken claim is passed to IDataHubClientService for queries.
 * Failures are logged and shown as a model error over an empty view model.
 */
using DataHub.Service.NSwag;
using DataHub.WebApp.BusinessLayer.Enums;
using DataHub.WebApp.BusinessLayer.Interfaces;
using DataHub.WebApp.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AutoMapper;
using Newtonsoft.Json;
using RENBETIX.Extensions.ZEProfil.Abstracts.Models;
using RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Models;

namespace DataHub.WebApp.Controllers;

/// <summary>
/// Antiforgery validation applies to the unsafe methods, so the POST Index and POST Login need a
/// valid token.
/// </summary>
[AutoValidateAntiforgeryToken]
public class HomeController : Controller
{
    private readonly ILogger<HomeController> _logger;
    private readonly IDataHubClientService _dataHubClientService;
    private readonly IConfiguration _configuration;
    private readonly IMapper _mapper;

    public HomeController(ILogger<HomeController> logger, IDataHubClientService dataHubClientService, IConfiguration configuration, IMapper mapper)
    {
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        _dataHubClientService = dataHubClientService ?? throw new ArgumentNullException(nameof(dataHubClientService));
        _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
        _mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
    }

    /// <summary>
    /// Resolves the time window in order: query values first, then cookies, then the interval rules
    /// below.
    /// </summary>
    public IActionResult Index(DataHub.WebApp.BusinessLayer.Enums.SendedOption? sendedInterval, DateTimeOffset? earliestSended, DateTimeOffset? latestSended)
    {
        try
        {
            // Cookies are read only when the query does not supply a value, so an explicit
            // parameter always wins.
            if (!sendedInterval.HasValue)
            {
                var intervalString = HttpContext.Request.Cookies["sended_interval"];
                if (!string.IsNullOrWhiteSpace(intervalString))
                {
                    // Any unrecognised cookie text falls through to the custom interval.
                    switch (intervalString)
                    {
                        case "last60min":
                            sendedInterval = DataHub.WebApp.BusinessLayer.Enums.SendedOption.last60min;
                            break;
                        case "last6h":
                            sendedInterval = DataHub.WebApp.BusinessLayer.Enums.SendedOption.last6h;
                            break;
                        case "last24h":
                            sendedInterval = DataHub.WebApp.BusinessLayer.Enums.SendedOption.last24h;
                            break;
                        case "last7d":
                            sendedInterval = DataHub.WebApp.BusinessLayer.Enums.SendedOption.last7d;
                            break;
                        default:
                            sendedInterval = DataHub.WebApp.BusinessLayer.Enums.SendedOption.custmzd;
                            break;
                    }
                }
            }

            if (!earliestSended.HasValue)
            {
                var earliestSendedString = HttpContext.Request.Cookies["earliest_sended"];
                if (!string.IsNullOrWhiteSpace(earliestSendedString))
                {
                    // DateTimeOffset.Parse uses the current culture and throws on malformed text;
                    // the catch below turns that into the error view.
                    earliestSended = DateTimeOffset.Parse(earliestSendedString);
                }
            }

            if (!latestSended.HasValue)
            {
                var latesttSendedString = HttpContext.Request.Cookies["latest_sended"];
                if (!string.IsNullOrWhiteSpace(latesttSendedString))
                {
                    latestSended = DateTimeOffset.Parse(latesttSendedString);
                }
            }

            // Fixed intervals recompute both bounds from now and override any dates from the query
            // or cookies. For example, last6h requested at 12:00 gives the window 06:00 to 12:00.
            switch (sendedInterval)
            {
                case DataHub.WebApp.BusinessLayer.Enums.SendedOption.last60min:
                    earliestSended = DateTimeOffset.Now - new TimeSpan(1, 0, 0);
                    latestSended = DateTimeOffset.Now;
                    break;
                case DataHub.WebApp.BusinessLayer.Enums.SendedOption.last6h:
                    earliestSended = DateTimeOffset.Now - new TimeSpan(6, 0, 0);
                    latestSended = DateTimeOffset.Now;
                    break;
                case DataHub.WebApp.BusinessLayer.Enums.SendedOption.last24h:
                    earliestSended = DateTimeOffset.Now - new TimeSpan(24, 0, 0);
                    latestSended = DateTimeOffset.Now;
                    break;
                case DataHub.WebApp.BusinessLayer.Enums.SendedOption.last7d:
                    earliestSended = DateTimeOffset.Now - new TimeSpan(168, 0, 0);
                    latestSended = DateTimeOffset.Now;
                    break;
                default:
                    // Reached for the custom interval or no interval at all. If either bound is
                    // known, the request is treated as custom; otherwise it falls back to the last
                    // hour.
                    if (earliestSended != null || latestSended.HasValue)
                    {
                        sendedInterval = SendedOption.custmzd;
                    }
                    else
                    {
                        sendedInterval = SendedOption.last60min;
                        earliestSended = DateTimeOffset.Now - new TimeSpan(1, 0, 0);
                        latestSended = DateTimeOffset.Now;
                    }
                    break;
            }

            // Null when the user has no such claim; the value is passed on unchanged.
            var mandantToken = this.User.FindFirst("MandantToken")?.Value;

            var dataHubStatistik = _dataHubClientService.GetStatistik(mandantToken, earliestSended.Value, latestSended.Value);

            var model = new DataHubDiagnoseViewModel()
            {
                DataHubStatistik = _mapper.Map<List<DataHubStatistikViewModel>>(dataHubStatistik),
                SendedInterval = sendedInterval.Value,
                EarliestSended = earliestSended.Value,
                LatestSended = latestSended.Value,
            };

            return View(model);
        }
        catch (Exception e)
        {
            // Only the message is logged, not the stack trace.
            _logger.LogError(e.Message);
            ModelState.AddModelError("", e.Message);

            // The fallback model leaves both dates at their defaults and marks the interval as
            // custom.
            return View(new DataHubDiagnoseViewModel()
            {
                DataHubStatistik = new List<DataHubStatistikViewModel>(),
                SendedInterval = SendedOption.custmzd
            });
        }
    }

    /// <summary>
    /// Persists the chosen window as cookies, then redirects so the GET action renders it. The enum
    /// is stored by name, which matches the strings the GET switch expects. The dates use
    /// culture-dependent ToString, which the GET action reads back with DateTimeOffset.Parse.
    /// </summary>
    [HttpPost]
    public IActionResult Index(DataHubDiagnoseViewModel dataHubDiagnoseViewModel)
    {
        this.HttpContext.Response.Cookies.Append("sended_interval", dataHubDiagnoseViewModel.SendedInterval.ToString());
        this.HttpContext.Response.Cookies.Append("earliest_sended", dataHubDiagnoseViewModel.EarliestSended.ToString());
        this.HttpContext.Response.Cookies.Append("latest_sended", dataHubDiagnoseViewModel.LatestSended.ToString());

        // The window also travels as route values, so the next GET gets it directly; the cookies
        // matter for later visits that have no parameters.
        return RedirectToAction("Index", new
        {
            sendedInterval = dataHubDiagnoseViewModel.SendedInterval,
            earliestSended = dataHubDiagnoseViewModel.EarliestSended,
            latestSended = dataHubDiagnoseViewModel.LatestSended
        });
    }

    /// <summary>
    /// Loads the entries of one type and identity for the window and prepares them for both the
    /// table and client-side JSON.
    /// </summary>
    public IActionResult Details(string type, string identityToken, SendedOption sendedInterval, DateTimeOffset earliestSended, DateTimeOffset latestSended)
    {
        try
        {
            var mandantToken = this.User.FindFirst("MandantToken")?.Value;

            var dataHubDetails = _dataHubClientService.GetStatistikDetails(mandantToken, type, earliestSended, latestSended, identityToken);

            // Only the first 1000 entries are shown; the full count still sets
            // HasMoreThanThousandEntries.
            var dataHubDetails1000 = dataHubDetails.Take(1000).ToList();
            var dataHubEntries = _mapper.Map<List<DataHubEntryViewModel>>(dataHubDetails1000);
            foreach (var dataHubEntry in dataHubEntries)
            {
                var dataString = dataHubEntry.Data;
                // For the two profile types, the payload is Base64 text inside Data. Its decoded
                // byte size is recorded, then Data is cleared and the model is re-serialized, so
                // the page carries only metadata and not the payload.
                if (dataHubEntry.Type == "ZeiterfassungsprofilModel")
                {
                    var zeiterfassungsprofilModel = JsonConvert.DeserializeObject<ZeiterfassungsprofilModel>(dataString);

                    // One entry without a payload aborts the whole page and leads to the error
                    // view.
                    if (string.IsNullOrWhiteSpace(zeiterfassungsprofilModel.Data))
                    {
                        throw new ArgumentNullException(nameof(zeiterfassungsprofilModel.Data));
                    }

                    dataHubEntry.DataSize = DataSize(zeiterfassungsprofilModel.Data);

                    zeiterfassungsprofilModel.Data = null;
                    dataHubEntry.Data = JsonConvert.SerializeObject(zeiterfassungsprofilModel);
                }
                else if (dataHubEntry.Type == "BerechtigungprofilModel")
                {
                    var berechtigungsprofilModel = JsonConvert.DeserializeObject<BerechtigungprofilModel>(dataString);

                    if (string.IsNullOrWhiteSpace(berechtigungsprofilModel.Data))
                    {
                        throw new ArgumentNullException(nameof(berechtigungsprofilModel.Data));
                    }

                    dataHubEntry.DataSize = DataSize(berechtigungsprofilModel.Data);

                    berechtigungsprofilModel.Data = null;
                    dataHubEntry.Data = JsonConvert.SerializeObject(berechtigungsprofilModel);
                }
            }

            // The same entries are serialized once more so the view can embed them as JSON next to
            // the rendered list.
            var dataHubEntriesJSON = JsonConvert.SerializeObject(dataHubEntries);

            var model = new DataHubDetailViewModel()
            {
                EarliestSendedRequest = earliestSended,
                LatestSendedRequest = latestSended,
                DataHubEntries = dataHubEntries,
                DataHubEntriesJSON = dataHubEntriesJSON,
                Type = type,
                IdentityToken = identityToken,
                EarliestSended = dataHubDetails1000.Min(ds => ds.Sended),
                LatestSended = dataHubDetails1000.Max(ds => ds.Sended),
                HasMoreThanThousandEntries = dataHubDetails.Count > 1000
            };

            return View(model);
        }
        catch (Exception e)
        {
            _logger.LogError(e.Message);
            ModelState.AddModelError("", e.Message);

            return View(new DataHubDetailViewModel()
            {
                DataHubEntries = new List<DataHubEntryViewModel>(),
            });
        }
    }

    /// <summary>
    /// Returns one entry's payload as a downloadable file from the given data hub.
    /// </summary>
    public FileContentResult Download(string dataHubConnectionUrl, Guid id)
    {
        try
        {
            // The URL must match a configured service exactly (ordinal comparison) before any
            // request is made with it.
            var isKnownService = _dataHubClientService.GetDataHubServices()
                .Any(s => string.Equals(s.ConnectionUrl, dataHubConnectionUrl, StringComparison.Ordinal));
            if (!isKnownService)
            {
                throw new ArgumentException("Unknown DataHub connection url.", nameof(dataHubConnectionUrl));
            }

            var dataHubEntry = _dataHubClientService.GetEventById(dataHubConnectionUrl, id);

            // The "s" format gives a sortable timestamp, so a name reads as
            // type_timestamp_identityToken before its extension.
            var fileName = $"{dataHubEntry.Type}_{dataHubEntry.Sended.ToString("s")}_{dataHubEntry.IdentityToken}";

            // Profile types decode their Base64 payload into an XML file; any other type is
            // returned as its raw Data in UTF-8 JSON.
            if (dataHubEntry.Type == "ZeiterfassungsprofilModel")
            {
                var zeiterfassungsprofilModel = JsonConvert.DeserializeObject<ZeiterfassungsprofilModel>(dataHubEntry.Data);
                return DownloadXml(zeiterfassungsprofilModel.Data, fileName);
            }
            else if (dataHubEntry.Type == "BerechtigungprofilModel")
            {
                var berechtigungsprofilModel = JsonConvert.DeserializeObject<BerechtigungprofilModel>(dataHubEntry.Data);
                return DownloadXml(berechtigungsprofilModel.Data, fileName);
            }

            var fileBytes = Encoding.UTF8.GetBytes(dataHubEntry.Data);

            return new FileContentResult(fileBytes, "application/json")
            {
                FileDownloadName = fileName + ".json"
            };

        }
        catch (Exception e)
        {
            _logger.LogError(e.Message);
            ModelState.AddModelError("", e.Message);
            // On failure, the error is logged and null is returned in place of a file.
            return null;
        }
    }

    /// <summary>
    /// Throws FormatException on invalid Base64; inside Download this is caught by the surrounding
    /// handler.
    /// </summary>
    private FileContentResult DownloadXml(string data, string fileName)
    {
        var fileBytes = Convert.FromBase64String(data);

        return new FileContentResult(fileBytes, "application/xml")
        {
            FileDownloadName = fileName + ".xml"
        };
    }

    /// <summary>
    /// Reports the decoded byte count, not the text length. For example, 8 Base64 characters
    /// without padding give 6 bytes.
    /// </summary>
    private int DataSize(string data)
    {
        var fileBytes = Convert.FromBase64String(data);
        return fileBytes.Length;
    }

    [HttpGet]
    public IActionResult Error(int? statusCode = null)
    {
        // A 403 status gets the dedicated no-permission view; any other status or none gets the
        // generic error view.
        if (statusCode != null && statusCode == 403)
        {
            return View("ErrorKeineBerechtigung");
        }
        else
        {
            return View();
        }
    }

    [AllowAnonymous]
    [HttpGet]
    public IActionResult Login()
    {
        return PartialView("Login");
    }

    [AllowAnonymous]
    [HttpPost]
    public IActionResult Login(string secret)
    {
        // The posted secret is stored unchanged in the authToken cookie, then the user is sent
        // back to Index.
        this.Response.Cookies.Append("authToken", secret);
        return RedirectToAction(nameof(Index));
    }

    [AllowAnonymous]
    [HttpGet]
    public IActionResult Logout()
    {
        // Anonymous access lets this run even when the session is no longer authenticated; it
        // removes jwtCookie and returns to Index.
        Response.Cookies.Delete("jwtCookie");
        return RedirectToAction(nameof(Index));
    }

    /// <summary>
    /// Only users in the DataHubWebApp_Info role can see the configured services; on failure, an
    /// empty list is rendered with the error.
    /// </summary>
    [Authorize(Roles = "DataHubWebApp_Info")]
    public IActionResult Info()
    {
        try
        {
            var dataHubServices = _dataHubClientService.GetDataHubServices();

            var dataHubServicesInfo = _mapper.Map<List<DataHubInfoViewModel>>(dataHubServices);

            return View(dataHubServicesInfo);
        }
        catch (Exception e)
        {
            _logger.LogError(e.Message);
            ModelState.AddModelError("", e.Message);

            return View(Enumerable.Empty<DataHubInfoViewModel>());
        }
    }
}
