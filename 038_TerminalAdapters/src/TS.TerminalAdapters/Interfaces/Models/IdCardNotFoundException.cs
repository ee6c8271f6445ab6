/*
 * Declares an exception type with only a parameterless constructor.
 */
using System;

namespace TS.TerminalAdapters.Interfaces.Models
{
    internal class IdCardNotFoundException : Exception
    {
        public IdCardNotFoundException()
        {
        }
    }

}
