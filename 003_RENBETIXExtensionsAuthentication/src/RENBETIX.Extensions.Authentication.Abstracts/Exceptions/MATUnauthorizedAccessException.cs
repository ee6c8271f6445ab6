/*
 * Signals a denied MAT access and carries three optional facts: whether the MAT exists, whether it
 * is active and whether it is under maintenance. Each fact stays null unless the caller passes it,
 * so null means "not supplied" and is distinct from false.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Enums;
using System;

namespace RENBETIX.Extensions.Authentication.Abstracts.Exceptions
{
    public class MATUnauthorizedAccessException : UnauthorizedAccessException
    {
        public bool? MATExists { get; set; }
        public bool? MATIsActive { get; set; }
        public bool? IsMaintenance { get; set; }

        public MATUnauthorizedAccessException(string message, bool? matExists = null, bool? matIsActive = null, bool? isMaintenance = null) : base(message)
        {
            this.MATExists = matExists;
            this.MATIsActive = matIsActive;
            this.IsMaintenance = isMaintenance;
        }
    }
}
