using CYSAREX.Management.WebApp.App_Start;
using TS.Management.Lib.BusinessLayer.Interfaces.Models;

namespace CYSAREX.Management.WebApp.Models.Terminal
{
    public class TimiViewModel : TerminalBaseViewModel
    {
        #region Properties

        public bool PauseFGEnabled { get; set; }

        public int? RefIdSelectListFG { get; set; }

        public int? BookLockTimeOut { get; set; }

        public int? BookOkTimeOut { get; set; }

        public int? PinLen { get; set; }

        public int? EventLogMode { get; set; }

        public bool AlleAusweiseBuchenEnabled { get; set; }

        public bool? BookSecondsEnabled { get; set; }

        public bool? BookLogicalOrder { get; set; }

        public bool? InfoDisplayMode { get; set; }

        public bool? HandlingErrorMode { get; set; }

        public int[] BookLockTimeOuts { get; set; }

        public int[] BookOkTimeOuts { get; set; }

        public int[] PinLens { get; set; }

        #endregion

        #region Methods

        public static TimiViewModel CreateFromModel(TerminalModel terminalModel, string[] deviceTypes, long[] terminalGroups,
            int[] bookLockTimeOuts, int[] bookOkTimeOuts, int[] pinLens, int bookLockDefault, int bookOkDefault, int pinLenDefault)
        {
            TimiViewModel viewModel = AutoMapperConfig.GetMapper().Map<TimiViewModel>(terminalModel);
            viewModel.DeviceTypes = deviceTypes;
            viewModel.TerminalGroups = terminalGroups;
            viewModel.BookLockTimeOuts = bookLockTimeOuts;
            viewModel.BookOkTimeOuts = bookOkTimeOuts;
            viewModel.PinLens = pinLens;
            viewModel.BookLockTimeOut = viewModel.BookLockTimeOut ?? bookLockDefault;
            viewModel.BookOkTimeOut = viewModel.BookOkTimeOut ?? bookOkDefault;
            viewModel.PinLen = viewModel.PinLen ?? pinLenDefault;
            viewModel.PauseFGEnabled = viewModel.RefIdSelectListFG != null;
            return viewModel;
        }

        #endregion
    }
}
