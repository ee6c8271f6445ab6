/*
 * Exposes Tuercontroller operations as synchronous methods that check their arguments and forward
 * each call to one inner API client kept for the object's lifetime. Either constructor fully
 * prepares that inner client, so the methods can be called in any order once the object exists.
 * Single models come back as returned, sequences are copied into arrays with ToArray, and the
 * Berechtigung profile export is turned from Base64 text into bytes. Ids equal to Guid.Empty are
 * rejected with ArgumentNullException before any request is made.
 */
using RENBETIX.Extensions.ClientCore.Extensions;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Linq;
using System.Net.Http;

namespace ZK.Client
{
    public class TuercontrollerClient
    {
        /// <summary>
        /// Set once by whichever constructor runs and then shared by every method; all requests go
        /// through it.
        /// </summary>
        private readonly ZK.Service.NSwag.TuercontrollerApiClient _Client;

        /// <summary>
        /// Constructor used by dependency injection activation; the HttpClient must already carry a
        /// BaseAddress, because its ToString is read below and a null BaseAddress would throw.
        /// </summary>
        [ActivatorUtilitiesConstructor()]
        public TuercontrollerClient(
            HttpClient httpClient,
            IServiceProvider serviceProvider
        )
        {
            if (httpClient == null) throw new ArgumentNullException("httpClient");
            if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

            // Runs the registered customization for this client type on the HttpClient before the
            // inner client is built, so the BaseAddress read two steps later reflects the
            // HttpClient's state after that call.
            serviceProvider.CustomizeHttpClient<TuercontrollerClient, Interfaces.IZKClientCoreHttpClientBuilder>(httpClient);

            _Client = new ZK.Service.NSwag.TuercontrollerApiClient(httpClient);
            _Client.BaseUrl = httpClient.BaseAddress.ToString();
        }

        /// <summary>
        /// Older path that takes the service address and credentials directly instead of using the
        /// customization hook; a null or whitespace token is rejected.
        /// </summary>
        [Obsolete("Use Constructor with Http Client instead")]
        public TuercontrollerClient(
            Uri connectionZKService,
            HttpClient httpClient,
            string authenticationToken,
            bool isJWT
        )
        {
            if (connectionZKService == null) throw new ArgumentNullException("connectionZKService");
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new ArgumentNullException("authenticationToken");

            _Client = new ZK.Service.NSwag.TuercontrollerApiClient(httpClient);
            _Client.BaseUrl = connectionZKService.ToString();
            _Client.AuthenticationToken = authenticationToken;
            _Client.IsJwt = isJWT;
        }

        public ZK.Service.NSwag.TuercontrollerModel Get(
            Guid tuercontrollerId)
        {
            // Guid.Empty counts as a missing id here, so it fails fast with ArgumentNullException
            // rather than reaching the inner client.
            if (Guid.Empty == tuercontrollerId) throw new ArgumentNullException("tuercontrollerId");

            var response = _Client.Get(tuercontrollerId: tuercontrollerId);

            return response;
        }

        public ZK.Service.NSwag.TuercontrollerModel GetbyToken(
            string tuercontrollerToken)
        {
            // Unlike the id-based lookup, no check is made on the token before it is forwarded.
            var response = _Client.GetByToken(tuercontrollerToken: tuercontrollerToken);

            return response;
        }

        /// <summary>
        /// withDordalixGeraet defaults to false and is passed straight on; the result is copied
        /// into a new array, and a null sequence from the inner client would make ToArray throw
        /// ArgumentNullException.
        /// </summary>
        public ZK.Service.NSwag.TuercontrollerModel[] GetAll(
            bool withDordalixGeraet = false)
        {
            var response = _Client.GetAll(withDordalixGeraet);

            return response.ToArray();
        }

        public ZK.Service.NSwag.TuercontrollerModel Add(ZK.Service.NSwag.TuercontrollerModel tuercontrollerModel)
        {
            // Add and Edit refuse only a null model; its contents go on unchecked, and the model
            // returned by the inner client, not the argument, is handed back.
            if (tuercontrollerModel == null) throw new ArgumentNullException("tuercontrollerModel");

            var response = _Client.Add(tuercontrollerModel);

            return response;
        }

