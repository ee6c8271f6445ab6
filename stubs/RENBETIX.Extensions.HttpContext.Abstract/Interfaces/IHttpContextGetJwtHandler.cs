// Stand-in for RENBETIX.Extensions.HttpContext.Abstract (package of the maker, not available): JWT of the current request.
namespace RENBETIX.Extensions.HttpContext.Abstract.Interfaces
{
    public interface IHttpContextGetJwtHandler
    {
        /// <summary>JWT of the authenticated user of the current request</summary>
        string GetJwt();
    }
}
