namespace RENBETIX.Extensions.Linq
{
}

namespace RENBETIX.Extensions.Security.Data
{
}

namespace RENBETIX.Extensions.Abstracts.Models
{
}

namespace RENBETIX.Extensions.Authentication.Interfaces
{
}

namespace ZK.Service.BusinessLayer.Interfaces.Common.Common
{
}
