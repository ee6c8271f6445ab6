namespace RENBETIX.Extensions.BerechtigungsProfil.Results
{
    public enum EnumValidationMessageLevel
    {
        Error,
        Warning
    }
}
