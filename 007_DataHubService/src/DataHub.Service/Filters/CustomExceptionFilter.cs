/*
 * Logs every exception that escapes an MVC action as an error, tagged with the route's controller
 * and action values. It never sets ExceptionHandled, so the exception still goes on to the
 * framework's normal error handling after the log entry.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.Extensions.Logging;
using System;

namespace DataHub.Service.Filters
{
    public class CustomExceptionFilter : IExceptionFilter
    {
        private readonly ILogger<CustomExceptionFilter> _logger;

        public CustomExceptionFilter(ILogger<CustomExceptionFilter> logger)
        {
            // Fails at construction when no logger is injected, so OnException can log without a
            // null check.
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        public void OnException(ExceptionContext context)
        {
            var controller = context.RouteData.Values["controller"];
            var action = context.RouteData.Values["action"];
            // Passing the exception object keeps its stack trace in the entry; a missing route
            // value prints as empty text, for example "/".
            _logger.LogError(context.Exception, $"{controller}/{action}");
        }
    }
}
