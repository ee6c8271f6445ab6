/*
 * Flags enum with one bit per day kind, so values combine with bitwise OR; Werktag is zero,
 * meaning no bit set.
 */
using System;

namespace ZK.Service.BusinessLayer.Interfaces.Enums
{
    [Flags]
    public enum SondertagTypeEnum
    {
        Werktag        = 0   ,
        Feiertag       = 1   ,
        /// <summary>
        /// The shifts give 2, 4, 8 up to 128, so every combination fits in one byte.
        /// </summary>
        HalberFeiertag = 1<<1, //2,
        Sondertag1     = 1<<2, //4,
        Sondertag2     = 1<<3, //8,
        Sondertag3     = 1<<4, //16,
        Sondertag4     = 1<<5, //32,
        Sondertag5     = 1<<6, //64,
        Sondertag6     = 1<<7, //128
    }
}
