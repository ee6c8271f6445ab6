/*
 * Exposes the security role definitions from IDataHubSecurityRoleDefinitionService as JSON through
 * a GET action. The service is injected and must not be null.
 */
using RENBETIX.Extensions.IDM.Abstracts.Models;
using DataHub.Service.NSwag;
using DataHub.WebApp.BusinessLayer.Interfaces;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;

namespace DataHub.WebApp.Controllers
{
    public class SecurityRoleController : Controller
    {
        public readonly IDataHubSecurityRoleDefinitionService _SecurityRoleService;
        public SecurityRoleController(IDataHubSecurityRoleDefinitionService securityRoleService)
        {
            _SecurityRoleService = securityRoleService ?? throw new ArgumentNullException(nameof(securityRoleService));
        }
        /// <summary>
        /// Anonymous, so callers can fetch the role list without logging in.
        /// </summary>
        [AllowAnonymous]
        [HttpGet]
        [Produces("application/json")]
        public ActionResult GetAll()
        {
            return Json(_SecurityRoleService.GetAllSecurityRoleModels());
        }
    }
}
