/*
 * Inherits every endpoint from BaseApiHealthController and adds none.
 */
using RENBETIX.Extensions.Controllers;

namespace ZK.Service.Controllers
{
    public class HealthController : BaseApiHealthController
    {
    }
}
