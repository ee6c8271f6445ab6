/*
 * Carries one settable base address for the service as a configuration value.
 */
#pragma warning disable CS1591, CS3016, CS8603, CS9113

using System;

namespace ZK.Client.Models
{
    public class ZkClientConfigurationModel
    {
        public Uri ZkServiceUrl { get; set; }
    }
}

#pragma warning restore CS1591, CS3016, CS8603, CS9113
