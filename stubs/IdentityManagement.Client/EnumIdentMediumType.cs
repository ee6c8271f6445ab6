// Stands in for the maker's IdentityManagement.Client package (types of ident media of a person).
namespace IdentityManagement.Client
{
    public enum EnumIdentMediumType
    {
        Kennzeichen,
        Tastatureingabe,
        Kartennummer_ASCII,
        Schluessel_Biometrie_Hybrid_mit_Wiegand
    }
}
