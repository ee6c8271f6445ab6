using System.Linq;

namespace ZENVELIX.Client
{
    /// <summary>
    /// Kommunikation mit API Zeiterfassungsgeraete.
    /// </summary>
    public class ZeiterfassungsgeraeteClient
    {
        /// <summary>
        /// One wrapped client per instance. Its base URL, token and JWT flag are fixed at
        /// construction.
        /// </summary>
        private readonly ZENVELIX.Service.NSwag.ZeiterfassungsgeraeteApiClient _Client;

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="connectionZWService">URI auf den ZW- bzw. DEPA-Dienst.</param>
        /// <param name="httpClient">Ein beliebiger http-Client.</param>
        public ZeiterfassungsgeraeteClient(System.Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new System.ArgumentNullException("connectionZWService");
            }

            // A whitespace-only token is rejected just like null.
            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new System.ArgumentNullException("authenticationToken");
            }

            _Client = new ZENVELIX.Service.NSwag.ZeiterfassungsgeraeteApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT,
            };
        }

        /// <summary>
        /// Holt Liste der Zeiterfassungsgeraete.
        /// </summary>
        public ZENVELIX.Service.NSwag.ZeiterfassungsgeraetModel[] GetAll()
        {
            // The returned sequence is copied into a new array. A null response would throw
            // ArgumentNullException at ToArray.
            return _Client.GetAll().ToArray();
        }

        /// <summary>
        /// Holt Liste der Zeiterfassungsgeraete mitsamt deren Zuordnungen.
        /// </summary>
        public ZENVELIX.Service.NSwag.ZeiterfassungsgeraetAssignmentModel[] GetAllWithAssignments()
        {
            return _Client.GetAllWithAssignments().ToArray();
        }

        /// <summary>
        /// Holt die Zeiterfassungsgeraete-Daten.
        /// </summary>
        /// <param name="id">Id des Zeiterfassungsgeraets.</param>
        public ZENVELIX.Service.NSwag.ZeiterfassungsgeraetModel Get(System.Guid id)
        {
            // An empty id is rejected before the request and reported as ArgumentNullException.
            if (System.Guid.Empty == id)
            {
                throw new System.ArgumentNullException("id");
            }

            return _Client.Get(id);
        }

        /// <summary>
        /// Holt das Zeiterfassungsgeraet anhand dessen Token.
        /// </summary>
        /// <param name="zeiterfassungsgeraeteToken">Token.</param>
        public ZENVELIX.Service.NSwag.ZeiterfassungsgeraetModel GetByToken(string zeiterfassungsgeraeteToken)
        {
            // The token is forwarded without a blank check, unlike in SendZEProfil(string). Null
            // or whitespace reaches the service.
            return _Client.GetByToken(zeiterfassungsgeraeteToken);
        }

        /// <summary>
        /// Holt die Zeiterfassungsgeraete-Daten samt Zuordnungen.
        /// </summary>
        /// <param name="zeiterfassungsgeraetId">Id des Zeiterfassungsgeraets.</param>
        public ZENVELIX.Service.NSwag.ZeiterfassungsgeraetAssignmentModel GetWithAssignments(System.Guid zeiterfassungsgeraetId)
        {
            if (System.Guid.Empty == zeiterfassungsgeraetId)
            {
                throw new System.ArgumentNullException("zeiterfassungsgeraetId");
            }

            return _Client.GetWithAssignments(zeiterfassungsgeraetId);
        }

        /// <summary>
        /// Fügt einen Zeiterfassungsgeraet-Datensatz hinzu.
        /// </summary>
        /// <param name="addModel">Daten Modell ZE</param>
        public ZENVELIX.Service.NSwag.ZeiterfassungsgeraetModel Add(ZENVELIX.Service.NSwag.ZeiterfassungsgeraetModel addModel)
        {
            // Only null is rejected. The model's content is not checked on this side.
            if (addModel == null)
            {
                throw new System.ArgumentNullException("addModel");
            }

            return _Client.Add(addModel);
        }

        /// <summary>
        /// Aktualisiert den Zeiterfassungsgeraet-Datensatz.
        /// </summary>
        /// <param name="editModel">Daten Modell ZE</param>
        public ZENVELIX.Service.NSwag.ZeiterfassungsgeraetModel Edit(ZENVELIX.Service.NSwag.ZeiterfassungsgeraetModel editModel)
        {
            if (editModel == null)
            {
                throw new System.ArgumentNullException("editModel");
            }


            // Only null is rejected. The service's returned model is passed back to the caller.
            return _Client.Edit(editModel);
        }

        /// <summary>
        /// Aktualisiert den Token.
        /// </summary>
        /// <param name="editModel">Daten Modell ZE</param>
        public void EditExternalSystemToken(ZENVELIX.Service.NSwag.ZeiterfassungsgeraetModel editModel)
        {
            // The whole model is sent even though only the token is meant to change. Only a null
            // model is rejected here.
            if (editModel == null)
            {
                throw new System.ArgumentNullException("editModel");
            }

            _Client.EditExternalSystemToken(editModel);
        }

        /// <summary>
        /// Löscht den Zeiterfassungsgeraet-Datensatz.
        /// </summary>
        /// <param name="id">Id des Zeiterfassungsgeraet-Datensatzes.</param>
        public void Delete(System.Guid id)
        {
            if (System.Guid.Empty == id)
            {
                throw new System.ArgumentNullException("id");
            }

            _Client.Delete(id);
        }

        /// <summary>
        /// Erzeugt das Zeiterfassungsprofil mit allen Zuordnungen und Ausschlüssen und stellt es zum Herunterladen bereit.
        /// </summary>
        /// <param name="refIdZeiterfassungsgeraet">Id des ZE-Geraets</param>
        public ZENVELIX.Service.NSwag.ZeiterfassungsprofilDownloadModel ExportZEProfil(System.Guid refIdZeiterfassungsgeraet)
        {
            // An empty device id is rejected before the profile is requested.
            if (System.Guid.Empty == refIdZeiterfassungsgeraet)
            {
                throw new System.ArgumentNullException("refIdZeiterfassungsgeraet");
            }

            return _Client.ExportZEProfil(refIdZeiterfassungsgeraet);
        }

        /// <summary>
        /// Erzeugt das Zeiterfassungsprofil mit allen Zuordnungen und Ausschlüssen und sendet es zum DEPA-Dienst des Zeiterfassungsgerätes.
        /// </summary>
        /// <param name="refIdZeiterfassungsgeraet">Id des ZE-Geraets</param>
        public bool SendZEProfil(System.Guid refIdZeiterfassungsgeraet)
        {
            // An empty device id is rejected. The service's bool result is returned unchanged.
            if (System.Guid.Empty == refIdZeiterfassungsgeraet)
            {
                throw new System.ArgumentNullException("refIdZeiterfassungsgeraet");
            }

            return _Client.SendZEProfil(refIdZeiterfassungsgeraet);
        }

        /// <summary>
        /// Erzeugt das Zeiterfassungsprofil mit allen Zuordnungen und Ausschlüssen und sendet es zum DEPA-Dienst des Zeiterfassungsgerätes.
        /// </summary>
        /// <param name="zeiterfassungsgeraetToken">Zeiterfassungs- Geraetetoken</param>
        public bool SendZEProfil(string zeiterfassungsgeraetToken)
        {
            // This overload calls SendZEProfilByToken instead of SendZEProfil. Whitespace-only
            // tokens are rejected first.
            if (string.IsNullOrWhiteSpace(zeiterfassungsgeraetToken))
            {
                throw new System.ArgumentNullException("zeiterfassungsgeraetToken");
            }

            return _Client.SendZEProfilByToken(zeiterfassungsgeraetToken);
        }

        /// <summary>
        /// Deregisters the device with the given id. An empty id is rejected before the request.
        /// </summary>
        public void DeregisterGeraet(System.Guid refIdZeiterfassungsgeraet)
        {
            if (System.Guid.Empty == refIdZeiterfassungsgeraet)
            {
                throw new System.ArgumentNullException("refIdZeiterfassungsgeraet");
            }

            _Client.DeregisterGeraet(refIdZeiterfassungsgeraet);
        }

        /// <summary>
        /// Aktualisiert den Status vom angegebenen Zeiterfassungsgeraet
        /// </summary>
        /// <param name="refIdzeiterfassungsgeraet">Id des Zeiterfassungsgeraets.</param>
        /// <param name="host">Rechnername/IP der Terminalreader Komponente</param>
        /// <param name="lastConnection">Zeitpunkt der letzten Kommunikation mit dem Geraet</param>
        public void UpdateGeraetestatus(System.Guid refIdzeiterfassungsgeraet, string host, System.DateTime lastConnection)
        {
            // No argument is checked. Guid.Empty, a null host and any DateTime go into the request
            // as given, wrapped into a single request model.
            ZENVELIX.Service.NSwag.UpdateZeiterfassungsgeraetstatusRequestModel request = new ZENVELIX.Service.NSwag.UpdateZeiterfassungsgeraetstatusRequestModel
            {
                RefIdZeiterfassungsgeraet = refIdzeiterfassungsgeraet,
                Host = host,
                LastConnection = lastConnection,
            };

            _Client.UpdateGeraetestatus(request);
        }

        /// <summary>
        /// Setzt das Passwort für den Zugriff auf die Zeiterfassungsgeraet zurück
        /// </summary>
        public void ResetGeraetePassword(System.Guid refIdzeiterfassungsgeraet)
        {
            // An empty device id is rejected before the password reset is requested.
            if (System.Guid.Empty == refIdzeiterfassungsgeraet)
            {
                throw new System.ArgumentNullException("refIdzeiterfassungsgeraet");
            }

            _Client.ResetGeraetePassword(refIdzeiterfassungsgeraet);
        }

        /// <summary>
        /// Holt die aktuell verfügbaren Geraetetypen
        /// </summary>
        public System.Collections.Generic.ICollection<ZENVELIX.Service.NSwag.ZeiterfassungsgeraetetypModel> GetAllGeraetetypen()
        {
            // The collection is returned as received, not copied into an array like the other
            // lists here.
            return _Client.GetAllGeraetetypen();
        }
    }
}
