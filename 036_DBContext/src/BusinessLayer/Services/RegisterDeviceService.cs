/*
 * Registers terminals in identity management (IDM) and mirrors each registration in the local
 * TerminalAuthentication table. CreateTerminalAuthenticationModel checks that the terminal exists,
 * has a device token and is not claimed by another Mandant, then prepares the model. Register
 * creates a new GUID secret, edits or adds the IDM entry with it, upserts the local row and reads
 * it back. It then authenticates with the stored secret. Unregister authenticates the same way to
 * get a token, deletes the IDM entry, and in a finally block always removes the local row.
 */
using AutoMapper;
using IdentityManagement.Service.NSwag;
using log4net;
using System;
using System.Linq;
using TS.Management.Lib.BusinessLayer.Interfaces;
using TS.Management.Lib.BusinessLayer.Interfaces.Models;
using TS.Management.Lib.DBContext;

namespace TS.Management.Lib.BusinessLayer.Services
{
    public class RegisterDeviceService : IRegisterDeviceService
    {
        /// <summary>
        /// Logs under the HardwareService logger category.
        /// </summary>
        private static readonly ILog _Log = LogManager.GetLogger(typeof(HardwareService));

        private readonly IDBContextFactory _DBContextFactory;
        private readonly IMapper _Mapper;
        private readonly IClientFactoryService _ClientFactoryService;
        private readonly IHardwareService _HardwareService;

        public RegisterDeviceService(IMapper mapper, IDBContextFactory dbContextFactory, IClientFactoryService clientFactoryService, IHardwareService hardwareService)
        {
            _Mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            _ClientFactoryService = clientFactoryService ?? throw new ArgumentNullException(nameof(clientFactoryService));
            _DBContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
            _HardwareService = hardwareService ?? throw new ArgumentNullException(nameof(hardwareService));
        }

        #region IRegisterDeviceService

        public TerminalAuthenticationModel CreateTerminalAuthenticationModel(AuthPrincipalModel authPrincipalModel, int deviceId)
        {
            if (authPrincipalModel == null) throw new ArgumentNullException(nameof(authPrincipalModel));

            // The terminal must exist and carry a DeviceToken, because that token is the key for
            // the IDM lookup.
            var terminalModel = _HardwareService.GetTerminal(deviceId);
            if (terminalModel == null)
                throw new ArgumentNullException($"TerminalModel DeviceId {deviceId} not found");

            if (string.IsNullOrWhiteSpace(terminalModel.DeviceToken))
                throw new ArgumentNullException($"Seriennummer/DeviceToken für Terminal nicht vorhanden.");

            var idmClientService = _ClientFactoryService.CreateIdentityManagementClient(
                                            authPrincipalModel.AuthToken,
                                            authPrincipalModel.IsJWT);
            if (idmClientService == null)
                throw new ArgumentNullException(nameof(idmClientService));

            IdmDeviceIdentityModelV2 idmGetMAT = GetMATByToken(idmClientService, terminalModel.DeviceToken);
            // A null lookup result is treated as free to register. Mandant tokens are compared
            // case-insensitively with the invariant culture. A null MandantToken on the principal
            // would throw NullReferenceException here.
            if (idmGetMAT != null && !authPrincipalModel.MandantToken.Equals(idmGetMAT.MandantToken, StringComparison.InvariantCultureIgnoreCase))
            {
                _Log.Error($"CreateRegisterDeviceModel Device {deviceId} Mandant '{authPrincipalModel.MandantToken}' ist bereits anderem Mandant zugeordnet.");
                throw new Exception("Registration failed. Terminal ist bereits einem anderen Mandanten zugeordnet.");
            }

            // DeviceAuthSecret is left unset here. Register fills it in.
            TerminalAuthenticationModel registerModel = new TerminalAuthenticationModel()
            {
                MandantToken = authPrincipalModel.MandantToken,
                MandantName = authPrincipalModel.MandantName,
                DeviceId = deviceId
            };

            return registerModel;
        }

