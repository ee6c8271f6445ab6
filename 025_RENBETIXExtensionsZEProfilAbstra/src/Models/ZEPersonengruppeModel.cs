/*
 * A named group listing its members by user tokens and by person tokens; both lists start empty.
 */
using System.Collections.Generic;

namespace RENBETIX.Extensions.ZEProfil.Abstracts.Models
{
    public class ZEPersonengruppeModel
    {
        public ZEPersonengruppeModel()
        {
            UserTokens = new List<string>();
            PersonTokens = new List<string>();
        }

        public List<string> UserTokens { get; set; }
        public List<string> PersonTokens { get; set; }
        public string Name { get; set; }
    }
}
