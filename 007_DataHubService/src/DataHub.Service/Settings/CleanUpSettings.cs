/*
 * Settings for one clean-up rule: item type, data direction, days to keep and a keep-latest flag.
 */
using DataHub.Service.BusinessLayer.Models;

namespace DataHub.Service.Settings
{
    public class CleanUpSettings
    {
        public string Type { get; set; }

        public int  KeepDays { get; set; }

        public DataDirectionEnum Direction { get; set; }

        public bool KeepLatest { get; set; }
    }
}
