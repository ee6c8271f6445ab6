namespace RENBETIX.Extensions.ZW.Abstracts.Models
{
    using RENBETIX.Extensions.ZEProfil.Abstracts.Enums;

    /// <summary>
    /// The eingabeschritt model.
    /// </summary>
    public class EingabeschrittModel
    {
        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Gets or sets the key anzeige name.
        /// </summary>
        public string KeyAnzeigeName { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Gets or sets the value anzeige name.
        /// </summary>
        public string ValueAnzeigeName { get; set; }

        /// <summary>
        /// Gets or sets the sortierung.
        /// </summary>
        public int Sortierung { get; set; }

        /// <summary>
        /// Gets or sets the wert available use
        /// </summary>
        public ZEBuchungValueUseEnum Use { get; set; }
    }
}
