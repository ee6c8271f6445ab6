/*
 * Builds the history of permission-profile messages sent to a door controller and loads a single
 * profile back from a data hub. GetAllForTuercontroller resolves the controller and works out
 * which token to search by. It then queries each data hub assigned to the caller's mandant and
 * records, for each message, its store id, its send time and the hub it came from.
 * GetBerechtigungprofil takes such a store id and hub URL, checks that the URL belongs to the
 * mandant, fetches the message and passes it to DeserializeJsonData. Both public methods require a
 * principal carrying a mandant reference.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Enums;
using ZK.Service.BusinessLayer.Interfaces.Models;

namespace ZK.Service.BusinessLayer.Services
{
    public class TuercontrollerBerechtigungprofilHistoryService : ITuercontrollerBerechtigungprofilHistoryService
    {
        #region Fields
        private static readonly ILog _Log = LogManager.GetLogger(typeof(TuercontrollerBerechtigungprofilHistoryService));
        private readonly IDataHubClientService _DataHubClientService;
        private readonly IIdentityManagementClientService _IdentityManagementClientService;
        private readonly ITuercontrollerService _TuercontrollerService;
        #endregion

        #region Constructors

        /// <summary>
        /// All three dependencies are required; a null argument throws ArgumentNullException naming
        /// that parameter.
        /// </summary>
        public TuercontrollerBerechtigungprofilHistoryService(IIdentityManagementClientService identityManagementClientService
            , IDataHubClientService dataHubClientService
            , ITuercontrollerService tuercontrollerService
            )
        {
            _IdentityManagementClientService = identityManagementClientService ?? throw new ArgumentNullException("identityManagementClientService");
            _DataHubClientService = dataHubClientService ?? throw new ArgumentNullException("dataHubClientService");
            _TuercontrollerService = tuercontrollerService ?? throw new ArgumentNullException("tuercontrollerService");
        }

        #endregion Constructoren

        /// <summary>
        /// Only an empty controller id or a missing mandant throws. An unknown controller, a
        /// missing token or a mandant without hubs each yield an empty array instead. Errors from a
        /// single hub are logged and skipped, so entries from the other hubs are still returned.
        /// </summary>
        public TuercontrollerBerechtigungprofilHistoryModel[] GetAllForTuercontroller(Guid tuercontrollerId, AuthPrincipalModel apModel, DateTimeOffset? from = null)
        {
            if (Guid.Empty == tuercontrollerId)
            {
                throw new ArgumentNullException("tuercontrollerId");
            }

            // Unlike GetBerechtigungprofil, which returns null in this case, this method throws
            // when the principal or its mandant reference is missing.
            if (apModel != null && apModel.RefIdMandant != null)
            {
                //ok
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            var list = new List<TuercontrollerBerechtigungprofilHistoryModel>();

            var tc = _TuercontrollerService.Get(tuercontrollerId, apModel);
            if (tc == null)
            {
                return list.ToArray();
            }

            // This check applies to every category, including DORDALIX, even though only the
            // non-DORDALIX branch below reads RefTokenMat.
            if (string.IsNullOrWhiteSpace(tc.RefTokenMat))
            {
                _Log.Error("MAT-Token not found for Tuercontroller '" + tc.Name + "'");
                return list.ToArray();
            }

            string searchExternalToken;

            // DORDALIX controllers are searched by the category name itself rather than by a
            // per-device token.
            if (tc.TypCategorie == TuercontrollerCategoryTypeEnum.DORDALIX.ToString())
            {
                searchExternalToken = TuercontrollerCategoryTypeEnum.DORDALIX.ToString();
            }
            else 
            {
                // The IDM lookup by MAT token runs only when ExternalToken is null or empty. A
                // whitespace-only stored token skips that lookup and is then rejected by the check
                // below.
                searchExternalToken = string.IsNullOrEmpty(tc.ExternalToken) ? _IdentityManagementClientService.GetDeviceIdentityTokenByMAT(tc.RefTokenMat, true) : tc.ExternalToken;
                if (string.IsNullOrWhiteSpace(searchExternalToken))
                {
                    _Log.Error("ExternalToken (Seriennummer) not found for Tuercontroller '" + tc.Name + "'");
                    return list.ToArray();
                }
            }

            var dataHubServiceList = _IdentityManagementClientService.GetDataHubServicesForMandantToken(apModel.MandantToken);
            if (dataHubServiceList == null || dataHubServiceList.Length == 0)
            {
                _Log.Error($"No DataHubUrls found in IDM for Mandant '{apModel.MandantToken}'.");
                return list.ToArray();
            }

            // The type name serves as the message filter here, and DeserializeJsonData requires
            // the same name in DataModel.Type.
            var berechtigungprofilModelName = typeof(RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Models.BerechtigungprofilModel).Name;

            // If from is null, GetValueOrDefault yields the default DateTimeOffset, so
            // DateTime.MinValue is passed as the start time.
            var fromTime = from.GetValueOrDefault().UtcDateTime;
            foreach (var dataHubService in dataHubServiceList)
            {
                try
                {
                    // A malformed ConnectionUrl makes the Uri constructor throw, and the catch
                    // below logs it and moves on to the next hub.
                    var dataModels = _DataHubClientService.GetMessages(apModel, new Uri(dataHubService.ConnectionUrl), searchExternalToken, berechtigungprofilModelName, fromTime, false);
                    if (dataModels == null)
                    {
                        continue;
                    }
                    foreach (var dataModel in dataModels)
                    {

                        // DataHubUrl is stored with each entry so that GetBerechtigungprofil can
                        // later be pointed at the hub that holds the message.
                        var history = new TuercontrollerBerechtigungprofilHistoryModel
                        {
                            RefIdTuercontroller = tc.Id,
                            RefIdDataStore = dataModel.Id,
                            Sended = dataModel.Sended.ToLocalTime(),
                            DataHubUrl = dataHubService.ConnectionUrl
                        };
                        list.Add(history);
                    }
                }
                catch (Exception ex)
                {
                    _Log.Error($"Error Get Berechtigungprofil from DataHub '{dataHubService.ConnectionUrl}'.", ex);
                }
            }

            return list.ToArray();
        }

        /// <summary>
        /// Only a blank dataHubUrl throws. A missing mandant, an unassigned hub, a missing message
        /// or a failed deserialization all return null.
        /// </summary>
        public RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Models.BerechtigungprofilModel GetBerechtigungprofil(Guid refIdDataStore, string dataHubUrl, AuthPrincipalModel apModel)
        {
            if (string.IsNullOrWhiteSpace(dataHubUrl))
            {
                throw new ArgumentNullException("dataHubUrl");
            }

            if (apModel != null && apModel.RefIdMandant != null)
            {
                //ok
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                return null;
            }

            var dataHubServiceList = _IdentityManagementClientService.GetDataHubServicesForMandantToken(apModel.MandantToken);
            if (dataHubServiceList == null || dataHubServiceList.Length == 0)
            {
                _Log.Error($"Not allowed. No DataHubUrls found in IDM for Mandant '{apModel.MandantToken}'.");
                return null;
            }

            // The URL is compared case-insensitively and null entries are skipped, so a profile
            // can only be read from hubs listed for the caller's own mandant.
            if (!dataHubServiceList.Any(s => s != null && string.Equals(s.ConnectionUrl, dataHubUrl, StringComparison.OrdinalIgnoreCase)))
            {
                _Log.Error($"Not allowed. DataHubUrl '{dataHubUrl}' not assigned to Mandant '{apModel.MandantToken}'.");
                return null;
            }

            var dataModel = _DataHubClientService.GetMessage(apModel, new Uri(dataHubUrl), refIdDataStore);
            if (dataModel is null)
            {
                _Log.Error($"DataModelId '{refIdDataStore}' not found in DataHub '{dataHubUrl}'");
                return null;
            }

            return DeserializeJsonData(dataModel);
        }

        /// <summary>
        /// Returns null when the message type does not match BerechtigungprofilModel or the JSON
        /// cannot be parsed, and logs both cases.
        /// </summary>
        private RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Models.BerechtigungprofilModel DeserializeJsonData(DataHub.Service.NSwag.DataModel dataModel)
        {
            if (dataModel is null)
            {
                throw new ArgumentNullException("dataModel");
            }

            try
            {
                if (typeof(RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Models.BerechtigungprofilModel).Name.Equals(dataModel.Type, StringComparison.OrdinalIgnoreCase))
                {
                    // Local time-zone handling converts parsed dates to local time, the same way
                    // GetAllForTuercontroller converts Sended.
                    var settings = new Newtonsoft.Json.JsonSerializerSettings()
                    {
                        DateTimeZoneHandling = Newtonsoft.Json.DateTimeZoneHandling.Local,
                    };
                    return Newtonsoft.Json.JsonConvert.DeserializeObject<RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Models.BerechtigungprofilModel>(dataModel.Data, settings);
                }

                _Log.Error($"Error JSON.Deserialize DataStoreId '{dataModel.Id}'" +
                   $" DataModel.Type-Expected: '{typeof(RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Models.BerechtigungprofilModel).Name}'" +
                   $" Found: '{dataModel.Type}' ");
            }
            catch (Exception ex)
            {
                _Log.Error($"Error JSON.Deserialize DataStoreId '{dataModel.Id}'", ex);
            }

            return null;
        }


    }
}
