namespace RENBETIX.Extensions.ZEProfil.Resources
{
    public static class ContractText
    {
        public static string Err_InvalidValue => "Ungültiger Wert für '{0}'.";

        public static string Err_PinIdentifikationPrimary_InvalidValue => "Ungültiger Wert für '{0}': Bei primärer PIN-Identifikation muss die PIN-Mindestlänge größer 0 sein.";
    }
}