        public ZK.Service.NSwag.TuercontrollerModel Edit(ZK.Service.NSwag.TuercontrollerModel tuercontrollerModel)
        {
            if (tuercontrollerModel == null) throw new ArgumentNullException("tuercontrollerModel");

            var response = _Client.Edit(tuercontrollerModel);

            return response;
        }

        public void Delete(
            Guid tuercontrollerId)
        {
            if (Guid.Empty == tuercontrollerId) throw new ArgumentNullException("tuercontrollerId");

            _Client.Delete(tuercontrollerId: tuercontrollerId);
        }

        /// <summary>
        /// Returns the profile as raw bytes by Base64-decoding the string the inner client returns;
        /// for example "AQID" becomes the three bytes 1, 2, 3.
        /// </summary>
        public byte[] ExportBerechtigungProfil(Guid tuercontrollerId)
        {
            if (Guid.Empty == tuercontrollerId) throw new ArgumentNullException(nameof(tuercontrollerId));

            var response = _Client.ExportBerechtigungProfil(tuercontrollerId: tuercontrollerId);

            // Text that is not valid Base64 makes Convert.FromBase64String throw FormatException.
            if (response != null) return Convert.FromBase64String(response);

            // A null response yields an empty array, so callers never receive null from this
            // method.
            return new byte[0];
        }

        public bool SyncBerechtigungProfil(Guid tuercontrollerId)
        {
            if (Guid.Empty == tuercontrollerId) throw new ArgumentNullException("tuercontrollerId");

            var result = _Client.SyncBerechtigungProfil(tuercontrollerId: tuercontrollerId);

            return result;
        }

        /// <summary>
        /// Token-based overload of the sync call; unlike GetbyToken, a null or whitespace token is
        /// rejected here.
        /// </summary>
        public bool SyncBerechtigungProfil(string tuercontrollerToken)
        {
            if (string.IsNullOrWhiteSpace(tuercontrollerToken)) throw new ArgumentNullException("tuercontrollerToken");

            var result = _Client.SyncBerechtigungProfilByToken(tuercontrollerToken: tuercontrollerToken);

            return result;
        }

        /// <summary>
        /// The four version lookups copy the returned sequences into string arrays; no filtering or
        /// sorting happens on this side.
        /// </summary>
        public string[] GetAllFirmwareVersionen()
        {
            var response = _Client.GetAllFirmwareVersionen();
            return response.ToArray();
        }

        public string[] GetAllBerechtigungprofilSchemaVersionen()
        {
            var response = _Client.GetAllBerechtigungprofilSchemaVersionen();
            return response.ToArray();
        }

        /// <summary>
        /// The version argument is forwarded without a check, so null or empty values reach the
        /// inner client as given.
        /// </summary>
        public string[] GetAllSelectableFirwareVersionen(string version)
        {
            var response = _Client.GetAllSelectableFirwareVersionen(version: version);
            return response.ToArray();
        }

        public string[] GetAllSelectableSchemaVersionen(string version)
        {
            var response = _Client.GetAllSelectableSchemaVersionen(version: version);
            return response.ToArray();
        }

        public void DeregisterGeraet(Guid tuercontrollerId)
        {
            if (Guid.Empty == tuercontrollerId) throw new ArgumentNullException("tuercontrollerId");

            _Client.DeregisterGeraet(tuercontrollerId: tuercontrollerId);
        }

        /// <summary>
        /// Builds the request model from the three arguments; none of them is checked, so an empty
        /// id or a null host is sent as is.
        /// </summary>
        public void UpdateGeraetestatus(
            Guid tuercontrollerId,
            string host,
            DateTime lastConnection)
        {
            var requestModel = new ZK.Service.NSwag.UpdateTuercontrollergeraetestatusRequestModel
            {
                RefIdTuercontroller = tuercontrollerId,
                Host = host,
                LastConnection = lastConnection,
            };
            _Client.UpdateGeraetestatus(requestModel);
        }

        public void ResetGeraetePassword(Guid tuercontrollerId)
        {
            if (Guid.Empty == tuercontrollerId) throw new ArgumentNullException("tuercontrollerId");

            _Client.ResetGeraetePassword(tuercontrollerId: tuercontrollerId);
        }
    }
}
