/*
 * Flags enum with one bit per weekday, Sonntag lowest; all seven together make 127.
 */
using System;

namespace ZK.Service.BusinessLayer.Interfaces.Enums
{
    [Flags]
    public enum WochentagEnum
    {
        Sonntag = 1,
        Montag = 2,
        Dienstag = 4,
        Mittwoch = 8,
        Donnerstag = 16,
        Freitag = 32,
        Samstag = 64
    }
}
