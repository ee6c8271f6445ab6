/*
 * Input control kinds for a booking value; the numbers are explicit and skip 8 and 9, so stored
 * numbers stay fixed.
 */
namespace RENBETIX.Extensions.ZEProfil.Abstracts.Enums
{
    public enum ZEBuchungValueInputControlEnum {

        GPSTracking = 0,
        NumberInput = 1,
        TextInput = 2,
        Lookup = 3,
        TextareaInput = 4,
        Comment = 5,
        Personen = 6,
        GuidField = 7,
        FingerprintEnroll =  10,

    }
}
