namespace RENBETIX.Extensions.BerechtigungsProfil.Results
{
    public class ValidationMessage
    {
        public int Code { get; set; }

        public string Message { get; set; }

        public EnumValidationMessageLevel Level { get; set; }
    }
}
