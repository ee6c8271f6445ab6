/*
 * Declares reading and editing of one settings record; neither call takes an id, so the
 * AuthPrincipalModel alone identifies the record.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using ZK.Service.BusinessLayer.Interfaces.Models;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface IAnlageneinstellungService
    {
        AnlageneinstellungModel Get(AuthPrincipalModel apModel);

        AnlageneinstellungModel Edit(AnlageneinstellungModel anlageEinstellungModel, AuthPrincipalModel apModel);
    }
}
