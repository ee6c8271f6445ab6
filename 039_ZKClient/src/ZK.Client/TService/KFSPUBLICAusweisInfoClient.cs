/*
 * Wraps KFSPUBLICAusweisInfoApiClient with argument checks, building request objects from the
 * caller's project code, uid and mandant token. The constructor sets up one API client from a base
 * URL, an authentication token and a JWT flag. Each of the five methods then makes exactly one
 * call through that client and returns its model, or an array copy for GetAll.
 */
#pragma warning disable CS1591, CS3016, CS8128, CS8603, CS9113

using System;
using System.Linq;
using System.Net.Http;
using ZK.Service.TService.NSwag;

namespace ZK.Client.TService
{
    public class KFSPUBLICAusweisInfoClient
    {
        private readonly KFSPUBLICAusweisInfoApiClient _Client;

        public KFSPUBLICAusweisInfoClient(Uri connectionZKService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZKService == null) throw new ArgumentNullException(nameof(connectionZKService));
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new ArgumentNullException(nameof(authenticationToken));

            _Client = new KFSPUBLICAusweisInfoApiClient(httpClient)
            {
                BaseUrl = connectionZKService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }


        /// <summary>
        /// Both uId and mandantToken must be non-blank. projectCode is passed as given, so 0 or
        /// negative values reach the service.
        /// </summary>
        public DORDALIXAusweisInfoModel GetByUid(int projectCode, string uId, string mandantToken)
        {
            if (string.IsNullOrWhiteSpace(uId)) throw new ArgumentNullException(nameof(uId));
            if (string.IsNullOrWhiteSpace(mandantToken)) throw new ArgumentNullException(nameof(mandantToken));

            var request = new ZKRequestDORDALIXAusweisInfoGetByUid
            {
                ProjectCode = projectCode,
                Uid = uId,
                MandantToken = mandantToken
            };

            return _Client.GetByUid(request);
        }

        /// <summary>
        /// Unlike GetByUid, this method does not check mandantToken, so null or blank values go
        /// into the request as they are. The reply is copied into an array, and a null reply throws
        /// instead of giving an empty array.
        /// </summary>
        public DORDALIXAusweisInfoModel[] GetAll(int projectCode, string mandantToken)
        {
            var request = new ZKRequestDORDALIXAusweisInfoGetAll
            {
                ProjectCode = projectCode,
                MandantToken = mandantToken
            };

            return _Client.GetAll(request).ToArray();
        }

        public DORDALIXAusweisInfoModel Add(DORDALIXAusweisInfoModel dordaLixAusweisInfoModel)
        {
            if (dordaLixAusweisInfoModel == null) throw new ArgumentNullException(nameof(dordaLixAusweisInfoModel));

            return _Client.Add(dordaLixAusweisInfoModel);
        }

        public DORDALIXAusweisInfoModel Replace(DORDALIXAusweisInfoModel dordaLixAusweisInfoModel)
        {
            if (dordaLixAusweisInfoModel == null) throw new ArgumentNullException(nameof(dordaLixAusweisInfoModel));

            return _Client.Replace(dordaLixAusweisInfoModel);
        }

        /// <summary>
        /// As with Add and Replace, only a null model is rejected here. The model the service sends
        /// back is returned, not the one passed in.
        /// </summary>
        public DORDALIXAusweisInfoModel UpdateAnzeigeName(DORDALIXAusweisInfoModel dordaLixAusweisInfoModel)
        {
            if (dordaLixAusweisInfoModel == null) throw new ArgumentNullException(nameof(dordaLixAusweisInfoModel));

            return _Client.UpdateAnzeigeName(dordaLixAusweisInfoModel);
        }
    }
}

#pragma warning restore CS1591, CS3016, CS8128, CS8603, CS9113
