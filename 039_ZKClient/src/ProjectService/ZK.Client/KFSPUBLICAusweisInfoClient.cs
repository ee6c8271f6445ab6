/*
 * Wraps the generated KFSPUBLICAusweisInfoApiClient so callers can pass plain arguments and
 * DORDALIXAusweisInfoModel values instead of request objects. Either constructor builds the single
 * inner client once. Each method then checks its input and, where the API expects a request
 * object, packs scalar arguments into a ZKRequest type before forwarding to the inner method of
 * the same name. Every operation exists as a plain and a V2 form. Each pair does identical checks
 * and request building and differs only in which inner method is called. Collection results are
 * copied into arrays before they are returned.
 */
using System;
using System.Linq;
using System.Net.Http;
using ZK.Client.Interfaces;
using ZK.Service.NSwag;
using Microsoft.Extensions.DependencyInjection;
using RENBETIX.Extensions.ClientCore.Extensions;

namespace ZK.Client
{
    public class KFSPUBLICAusweisInfoClient
    {
        /// <summary>
        /// This is the one inner client that every method forwards to. It is readonly and assigned
        /// only in a constructor, so its BaseUrl and, on the older path, its token settings stay
        /// fixed for the life of the instance.
        /// </summary>
        private readonly KFSPUBLICAusweisInfoApiClient _Client;

        /// <summary>
        /// ActivatorUtilitiesConstructor makes dependency injection choose this overload over the
        /// four-argument one. httpClient.BaseAddress must already be set, because its string form
        /// becomes the inner client's BaseUrl.
        /// </summary>
        [ActivatorUtilitiesConstructor]
        public KFSPUBLICAusweisInfoClient(HttpClient httpClient, IServiceProvider serviceProvider)
        {
            if (httpClient == null)
            {
                throw new ArgumentNullException(nameof(httpClient));
            }

            if (serviceProvider == null)
            {
                throw new ArgumentNullException(nameof(serviceProvider));
            }

            // CustomizeHttpClient is called with this class and IZKClientCoreHttpClientBuilder as
            // type arguments before the inner client is created. Any change it makes to httpClient
            // is therefore in place before the first request.
            serviceProvider.CustomizeHttpClient<KFSPUBLICAusweisInfoClient, IZKClientCoreHttpClientBuilder>(httpClient);

            _Client = new KFSPUBLICAusweisInfoApiClient(httpClient)
            {
                BaseUrl = httpClient.BaseAddress.ToString()
            };
        }

