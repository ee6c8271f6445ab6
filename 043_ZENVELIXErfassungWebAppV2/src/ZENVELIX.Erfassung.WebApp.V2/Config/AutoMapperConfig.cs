using AutoMapper;
using RENBETIX.Extensions.ZW.Abstracts.Models;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models;

namespace ZENVELIX.Erfassung.WebApp.V2.Config
{
    public class AutoMapperConfig : Profile
    {
        public AutoMapperConfig()
        {
            #region Buchung Maps

            CreateMap<BookingModel, BuchungModel>()
                .ForMember(dest => dest.ZeitstempelDTO, opts => opts.MapFrom(src => src.Zeitstempel))
                .ForMember(dest => dest.Zeitstempel, opts => opts.MapFrom(src => src.Zeitstempel.HasValue ? src.Zeitstempel.Value.LocalDateTime : default(DateTime)));

            CreateMap<RENBETIX.Extensions.DataHub.Abstracts.BookingHistoryModel, BookingHistoryModel>();

            #endregion
        }
    }
}
