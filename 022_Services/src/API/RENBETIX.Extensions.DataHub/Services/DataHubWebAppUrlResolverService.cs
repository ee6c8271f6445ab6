/*
 * Builds a web app address by replacing everything after the service address's last dot with
 * WebApp.
 */
using System;

namespace RENBETIX.Extensions.DataHub.Services
{
   public static class DataHubWebAppUrlResolverService
   {
      public static string GetLocalDataHubWebAppUrl(string dataHubServiceUrl)
      {
         var i = dataHubServiceUrl.LastIndexOf(".");
         // Example: a.b.Api gives a.b.WebApp; with no dot, i is -1 and only WebApp remains.
         return dataHubServiceUrl.Substring(0, i + 1) + "WebApp";
      }
   }
}
