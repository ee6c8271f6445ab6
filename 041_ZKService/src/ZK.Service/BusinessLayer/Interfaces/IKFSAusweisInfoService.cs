/*
 * Declares ID-card info lookups keyed by project code and mandant token, either one entry by uId
 * or all entries, plus add, replace and display-name update. These calls take and return the model
 * and no principal.
 */
using ZK.Service.BusinessLayer.Interfaces.Models;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface IKFSAusweisInfoService
    {
        DORDALIXAusweisInfoModel GetByUid(int projectCode, string uId, string mandantToken);

        DORDALIXAusweisInfoModel[] GetAll(int projectCode, string mandantToken);

        DORDALIXAusweisInfoModel Add(DORDALIXAusweisInfoModel dordaLixAusweisInfoModel);

        DORDALIXAusweisInfoModel Replace(DORDALIXAusweisInfoModel dordaLixAusweisInfoModel);

        DORDALIXAusweisInfoModel UpdateAnzeigeName(DORDALIXAusweisInfoModel dordaLixAusweisInfoModel);
    }
}
