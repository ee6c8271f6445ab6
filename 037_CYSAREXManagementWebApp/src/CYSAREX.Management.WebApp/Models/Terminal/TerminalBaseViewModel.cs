using CYSAREX.Management.WebApp.App_Start;
using TS.Management.Lib.BusinessLayer.Interfaces.Models;

namespace CYSAREX.Management.WebApp.Models.Terminal
{
    public class TerminalBaseViewModel
    {
        #region Properties

        public int DeviceId { get; set; }

        public string DeviceType { get; set; }

        public string Description { get; set; }

        public string SerialNo { get; set; }

        public long TGroup { get; set; }

        public bool Enabled { get; set; }

        public string IPAdress { get; set; }

        public string DeviceAdress { get; set; }

        public string MandantToken { get; set; }

        public string[] DeviceTypes { get; set; }

        public long[] TerminalGroups { get; set; }

        #endregion

        #region Methods

        public static TerminalBaseViewModel Create(string[] deviceTypes, long[] terminalGroups)
        {
            return new TerminalBaseViewModel { Enabled = true, TGroup = 1, DeviceTypes = deviceTypes, TerminalGroups = terminalGroups };
        }

        public static TerminalBaseViewModel CreateFromModel(TerminalModel terminalModel, string[] deviceTypes, long[] terminalGroups)
        {
            TerminalBaseViewModel viewModel = AutoMapperConfig.GetMapper().Map<TerminalBaseViewModel>(terminalModel);
            viewModel.DeviceTypes = deviceTypes;
            viewModel.TerminalGroups = terminalGroups;
            return viewModel;
        }

        public TModel WriteModel<TSelf, TModel>() where TSelf : TerminalBaseViewModel
        {
            return AutoMapperConfig.GetMapper().Map<TSelf, TModel>((TSelf)this);
        }

        #endregion
    }
}
