/*
 * Base model holding the LastTSUpdate timestamp that the other models inherit.
 */
using System;

namespace TS.Management.Lib.BusinessLayer.Interfaces.Models;

public class DefaultModel
{
    public DateTime LastTSUpdate { get; set; }
}
