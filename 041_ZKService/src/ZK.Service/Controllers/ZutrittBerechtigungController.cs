/*
 * Web API controller with two POST actions that return a person's access permissions, one by
 * person access profile id and one by person id. Each action takes the principal from the current
 * HTTP context, resolves IZutrittBerechtigungService from the Unity container on every call and
 * delegates to it.
 */
using System;
using System.Web;
using System.Web.Http;

using RENBETIX.Extensions.Authentication.Abstracts.Models;

using Unity;

using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Models;

namespace ZK.Service.Controllers
{
    /// <summary>
    ///     Zutrittberechtigung Api-Controller.
    /// </summary>
    public class ZutrittBerechtigungController : ApiController
    {
        #region API

        [HttpPost]
        [ActionName("GetPersonZutrittBerechtigungen")]
        public PersonZKZutrittberechtigungModel[] GetPersonZutrittBerechtigungen(Guid personZutrittsprofilId)
        {
            // Without an HTTP context the null-conditional yields null and the cast passes it on
            // as null; a User of another principal type makes the cast throw InvalidCastException.
            AuthPrincipalModel apModel = (AuthPrincipalModel) HttpContext.Current?.User;

            IZutrittBerechtigungService zutrittBerechtigungService =
                UnityConfig.GetConfiguredContainer().Resolve<IZutrittBerechtigungService>();

            return zutrittBerechtigungService.GetPersonZutrittBerechtigungen(personZutrittsprofilId, apModel);
        }

        [HttpPost]
        [ActionName("GetPersonZutrittBerechtigungForPerson")]
        public PersonZKZutrittberechtigungModel[] GetPersonZutrittBerechtigungForPerson(Guid personId)
        {
            AuthPrincipalModel apModel = (AuthPrincipalModel)HttpContext.Current?.User;

            IZutrittBerechtigungService zutrittberechtigung =
                UnityConfig.GetConfiguredContainer().Resolve<IZutrittBerechtigungService>();

            return zutrittberechtigung.GetPersonZutrittBerechtigungForPerson( personId, apModel);
        }

        #endregion
    }
}