        public TerminalAuthenticationModel Register(TerminalModel terminalModel, TerminalAuthenticationModel terminalAuthModel, AuthPrincipalModel authPrincipalModel)
        {
            if (terminalModel == null)
                throw new ArgumentNullException(nameof(terminalModel));
            if (terminalAuthModel == null)
                throw new ArgumentNullException(nameof(terminalAuthModel));
            // A null principal and a blank AuthToken are both rejected through the
            // null-conditional check.
            if (string.IsNullOrWhiteSpace(authPrincipalModel?.AuthToken))
                throw new ArgumentNullException(nameof(authPrincipalModel));
            if (string.IsNullOrWhiteSpace(terminalModel.DeviceToken))
                throw new ArgumentNullException(nameof(terminalModel.DeviceToken));

            var idmClientService = _ClientFactoryService.CreateIdentityManagementClient(
                                                                    authPrincipalModel.AuthToken,
                                                                    authPrincipalModel.IsJWT);
            if (idmClientService == null)
                throw new NullReferenceException(nameof(idmClientService));

            // Default Beschreibung eintragen falls nicht vorhanden
            if (string.IsNullOrWhiteSpace(terminalModel.Description))
                terminalModel.Description = $"{terminalModel.DeviceType} ({terminalModel.DeviceId})";

            // A new GUID is created on every call. It becomes both the IDM access token and the
            // stored DeviceAuthSecret, so registering again replaces the earlier secret.
            string newAccessToken = Guid.NewGuid().ToString();

            // Gerät bereits im IDM:
            IdmDeviceIdentityModelV2 idmGetMAT = GetMATByToken(idmClientService, terminalModel.DeviceToken);
            // An existing entry is edited in place. A null lookup result, which also covers a
            // failed lookup in the default client service, leads to an add.
            if (idmGetMAT != null)
            {
                // Update  
                idmGetMAT = EditMATInIDM(idmClientService, terminalModel, newAccessToken);
            }
            else
            {
                // Insert
                idmGetMAT = AddMATInIDM(idmClientService, terminalModel, newAccessToken);
            }

            // Either path can yield null. The local database is not touched in that case.
            if (idmGetMAT == null)
            {
                // Error
                var error = "Register DeviceIdentity null.";
                _Log.Error(error);
                throw new Exception(error);
            }

            // DeviceAuthSecret in die Registrationsdaten einfügen
            terminalAuthModel.DeviceAuthSecret = newAccessToken;

            // save in DB
            using (var entities = _DBContextFactory.CreateDBContext())
            {
                // The row is keyed by DeviceID, and only the first match is used.
                var existingData = entities.TerminalAuthentication.FirstOrDefault(t => t.DeviceID == terminalAuthModel.DeviceId);
                if (existingData == null)
                {
                    // Mapped from terminalAuthModel, which already carries the new secret.
                    existingData = _Mapper.Map<TerminalAuthentication>(terminalAuthModel);
                    entities.TerminalAuthentication.Add(existingData);
                }
                else
                {
                    // An existing row has only the Mandant data and the secret replaced.
                    existingData.MandantToken = terminalAuthModel.MandantToken;
                    existingData.MandantName = terminalAuthModel.MandantName;
                    existingData.DeviceAuthSecret = newAccessToken;
                }
                // Audit fields are stamped before saving, for both inserted and updated rows.
                entities.UpdateLastChangeAndModifier(existingData);
                entities.SaveChanges();
            }

            // Read back in a separate context to confirm that the row was saved.
            TerminalAuthenticationModel resultModel = GetAuthentication(terminalAuthModel.DeviceId);
            if (resultModel == null)
            {
                var error = "Register DeviceIdentity Registrierung fehlgeschlagen. Daten nicht gespeichert.";
                _Log.Error(error);
                throw new Exception(error);
            }

            // The returned token is discarded. An authentication failure is only logged by the
            // helper and does not fail the registration.
            AuthenticateMATV2(resultModel.DeviceId);

            _Log.Info($"Register Device '{resultModel.DeviceId}' registered successfully for Mandant '{resultModel.MandantToken}'.");
            return resultModel;
        }

