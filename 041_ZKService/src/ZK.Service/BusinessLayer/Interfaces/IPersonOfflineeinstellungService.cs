/*
 * Declares add and edit of a person's offline settings. Both take a ZKDBEntities instance from the
 * caller, so the work runs on a context the caller supplies rather than on one created here.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface IPersonOfflineeinstellungService
    {
        void AddForPerson(PersonZKModel personZKModel, AuthPrincipalModel apModel, ZKDBEntities dbContext);

        void EditForPerson(PersonZKModel personZKModel, AuthPrincipalModel apModel, ZKDBEntities dbContext);
    }
}
