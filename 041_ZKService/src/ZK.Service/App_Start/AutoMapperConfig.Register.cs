using AutoMapper;
using System;

namespace ZK.Service.App_Start
{
    public partial class AutoMapperConfig
    {
        #region Public Methods

        public static MapperConfiguration Register()
        {
            return new MapperConfiguration(cfg =>
            {
                cfg.CreateMap<DateTimeOffset, DateTime>().ConvertUsing(src => src.DateTime);
                cfg.AddMaps(typeof(AutoMapperConfig).Assembly);
            });
        }

        #endregion
    }
}
