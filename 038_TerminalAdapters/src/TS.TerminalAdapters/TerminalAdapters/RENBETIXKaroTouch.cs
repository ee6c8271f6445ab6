/*
 * Defines a terminal adapter type that takes all of its behaviour from RENBETIXKaro and adds no
 * members of its own. Its only code is a constructor that passes every injected service and the
 * terminal model straight to the base constructor.
 */
using RENBETIX.TService.BusinessLayer.Interface;
using RENBETIX.TService.ComponentDataHub.Interfaces.ClientServices;
using RENBETIX.TService.ComponentDataHub.Interfaces;

namespace TS.TerminalAdapters.TerminalAdapters
{
    /// <summary>
    /// RENBETIXKaroTouch
    /// </summary>
    public class RENBETIXKaroTouch : RENBETIXKaro
    {
        /// <summary>
        /// The parameters are forwarded in the same order as they are declared. Any change to the
        /// base constructor signature has to be repeated here, because this class keeps none of the
        /// services itself.
        /// </summary>
        public RENBETIXKaroTouch(IIdCardService idCardService, 
                            ITerminalService terminalService,
                            ITerminalEventService terminalEventService,
                            TerminalModel terminalModel,
                            IZeiterfassungsprofilService zeiterfassungsprofilService,
                            ISelectListService selectListService,
                            IIdentityManagementClientFactoryService identityManagementClientFactoryService,
                            IAuthenticationService authenticationLocalClientService,
                            IMappingTEExtendedService selectListTEMappingService,
                            IDeviceAuthenticationV2Service deviceAuthenticationV2Service,
                            IDataHubConnectionService dataHubConnectionService)
                         : base(idCardService, 
                                terminalService, 
                                terminalEventService, 
                                terminalModel, 
                                zeiterfassungsprofilService,
                                selectListService,
                                identityManagementClientFactoryService,
                                authenticationLocalClientService,
                                selectListTEMappingService,
                                deviceAuthenticationV2Service,
                                dataHubConnectionService)
        {
        }
    }
}
