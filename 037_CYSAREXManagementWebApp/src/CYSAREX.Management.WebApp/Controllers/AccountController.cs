using log4net;
using System;
using System.Web.Mvc;
using System.Web.Security;
using CYSAREX.Management.WebApp.App_Start;
using CYSAREX.Management.WebApp.BusinessLayer.Interfaces;
using CYSAREX.Management.WebApp.Models.Account;
using Unity;

namespace CYSAREX.Management.WebApp.Controllers
{
    public class AccountController : Controller
    {
        private static ILog _Log = LogManager.GetLogger(typeof(AccountController));

        public ActionResult Login(string returnUrl)
        {
            return View(new LoginViewModel { ReturnUrl = returnUrl });
        }

        [HttpPost]
        public ActionResult Login(LoginViewModel loginViewModel)
        {
            try
            {
                if (UnityConfig.GetConfiguredContainer().Resolve<IAuthenticationTSService>().Authenticate(loginViewModel.Username, loginViewModel.Password))
                {
                    FormsAuthentication.SetAuthCookie(loginViewModel.Username, false);
                    if (Url.IsLocalUrl(loginViewModel.ReturnUrl))
                    {
                        return Redirect(loginViewModel.ReturnUrl);
                    }
                    return RedirectToAction("Index", "Terminal");
                }

                _Log.Info($"Anmeldung von '{loginViewModel.Username}' abgelehnt.");
                ModelState.AddModelError("", WebAppText.Error_Login);
            }
            catch (Exception exception)
            {
                _Log.Error("", exception);
                ModelState.AddModelError("", exception.Message);
            }

            return View(loginViewModel);
        }
    }
}
