using DataHub.Service.NSwag;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using RENBETIX.Extensions.ZEProfil.Abstracts.Models;
using RENBETIX.Extensions.ZEProfil.Services;
using System;
using System.Linq;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models;

namespace ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Services
{
    public class ZEProfilService : IZEProfilService
    {
        #region Constructor

        public ZEProfilService(ILogger<ZEProfilService> logger, IDataHubClientService dataHubClientService)
        {
            _Logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _DataHubClientService = dataHubClientService ?? throw new ArgumentNullException(nameof(dataHubClientService));
        }

        #endregion Constructor

        #region Public methods

        public ZEProfilResultModel GetZEProfil(AuthUserModel authUserModel, DateTime? latestSended, string userIdentity, string fromDataHubUrl)
        {
            if (authUserModel == null) throw new ArgumentNullException(nameof(authUserModel));
            if (string.IsNullOrWhiteSpace(userIdentity)) throw new ArgumentNullException(nameof(userIdentity));

            DataModel dataModel = _DataHubClientService.GetLatestZEProfil(authUserModel, latestSended, userIdentity, fromDataHubUrl);
            if (dataModel == null)
            {
                return (null);
            }

            ZeiterfassungsprofilModel zeiterfassungsprofilModel = JsonConvert.DeserializeObject<ZeiterfassungsprofilModel>(dataModel.Data);
            ZELoadResultModel loadResult = ProfilService.Load(Convert.FromBase64String(zeiterfassungsprofilModel.Data));
            if (!loadResult.IsSuccess)
            {
                _Logger.LogWarning("ZEProfil of '" + userIdentity + "': " + string.Join("; ", loadResult.Messages.Select(m => m.Level + " " + m.Message)));
            }

            ZEProfilResultModel result = new ZEProfilResultModel
            {
                Sended = dataModel.Sended,
                Created = zeiterfassungsprofilModel.Created,
                IsSignedData = zeiterfassungsprofilModel.IsSignedData,
                ZEProfil = loadResult.ZEProfil
            };

            return (result);
        }

        #endregion Public methods

        #region Member variables

        private readonly ILogger<ZEProfilService> _Logger;

        private readonly IDataHubClientService _DataHubClientService;

        #endregion Member variables
    }
}
