using System;
using ZK.Service.BusinessLayer.Interfaces.Models;

namespace ZK.Service.BusinessLayer.Interfaces
{
    /// <summary>
    /// No member takes a principal. Mandants are addressed by token or id. Sync and Copy report
    /// problems as returned message arrays, and DeleteByToken returns a flag plus messages through
    /// an out parameter, so callers must check both. Copy's optional arguments fall back to
    /// generated values when null.
    /// </summary>
    public interface IMandantService
    {
        /// <summary>
        /// Returns the mandant with given mandant token
        /// </summary>
        /// <param name="mandantToken"></param>
        /// <returns></returns>
        MandantModel GetByToken(string mandantToken);

        /// <summary>
        /// Lookup by id. The other lookups start from a mandant token.
        /// </summary>
        MandantModel Get(Guid mandantId);

        /// <summary>
        /// Returns the refId of the mandant with given mandant token
        /// </summary>
        /// <param name="mandantToken"></param>
        /// <returns></returns>
        Guid GetIdByToken(string mandantToken);

        /// <summary>
        /// Synchronisiert (aktualisiert oder legt neu an) die Mandantendaten zu den übergebenen Daten
        /// </summary>
        /// <param name="mandantModels"></param>
        /// <returns>Die gegebenenfalls erstellten Fehlermeldungen</returns>
        string[] Sync(MandantModel[] mandantModels);

        /// <summary>
        /// Returns true if mandant is successfully deleted in database
        /// </summary>
        /// <param name="mandantToken"></param>
        /// <returns></returns>
        bool DeleteByToken(string mandantToken, out string[] messages);

        /// <summary>
        /// Diese Methode kopiert einen bestehenden Mandanten und alle zugehörigen Enitäten aus der ZK-Db.  
        /// </summary>
        /// <param name="mandantToken">Immer der Mandant, der kopiert wird.</param>
        /// <param name="newMandantToken">Token des neuen Mandanten, wenn null wird ein neuer Token generiert</param>
        /// <param name="tokenOffset">String, der zu jedem Token dazu addiert wird, z.B internal -> internal-muenchen</param>
        /// <param name="mandantName">Neuer Name, wenn null wird der alte Name mit Ziffer am Schluss gewählt</param>
        /// <param name="mandantKurzname">Neuer Kurzname (max. 3 Zeichen), , wenn null wird der Kurzname mit mit Ziffer am Schluss gewählt</param>
        /// <param name="isActive">Ist der Mandant aktiv?</param>
        /// <param name="personDisplayPattern">Vorbelegung, wenn null dadurch für alle drei optionalen Parameter</param>
        string[] Copy(string mandantToken, string newMandantToken, string tokenOffset, string mandantName, string mandantKurzname, bool isActive, string personDisplayPattern);
    }
}
