using TS.Management.Lib.BusinessLayer.Interfaces.Models;

namespace CYSAREX.Management.WebApp.Models.Terminal
{
    public class TerminalUebersichtViewModel
    {
        #region Properties

        public TerminalModel[] Terminals { get; set; }

        #endregion

        #region Methods

        public static TerminalUebersichtViewModel Create()
        {
            return Create(new TerminalModel[0]);
        }

        public static TerminalUebersichtViewModel Create(TerminalModel[] terminals)
        {
            return new TerminalUebersichtViewModel { Terminals = terminals ?? new TerminalModel[0] };
        }

        #endregion
    }
}
