/*
 * A user token with its security role names; the role list starts null.
 */
using System.Collections.Generic;

namespace RENBETIX.Extensions.ZEProfil.Abstracts.Models
{
    public class ZEUserModel
    {
        public string UserToken { get; set; }
        public List<string> SecurityRoles { get; set; }
    }
}
