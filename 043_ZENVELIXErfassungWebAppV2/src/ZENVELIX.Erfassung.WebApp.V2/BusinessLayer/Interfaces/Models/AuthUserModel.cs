using RENBETIX.Extensions.Authentication.Abstracts.Models;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Enums;

namespace ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models
{
    public class AuthUserModel
    {
        public DataHubConfigurationEnum DataHubConfiguration { get; set; }

        public string AuthToken { get; set; }

        public bool IsJwt { get; set; }

        public string MandantToken { get; set; }

        public string UserName { get; set; }

        public string UserIdentity { get; set; }

        public bool HasWebAppService { get; set; }

        public SecurityroleModel[] SecurityroleModels { get; set; }
    }
}
