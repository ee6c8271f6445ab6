// Stands in for RENBETIX.TService.BusinessLayer.Interface.SelectListModel, EntranceModel and MappingTEExtendedModel of the TService host (absent): a select list of a terminal, an entrance of a terminal, a mapping of an input to a TE column.
using System.Collections.Generic;

namespace RENBETIX.TService.BusinessLayer.Interface
{
    public class SelectListModel
    {
        public int SelectListId { get; set; }

        public string Name { get; set; }

        public List<int> DeviceIds { get; set; } = new List<int>();
    }

    public class EntranceModel
    {
        public int EntranceId { get; set; }

        public int DeviceId { get; set; }

        public int? RefDoorDeviceId { get; set; }

        public int? RefReaderDeviceId { get; set; }
    }

    public class MappingTEExtendedModel
    {
        public int DeviceId { get; set; }

        public string SourceKeyName { get; set; }

        public string DestinationTEColumnName { get; set; }
    }
}
