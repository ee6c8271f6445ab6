/*
 * Maps a mandant token to the mandant's Guid and caches successful lookups in a thread-safe
 * dictionary for the life of the handler instance. Resolve validates the input and logs and
 * rethrows failures. InternalResolve checks the cache first and falls back to
 * IMandantService.GetByToken.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Interfaces;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Concurrent;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Models;

namespace ZK.Service.BusinessLayer.Handlers
{
    public class MandantResolveHandler : IMandantResolveHandler
    {
        private readonly ILogger<MandantResolveHandler> _Logger;
        private readonly IServiceProvider _ServiceProvider;
        private readonly IMandantService _MandantService;
        /// <summary>
        /// Holds only tokens that resolved to a mandant; entries are never removed, so a mandant's
        /// Id is served from here after its first lookup.
        /// </summary>
        private ConcurrentDictionary<string, Guid> _MandantIdCache;

        public MandantResolveHandler(
                   ILogger<MandantResolveHandler> logger,
                   IServiceProvider serviceProvider,
                   IMandantService mandantService)
        {
            _Logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _ServiceProvider = serviceProvider ?? throw new ArgumentNullException(nameof(serviceProvider));
            _MandantService = mandantService ?? throw new ArgumentNullException(nameof(mandantService));

            _MandantIdCache = new ConcurrentDictionary<string, Guid>();
        }

        public Guid? Resolve(string mandantToken)
        {
            _Logger.LogTrace("Enter MandantResolveHandler.Resolve ...");

            // Empty and whitespace-only tokens are rejected too, though with
            // ArgumentNullException.
            if (string.IsNullOrWhiteSpace(mandantToken))
                throw new ArgumentNullException(nameof(mandantToken));

            try
            {
                return InternalResolve(mandantToken);
            }
            catch (Exception ex)
            {
                _Logger.LogError(ex, "Error while getting mandantId for mandantToken '" + mandantToken + "'");
                throw;
            }
            finally
            {
                _Logger.LogTrace("Leave MandantResolveHandler.Resolve");
            }
        }

        private Guid? InternalResolve(string mandantToken)
        {
            Guid mandantId;

            if (_MandantIdCache.TryGetValue(mandantToken, out mandantId))
                return mandantId;

            MandantModel mandant = _MandantService.GetByToken(mandantToken);
            // Unknown tokens are not cached, so each repeated call for them reaches the mandant
            // service again.
            if (mandant == null)
                return null;

            // TryAdd fails when another caller cached the same token between the lookup above and
            // this line; this call still returns the Id it loaded itself.
            if (!_MandantIdCache.TryAdd(mandantToken, mandant.Id))
                _Logger.LogInformation($"mandantId '{mandant.Id}' already exists for mandantToken '{mandantToken}' in dictionary");

            return mandant.Id;
        }
    }
}
