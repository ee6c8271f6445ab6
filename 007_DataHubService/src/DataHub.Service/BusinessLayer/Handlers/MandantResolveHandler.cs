using RENBETIX.Extensions.Authentication.Abstracts.Interfaces;
using System;

namespace DataHub.Service.BusinessLayer.Handlers
{
    public class MandantResolveHandler : IMandantResolveHandler
    {
        /// <summary>
        /// Der DataHub führt keine Mandanten-Tabelle, er speichert nur den MandantToken: keine Mandanten-Id.
        /// </summary>
        public Guid? Resolve(string mandantToken)
        {
            return null;
        }
    }
}