        /// <summary>
        /// On this older path the base URL comes from connectionZKService, and the inner client
        /// itself carries the token and the isJWT flag. A token that is null, empty or only
        /// whitespace is rejected.
        /// </summary>
        [Obsolete("Use Constructor with Http Client instead")]
        public KFSPUBLICAusweisInfoClient(Uri connectionZKService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZKService == null)
            {
                throw new ArgumentNullException(nameof(connectionZKService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            _Client = new KFSPUBLICAusweisInfoApiClient(httpClient)
            {
                BaseUrl = connectionZKService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        [Obsolete("verwendet authToken. Use GetByUidV2")]
        public DORDALIXAusweisInfoModel GetByUid(int projectCode, string uId, string mandantToken)
        {
            if (string.IsNullOrWhiteSpace(uId))
            {
                throw new ArgumentNullException(nameof(uId));
            }

            if (string.IsNullOrWhiteSpace(mandantToken))
            {
                throw new ArgumentNullException(nameof(mandantToken));
            }

            // Both strings were checked above, while projectCode goes into the request as given,
            // including zero or negative values.
            ZKRequestDORDALIXAusweisInfoGetByUid zKRequestDORDALIXAusweisInfoGetByUid = new ZKRequestDORDALIXAusweisInfoGetByUid()
            {
                ProjectCode = projectCode,
                Uid = uId,
                MandantToken = mandantToken
            };

            return _Client.GetByUid(zKRequestDORDALIXAusweisInfoGetByUid);
        }

        public DORDALIXAusweisInfoModel GetByUidV2(int projectCode, string uId, string mandantToken)
        {
            if (string.IsNullOrWhiteSpace(uId))
            {
                throw new ArgumentNullException(nameof(uId));
            }

            if (string.IsNullOrWhiteSpace(mandantToken))
            {
                throw new ArgumentNullException(nameof(mandantToken));
            }

            // The request has the same shape as in GetByUid; only the inner method called below
            // differs.
            ZKRequestDORDALIXAusweisInfoGetByUid zKRequestDORDALIXAusweisInfoGetByUid = new ZKRequestDORDALIXAusweisInfoGetByUid()
            {
                ProjectCode = projectCode,
                Uid = uId,
                MandantToken = mandantToken
            };

            return _Client.GetByUidV2(zKRequestDORDALIXAusweisInfoGetByUid);
        }

        [Obsolete("verwendet authToken. Use GetAllV2")]
        public DORDALIXAusweisInfoModel[] GetAll(int projectCode, string mandantToken)
        {
            // projectCode and mandantToken go into the request exactly as given, with no local
            // checks before the call.
            ZKRequestDORDALIXAusweisInfoGetAll zKRequestDORDALIXAusweisInfoGetAll = new ZKRequestDORDALIXAusweisInfoGetAll()
            {
                ProjectCode = projectCode,
                MandantToken = mandantToken
            };

            // ToArray copies the inner result into a new array, so the caller can index or change
            // it without touching the collection the inner client returned.
            return _Client.GetAll(zKRequestDORDALIXAusweisInfoGetAll).ToArray();
        }

        public DORDALIXAusweisInfoModel[] GetAllV2(int projectCode, string mandantToken)
        {
            ZKRequestDORDALIXAusweisInfoGetAll zKRequestDORDALIXAusweisInfoGetAll = new ZKRequestDORDALIXAusweisInfoGetAll()
            {
                ProjectCode = projectCode,
                MandantToken = mandantToken
            };

            return _Client.GetAllV2(zKRequestDORDALIXAusweisInfoGetAll).ToArray();
        }

        [Obsolete("verwendet authToken. Use AddV2")]
        public DORDALIXAusweisInfoModel Add(DORDALIXAusweisInfoModel dordaLixAusweisInfoModel)
        {
            // A null model is rejected before any request is made. Otherwise the model is sent
            // unchanged, and the model the inner client returns is handed back.
            if (dordaLixAusweisInfoModel == null)
            {
                throw new ArgumentNullException(nameof(dordaLixAusweisInfoModel));
            }

            return _Client.Add(dordaLixAusweisInfoModel);
        }

        public DORDALIXAusweisInfoModel AddV2(DORDALIXAusweisInfoModel dordaLixAusweisInfoModel)
        {
            if (dordaLixAusweisInfoModel == null)
            {
                throw new ArgumentNullException(nameof(dordaLixAusweisInfoModel));
            }

            return _Client.AddV2(dordaLixAusweisInfoModel);
        }

        [Obsolete("verwendet authToken. Use ReplaceV2")]
        public DORDALIXAusweisInfoModel Replace(DORDALIXAusweisInfoModel dordaLixAusweisInfoModel)
        {
            // Replace and UpdateAnzeigeName, and their V2 forms below, follow the same pattern as
            // Add: a null check, then a direct forward.
            if (dordaLixAusweisInfoModel == null)
            {
                throw new ArgumentNullException(nameof(dordaLixAusweisInfoModel));
            }

            return _Client.Replace(dordaLixAusweisInfoModel);
        }

        public DORDALIXAusweisInfoModel ReplaceV2(DORDALIXAusweisInfoModel dordaLixAusweisInfoModel)
        {
            if (dordaLixAusweisInfoModel == null)
            {
                throw new ArgumentNullException(nameof(dordaLixAusweisInfoModel));
            }

            return _Client.ReplaceV2(dordaLixAusweisInfoModel);
        }

        [Obsolete("verwendet authToken. Use UpdateAnzeigeNameV2")]
        public DORDALIXAusweisInfoModel UpdateAnzeigeName(DORDALIXAusweisInfoModel dordaLixAusweisInfoModel)
        {
            if (dordaLixAusweisInfoModel == null)
            {
                throw new ArgumentNullException(nameof(dordaLixAusweisInfoModel));
            }

            return _Client.UpdateAnzeigeName(dordaLixAusweisInfoModel);
        }

        public DORDALIXAusweisInfoModel UpdateAnzeigeNameV2(DORDALIXAusweisInfoModel dordaLixAusweisInfoModel)
        {
            if (dordaLixAusweisInfoModel == null)
            {
                throw new ArgumentNullException(nameof(dordaLixAusweisInfoModel));
            }

            return _Client.UpdateAnzeigeNameV2(dordaLixAusweisInfoModel);
        }
    }
}
