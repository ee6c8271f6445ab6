/*
 * Holds the AutoMapper configuration: the Lazy calls Register once, on the first read of
 * container.Value, and then reuses that result.
 */
using AutoMapper;
using System;

namespace ZK.Service.App_Start
{
    /// <summary>
    /// Configures the Auto Mapper
    /// </summary>
    public partial class AutoMapperConfig
    {
        private static Lazy<MapperConfiguration> container = new Lazy<MapperConfiguration>(() =>
                        {
                            return Register();
                        });
    }
}
