namespace RENBETIX.Extensions.Authentication.Abstracts.Enums
{
    public enum JWTValidationResultEnum
    {
        Valid,
        Expired,
        Invalid
    }
}
