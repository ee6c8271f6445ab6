/*
 * Exposes ZutrittsprofilEingangZeitzoneModel entries through HTTP POST actions that forward to an
 * IZutrittsprofilEingangZeitzoneService resolved from the Unity container in each call. Listing is
 * scoped by a Zutrittsprofil id, while single entries are read and removed by their own id and
 * assigned or edited by passing a model. A duplicate check returns the service's bool verdict for
 * a given model. Each action passes the caller's AuthPrincipalModel to the service, and the
 * controller adds no validation of its own.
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
  public class ZutrittsprofilEingangZeitzoneController : ApiController
  {
    [HttpPost, ActionName("GetAll")]
    public ZutrittsprofilEingangZeitzoneModel[] GetAll(Guid zutrittsprofilId)
    {
      // A missing HttpContext yields a null principal, and a User of another principal type makes
      // this cast throw.
      var authPrincipal = (AuthPrincipalModel)HttpContext.Current?.User;

      // service von UnityContainer holen
      var service = UnityConfig.GetConfiguredContainer().Resolve<IZutrittsprofilEingangZeitzoneService>();

      // The third argument is fixed to true here, so clients of this action cannot choose the
      // other value the service method accepts.
      return service.GetAllForZutrittsprofil(zutrittsprofilId, authPrincipal, true);
    }

    [HttpPost, ActionName("Get")]
    public ZutrittsprofilEingangZeitzoneModel Get(Guid zutrittsprofilEingangZeitzoneId)
    {
      var authPrincipal = (AuthPrincipalModel)HttpContext.Current?.User;

      // service von UnityContainer holen
      var service = UnityConfig.GetConfiguredContainer().Resolve<IZutrittsprofilEingangZeitzoneService>();

      return service.Get(zutrittsprofilEingangZeitzoneId, authPrincipal);
    }

    [HttpPost, ActionName("AssignEingangZeitzone")]
    public void AssignEingangZeitzone(ZutrittsprofilEingangZeitzoneModel eingangZeitzoneModel)
    {
      var authPrincipal = (AuthPrincipalModel)HttpContext.Current?.User;

      // service von UnityContainer holen
      var service = UnityConfig.GetConfiguredContainer().Resolve<IZutrittsprofilEingangZeitzoneService>();

      // Nothing is returned, and this action does not call CheckForDuplicate first, so rejecting a
      // duplicate assignment is left to the service.
      service.AssignEingangZeitzone(eingangZeitzoneModel, authPrincipal);
    }

    [HttpPost, ActionName("RemoveEingangZeitzone")]
    public void RemoveEingangZeitzone(Guid eingangZeitzoneId)
    {
      var authPrincipal = (AuthPrincipalModel)HttpContext.Current?.User;

      // service von UnityContainer holen
      var service = UnityConfig.GetConfiguredContainer().Resolve<IZutrittsprofilEingangZeitzoneService>();

      service.RemoveEingangZeitzone(eingangZeitzoneId, authPrincipal);
    }

    [HttpPost, ActionName("Edit")]
    public ZutrittsprofilEingangZeitzoneModel Edit(ZutrittsprofilEingangZeitzoneModel eingangZeitzoneModel)
    {
      var authPrincipal = (AuthPrincipalModel)HttpContext.Current?.User;

      // service von UnityContainer holen
      var service = UnityConfig.GetConfiguredContainer().Resolve<IZutrittsprofilEingangZeitzoneService>();

      return service.Edit(eingangZeitzoneModel, authPrincipal);
    }

    [HttpPost, ActionName("CheckForDuplicate")]
    public bool CheckForDuplicate(ZutrittsprofilEingangZeitzoneModel eingangZeitzoneModel)
    {
      var authPrincipal = (AuthPrincipalModel)HttpContext.Current?.User;

      // service von UnityContainer holen
      var service = UnityConfig.GetConfiguredContainer().Resolve<IZutrittsprofilEingangZeitzoneService>();

      return service.CheckForDuplicate(eingangZeitzoneModel, authPrincipal);
    }
  }
}