        /// <summary>
        /// Returns null and logs an error when the device has no row. Register, Unregister and the
        /// authentication helper all rely on this null result.
        /// </summary>
        public TerminalAuthenticationModel GetAuthentication(int deviceId)
        {
            using (var entities = _DBContextFactory.CreateDBContext())
            {
                var terminalAuthEntities = entities.TerminalAuthentication
                        .FirstOrDefault(t => t.DeviceID == deviceId);
                if (terminalAuthEntities == null)
                {
                    _Log.Error($"Authentication for DeviceId {deviceId} not found.");
                    return null;
                }

                TerminalAuthenticationModel resultModel = _Mapper
                                    .Map<TerminalAuthenticationModel>(terminalAuthEntities);

                return resultModel;
            }
        }

        private void RemoveAuthentication(int deviceId)
        {
            using (var entities = _DBContextFactory.CreateDBContext())
            {
                TerminalAuthentication deviceSettings = entities.TerminalAuthentication
                    .Where(ds => ds.DeviceID == deviceId)
                    .FirstOrDefault();
                if (deviceSettings == null)
                {
                    // Kein Fehler nur info, das Gerät war vielleicht noch nie auf dem Server registriert
                    _Log.Info($"TerminalAuthentication for DeviceId {deviceId} not found.");
                }
                else
                {
                    entities.TerminalAuthentication.Remove(deviceSettings);
                }
                // SaveChanges runs even when nothing was removed, so a missing row is not an
                // error.
                entities.SaveChanges();
            }
        }

        #endregion IRegisterDeviceService

        #region Unregister

        /// <summary>
        /// Every early return and any exception still reaches the finally block, which removes the
        /// local row. Early exits skip the IDM delete, so the IDM entry can remain while the local
        /// registration is gone. Exceptions still propagate after the cleanup.
        /// </summary>
        public void Unregister(int deviceId)
        {
            try
            {
                // Is the device registered on the server at all
                TerminalAuthenticationModel authModel = GetAuthentication(deviceId);
                if (authModel == null)
                {
                    _Log.Warn($"Unregister Device not registered");
                    return;
                }

                // authenticate device
                string authtoken = AuthenticateMATV2(deviceId);
                if (string.IsNullOrWhiteSpace(authtoken))
                {
                    _Log.Error($"Unregister Device could not authenticate");
                    return;
                }

                // Try to delete the existing device
                bool isJWT = true;
                var idmClientService = _ClientFactoryService.CreateIdentityManagementClient(authtoken, isJWT);
                if (idmClientService == null)
                    throw new NullReferenceException(nameof(idmClientService));

                // The terminal is needed for its DeviceToken, which identifies the entry to
                // delete.
                var terminalModel = _HardwareService.GetTerminal(deviceId);
                if (terminalModel == null)
                {
                    _Log.Warn($"Unregister DeviceIdentity failed. terminalmodel null");
                    return;
                }

                DeleteMATFromIDM(idmClientService, terminalModel);
                _Log.Info($"Unregister DeviceIdentity deleted.");
            }
            finally
            {
                // Delete registration TerminalAuthentication
                RemoveAuthentication(deviceId);
                _Log.Info($"Unregister Registration deleted.");
            }
        }

        #endregion Unregister

        #region private helper

        /// <summary>
        /// Throws if no local row exists. Otherwise it sends the stored secret and Mandant token to
        /// the authentication client, and returns the token or null on failure.
        /// </summary>
        private string AuthenticateMATV2(int deviceId)
        {
            TerminalAuthenticationModel registerModel = GetAuthentication(deviceId);
            if (registerModel == null)
                throw new ArgumentNullException($"TerminalAuthentication not found.");

            var authSvcClient = _ClientFactoryService.CreateAuthenticationClient();
            var authtoken = authSvcClient.AuthenticateMATV2(registerModel.DeviceAuthSecret, registerModel.MandantToken);
            if (string.IsNullOrWhiteSpace(authtoken))
            {
                _Log.Error($"AuthenticateDevice Couldn't authenticate device. DeviceKey '{registerModel.DeviceId}' MandantToken '{registerModel.MandantToken}'");
                return null;
            }
            _Log.Debug($"AuthenticateDevice Device authenticated");
            return authtoken;
        }

