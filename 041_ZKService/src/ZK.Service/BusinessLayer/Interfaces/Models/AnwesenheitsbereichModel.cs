/*
 * Data carrier for an Anwesenheitsbereich: a name plus system and dashboard-visibility flags, with
 * the common fields from DefaultModel.
 */
namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    using ZK.Service;
    using ZK.Service.BusinessLayer.Interfaces.Enums;

    public class AnwesenheitsbereichModel : DefaultModel
    {
        #region public properties

        public string Name { get; set; }
        public bool IsSystem { get; set; }
        public bool IsVisibleDashboard { get; set; }
        #endregion


    }
}
