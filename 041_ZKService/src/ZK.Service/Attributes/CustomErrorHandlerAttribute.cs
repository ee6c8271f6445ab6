/*
 * Exception filter that logs the failing controller action, plus one level of inner exception, and
 * replaces the response with a plain-text body holding the exception message.
 */
using log4net;
using System;
using System.Net;
using System.Net.Http;
using System.Web.Http.Filters;

namespace ZK.Service.Attributes
{
    public class CustomErrorHandlerAttribute : ExceptionFilterAttribute
    {
        private static ILog _Log = LogManager.GetLogger(typeof(CustomErrorHandlerAttribute));

        public override void OnException(HttpActionExecutedContext filterContext)
        {
            base.OnException(filterContext);

            // There is nothing to translate when the action completed without an exception.
            if (filterContext?.Exception == null)
                return;

            string controllerName = filterContext.ActionContext.ActionDescriptor.ControllerDescriptor.ControllerName;
            string actionName = filterContext.ActionContext.ActionDescriptor.ActionName;

            // The controller name is logged with a Controller suffix, so ZK and GetAll give
            // "ZKController.GetAll".
            _Log.Error(controllerName + "Controller." + actionName, filterContext.Exception);
            if (filterContext.Exception.InnerException != null)
                _Log.Error("InnerException", filterContext.Exception.InnerException);

            // The type comparison is exact: only UnauthorizedAccessException itself maps to 401,
            // while its subclasses and every other exception become 500.
            if (filterContext.Exception.GetType() == typeof(UnauthorizedAccessException))
            {
                filterContext.Response = new HttpResponseMessage(HttpStatusCode.Unauthorized);
                filterContext.Response.Content = new StringContent(filterContext.Exception.Message);
            }
            else
            {
                filterContext.Response = new HttpResponseMessage(HttpStatusCode.InternalServerError);
                filterContext.Response.Content = new StringContent(filterContext.Exception.Message);
            }
        }
    }
}
