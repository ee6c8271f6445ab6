using RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Profil;
using System.Collections.Generic;

namespace RENBETIX.Extensions.BerechtigungsProfil.Results
{
    public class LoadResult
    {
        public LoadResult(Berechtigungsprofil berechtigungsprofil, List<ValidationMessage> messages)
        {
            this.Berechtigungsprofil = berechtigungsprofil;
            this.Messages = messages;
        }

        public Berechtigungsprofil Berechtigungsprofil { get; }

        public List<ValidationMessage> Messages { get; }
    }
}
