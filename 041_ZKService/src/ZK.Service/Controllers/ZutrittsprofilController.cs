/*
 * Serves ZutrittsprofilModel records through HTTP POST actions that forward to an
 * IZutrittsprofilService, resolved anew from the Unity container inside each action. The read,
 * create, edit and delete actions each pair the Guid or model taken from the request with the
 * caller's AuthPrincipalModel and return the matching service method's result unchanged.
 * GetAllAnzahlUsed takes no input beyond the principal and returns ZutrittsprofilAnzahlUsedModel
 * entries rather than plain profiles.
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
  public class ZutrittsprofilController : ApiController
  {
    /// <summary>
    /// As a simple type, zutrittsprofilId is bound from the URI under Web API's default rules even
    /// though the action is a POST, while model parameters such as the one in Add come from the
    /// request body.
    /// </summary>
    [HttpPost, ActionName("Get")]
    public ZutrittsprofilModel Get(Guid zutrittsprofilId)
    {
      // The principal is null when there is no current HttpContext, and the cast throws if User
      // holds a principal of another type.
      var authPrincipal = (AuthPrincipalModel)HttpContext.Current?.User;

      // service von UnityContainer holen
      var service = UnityConfig.GetConfiguredContainer().Resolve<IZutrittsprofilService>();

      return service.Get(zutrittsprofilId, authPrincipal);
    }

    [HttpPost, ActionName("GetAll")]
    public ZutrittsprofilModel[] GetAll()
    {
      var authPrincipal = (AuthPrincipalModel)HttpContext.Current?.User;

      // service von UnityContainer holen
      var service = UnityConfig.GetConfiguredContainer().Resolve<IZutrittsprofilService>();

      return service.GetAll(authPrincipal);
    }

    [HttpPost, ActionName("Add")]
    public ZutrittsprofilModel Add(ZutrittsprofilModel zutrittsprofilModel)
    {
      var authPrincipal = (AuthPrincipalModel)HttpContext.Current?.User;

      // service von UnityContainer holen
      var service = UnityConfig.GetConfiguredContainer().Resolve<IZutrittsprofilService>();

      return service.Add(zutrittsprofilModel, authPrincipal);
    }

    [HttpPost, ActionName("Edit")]
    public ZutrittsprofilModel Edit(ZutrittsprofilModel zutrittsprofilModel)
    {
      var authPrincipal = (AuthPrincipalModel)HttpContext.Current?.User;

      // service von UnityContainer holen
      var service = UnityConfig.GetConfiguredContainer().Resolve<IZutrittsprofilService>();

      return service.Edit(zutrittsprofilModel, authPrincipal);
    }

    [HttpPost, ActionName("Delete")]
    public void Delete(Guid zutrittsprofilId)
    {
      var authPrincipal = (AuthPrincipalModel)HttpContext.Current?.User;

      // service von UnityContainer holen
      var service = UnityConfig.GetConfiguredContainer().Resolve<IZutrittsprofilService>();

      service.Delete(zutrittsprofilId, authPrincipal);
    }

    /// <summary>
    /// LOEPP-4202: Zeitprofile im Backend-UI
    /// Abrufen aller Zutrittsprofile des Mandanten gemeinnsam mit Anzahlen der verwendeten Türen.
    /// </summary>
    /// <returns>a list of <see cref="ZutrittsprofilAnzahlUsedModel"/>.</returns>
    [HttpPost, ActionName("GetAllAnzahlUsed")]
    public ZutrittsprofilAnzahlUsedModel[] GetAllAnzahlUsed()
    {
      var authPrincipal = (AuthPrincipalModel)HttpContext.Current?.User;

      // service von UnityContainer holen
      var service = UnityConfig.GetConfiguredContainer().Resolve<IZutrittsprofilService>();

      return service.GetAllAnzahlUsed(authPrincipal);
    }
  }
}
