// Stands in for the TService host's select list and TE column mapping services over its database (tables SelectLists, MappingTEExtended; absent): held in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using RENBETIX.TService.BusinessLayer.Interface;

namespace RENBETIX.TService.PersistenceLayer.Service
{
    public class SelectListService : ISelectListService
    {
        private readonly List<SelectListModel> _SelectLists;

        public SelectListService(IEnumerable<SelectListModel> selectLists)
        {
            _SelectLists = (selectLists ?? throw new ArgumentNullException(nameof(selectLists))).ToList();
        }

        public SelectListModel Get(int selectListId)
        {
            return _SelectLists.FirstOrDefault(s => s.SelectListId == selectListId);
        }

        public SelectListModel[] GetAllForTerminal(int deviceId)
        {
            return _SelectLists.Where(s => s.DeviceIds.Contains(deviceId)).ToArray();
        }
    }

    public class MappingTEExtendedService : IMappingTEExtendedService
    {
        private readonly List<MappingTEExtendedModel> _Mappings;

        public MappingTEExtendedService(IEnumerable<MappingTEExtendedModel> mappings)
        {
            _Mappings = (mappings ?? throw new ArgumentNullException(nameof(mappings))).ToList();
        }

        public MappingTEExtendedModel[] GetAll()
        {
            return _Mappings.ToArray();
        }
    }
}
