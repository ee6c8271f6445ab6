/*
 * Exposes create, read, update and delete actions for ZeitzoneModel records over HTTP POST, each a
 * thin pass-through to an IZeitzoneService resolved from the Unity container inside every call.
 * Each action reads the current user as an AuthPrincipalModel and hands it to the service along
 * with the request data, so any filtering or permission checks happen in the service, not here.
 * The controller holds no fields, so calls share no state inside it.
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
  public class ZeitzoneController : ApiController
  {
    [HttpPost, ActionName("Get")]
    public ZeitzoneModel Get(Guid zeitzoneId)
    {
      // If HttpContext.Current is null the principal becomes null, and if User holds some other
      // IPrincipal type the explicit cast throws InvalidCastException before the service is
      // reached.
      var authPrincipal = (AuthPrincipalModel)HttpContext.Current?.User;

      // service von UnityContainer holen
      var service = UnityConfig.GetConfiguredContainer().Resolve<IZeitzoneService>();

      return service.Get(zeitzoneId, authPrincipal);
    }

    [HttpPost, ActionName("GetAll")]
    public ZeitzoneModel[] GetAll()
    {
      var authPrincipal = (AuthPrincipalModel)HttpContext.Current?.User;

      // service von UnityContainer holen
      var service = UnityConfig.GetConfiguredContainer().Resolve<IZeitzoneService>();

      return service.GetAll(authPrincipal);
    }

    /// <summary>
    /// Anlegen einer neuen <see cref="ZeitzoneModel"/>
    /// </summary>
    [HttpPost, ActionName("Add")]
    public ZeitzoneModel Add(ZeitzoneModel addZeitzoneModel)
    {
      var authPrincipal = (AuthPrincipalModel)HttpContext.Current?.User;

      // service von UnityContainer holen
      var service = UnityConfig.GetConfiguredContainer().Resolve<IZeitzoneService>();

      return service.Add(addZeitzoneModel, authPrincipal);
    }

    /// <summary>
    /// Bearbeiten einer <see cref="ZeitzoneModel"/>
    /// </summary>
    [HttpPost, ActionName("Edit")]
    public ZeitzoneModel Edit(ZeitzoneModel editZeitzoneModel)
    {
      var authPrincipal = (AuthPrincipalModel)HttpContext.Current?.User;

      // service von UnityContainer holen
      var service = UnityConfig.GetConfiguredContainer().Resolve<IZeitzoneService>();

      return service.Edit(editZeitzoneModel, authPrincipal);
    }

    /// <summary>
    /// löscht eine <see cref="ZeitzoneModel"/>
    /// </summary>
    [HttpPost, ActionName("Delete")]
    public void Delete(Guid zeitzoneId)
    {
      var authPrincipal = (AuthPrincipalModel)HttpContext.Current?.User;

      // service von UnityContainer holen
      var service = UnityConfig.GetConfiguredContainer().Resolve<IZeitzoneService>();

      // The action returns nothing, so a caller learns of a failed delete only through an
      // exception raised by the service.
      service.Delete(zeitzoneId, authPrincipal);
    }
  }
}
