namespace RENBETIX.Extensions.ZEProfil.Abstracts.Enums {

    public enum ZEAutomatikmodusEnum {

        Off,
        Voreinstellung,
        Buchungslogik
    }
}
