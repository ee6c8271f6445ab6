/*
 * Maps a mandant token to a Guid id; the nullable result allows no match.
 */
using System;

namespace RENBETIX.Extensions.Authentication.Abstracts.Interfaces
{
    public interface IMandantResolveHandler
    {
        Guid? Resolve(string mandantToken);
    }
}
