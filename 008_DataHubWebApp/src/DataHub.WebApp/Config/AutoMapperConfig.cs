/*
 * Registers the AutoMapper maps that turn service and data models into the web app's view and
 * detail models. AutoMapper runs the constructor when the profile is loaded. Most members are
 * copied by matching names. The exceptions are a formatted send time, a filtered and sorted list
 * of input steps, and a nullable flag that defaults to false.
 */
using AutoMapper;
using RENBETIX.Extensions.DataHub.Abstracts;
using RENBETIX.Extensions.IDM.Abstracts.Models;
using RENBETIX.Extensions.ZW.Abstracts.Models;
using DataHub.Service.NSwag;
using System.Linq;
using System.Collections.Generic;
using DataHub.WebApp.Models;

namespace DataHub.WebApp.Config;

public class AutoMapperConfig : Profile
{
    public AutoMapperConfig()
    {
        #region Date Maps

        CreateMap<DataHubServiceModel, DataHubInfoViewModel>();

        CreateMap<DataHubStatistikModel, DataHubStatistikViewModel>();

        // The mapping never fills DataHubServiceModel, so callers must set it themselves if they
        // need it.
        CreateMap<DataModel, DataHubDetailsModel>()
            .ForMember(dest => dest.DataHubServiceModel, opts => opts.Ignore());

        // The send time becomes day.month.year with a 24-hour clock and seconds, independent of
        // the current culture.
        CreateMap<DataHubDetailsModel, DataHubEntryViewModel>()
            .ForMember(dest => dest.SendedFormattedString, opts => opts.MapFrom(src => src.Sended.ToString("dd.MM.yyyy HH:mm:ss")));

        CreateMap<BuchungModel, BookingHistoryModel>()
            .ForMember(dest => dest.Eingabeschritte, opts => opts.MapFrom(src => GetEingabeschritte(src)))
            .ForMember(dest => dest.IsManual, opts => opts.MapFrom(src => src.IsManual.GetValueOrDefault(false)));

        #endregion
    }

    private static List<EingabeschrittModel>? GetEingabeschritte(BuchungModel buchungModel)
    {
        // A null step list stays null rather than becoming an empty list.
        if (buchungModel.Eingabeschritte == null)
        {
            return null;
        }
        else
        {
            // Keeps steps whose Use is nonzero and whose Value is non-empty, in ascending
            // Sortierung. For example, steps with Sortierung 3 and 1 and one with Use 0 yield only
            // the two valid ones, ordered 1 then 3.
            return buchungModel.Eingabeschritte
                .Where(e => e.Use != 0 && !string.IsNullOrEmpty(e.Value))
                .OrderBy(e => e.Sortierung)
                .ToList();
        }
    }
}