        #endregion private helper

        #region Identity Management Client

        /// <summary>
        /// MAT ülber AccessToken holen inkl MAT Status
        /// </summary>
        private IdmDeviceIdentityModelV2 GetMATByToken(IIdentityManagementClientService idmClientService, string deviceToken)
        {
            if (idmClientService == null) throw new ArgumentNullException(nameof(idmClientService));
            if (string.IsNullOrWhiteSpace(deviceToken)) throw new ArgumentNullException(nameof(deviceToken));

            // The result, including null, passes through unchanged.
            return idmClientService.GetMATByToken(deviceToken);
        }

        /// <summary>
        /// Hinzufügen eines Device Matching accesstoken (ID-Managment)
        /// </summary>
        private IdmDeviceIdentityModelV2 AddMATInIDM(IIdentityManagementClientService idmClientService,
                                                TerminalModel terminalModel, string newAccessToken)
        {
            if (idmClientService == null) throw new ArgumentNullException(nameof(idmClientService));
            if (terminalModel == null) throw new ArgumentNullException(nameof(terminalModel));
            if (string.IsNullOrWhiteSpace(newAccessToken)) throw new ArgumentNullException(nameof(newAccessToken));

            // The device token is sent both as the MAT token and as the external token, and the
            // device type is sent as its enum name.
            IdmDeviceIdentityModelV2 newDevice = idmClientService.AddMAT(
                                    accessToken: newAccessToken,
                                    matToken: terminalModel.DeviceToken,
                                    matType: terminalModel.DeviceType.ToString(),
                                    externalToken: terminalModel.DeviceToken,
                                    description: terminalModel.Description);

            _Log.Debug($"RegisterDevice MAT added for Mandant '{newDevice?.MandantToken}' in IDM");

            return newDevice;
        }

        /// <summary>
        /// Aktualisieren eines Device Matching accesstoken (ID-Managment)
        /// </summary>
        private IdmDeviceIdentityModelV2 EditMATInIDM(IIdentityManagementClientService idmClientService,
                                            TerminalModel terminalModel, string newAccessToken)
        {
            if (idmClientService == null) throw new ArgumentNullException(nameof(idmClientService));
            if (terminalModel == null) throw new ArgumentNullException(nameof(terminalModel));
            if (string.IsNullOrWhiteSpace(newAccessToken)) throw new ArgumentNullException(nameof(newAccessToken));

            // Sends the same field mapping as the add, but to the edit call.
            IdmDeviceIdentityModelV2 editMAT = idmClientService.EditMAT(
                                            accessToken: newAccessToken,
                                            matToken: terminalModel.DeviceToken,
                                            matType: terminalModel.DeviceType.ToString(),
                                            externalToken: terminalModel.DeviceToken,
                                            description: terminalModel.Description);

            _Log.Debug($"Register MAT updated for Mandant '{editMAT?.MandantToken}' in IDM.");

            return editMAT;
        }

        /// <summary>
        /// Löscht ein Device mit MAT im IDM
        /// </summary>
        private void DeleteMATFromIDM(IIdentityManagementClientService idmClientService, TerminalModel terminalModel)
        {
            if (idmClientService == null) throw new ArgumentNullException(nameof(idmClientService));
            if (terminalModel == null) throw new ArgumentNullException(nameof(terminalModel));

            // A blank DeviceToken is passed on as it is. The default client service rejects it
            // with ArgumentNullException, which propagates out of Unregister after its finally
            // block.
            idmClientService.DeleteMAT(terminalModel?.DeviceToken);
        }

        #endregion Identity Management Client 
    }
}
