using AutoMapper;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.MappingProfiles
{
    public class KreuzschliessplanModel_Profile : Profile
    {
        public KreuzschliessplanModel_Profile()
        {
            CreateMap<FUNC_BL_KREUZSCHLIESSPLAN_GET_ENTRYENTITYCOLUMNS_MIT_VERWALTUNGSBEREICH_Result, KreuzschliessplanEntryEntityColumnModel>()
                .ForMember(dest => dest.Index, opts => opts.MapFrom(src => (int)(src.IndexEntryEntity ?? 0)))
                .ForMember(dest => dest.Name, opts => opts.MapFrom(src => src.Name))
                .ForMember(dest => dest.RefIdEntryEntity, opts => opts.MapFrom(src => src.RefIdEntryEntity ?? System.Guid.Empty))
                .ForMember(dest => dest.IsEinganggruppe, opts => opts.MapFrom(src => src.IsEinganggruppe != 0))
                .ForMember(dest => dest.IsDauerfrei, opts => opts.MapFrom(src => src.IsDauerfrei != 0));
            CreateMap<FUNC_BL_KREUZSCHLIESSPLAN_GET_ENTRYENTITYCOLUMNS_OHNE_VERWALTUNGSBEREICH_Result, KreuzschliessplanEntryEntityColumnModel>()
                .ForMember(dest => dest.Index, opts => opts.MapFrom(src => (int)(src.IndexEntryEntity ?? 0)))
                .ForMember(dest => dest.Name, opts => opts.MapFrom(src => src.Name))
                .ForMember(dest => dest.RefIdEntryEntity, opts => opts.MapFrom(src => src.RefIdEntryEntity))
                .ForMember(dest => dest.IsEinganggruppe, opts => opts.MapFrom(src => src.IsEinganggruppe != 0))
                .ForMember(dest => dest.IsDauerfrei, opts => opts.MapFrom(src => src.IsDauerfrei != 0));

            CreateMap<FUNC_BL_KREUZSCHLIESSPLAN_GET_ROWS_MIT_VERWALTUNGSBEREICH_Result, KreuzschliessplanPersonRowModel>()
                .ForMember(dest => dest.Index, opts => opts.MapFrom(src => (int)(src.IndexPerson ?? 0)))
                .ForMember(dest => dest.RefIdPerson, opts => opts.MapFrom(src => src.RefIdPerson))
                .ForMember(dest => dest.PersonToken, opts => opts.MapFrom(src => src.PersonToken))
                .ForMember(dest => dest.PersonalNummer, opts => opts.MapFrom(src => src.Personalnummer))
                .ForMember(dest => dest.Nachname, opts => opts.MapFrom(src => src.Nachname))
                .ForMember(dest => dest.Vorname, opts => opts.MapFrom(src => src.Vorname))
                .ForMember(dest => dest.Anrede, opts => opts.MapFrom(src => src.Anrede))
                .ForMember(dest => dest.Titel, opts => opts.MapFrom(src => src.Titel))
                .ForMember(dest => dest.PersonenGruppenString, opts => opts.MapFrom(src => src.PersonenGruppenString))
                .ForMember(dest => dest.AnzeigeName, opts => opts.Ignore());
            CreateMap<FUNC_BL_KREUZSCHLIESSPLAN_GET_ROWS_OHNE_VERWALTUNGSBEREICH_Result, KreuzschliessplanPersonRowModel>()
                .ForMember(dest => dest.Index, opts => opts.MapFrom(src => (int)(src.IndexPerson ?? 0)))
                .ForMember(dest => dest.RefIdPerson, opts => opts.MapFrom(src => src.RefIdPerson))
                .ForMember(dest => dest.PersonToken, opts => opts.MapFrom(src => src.PersonToken))
                .ForMember(dest => dest.PersonalNummer, opts => opts.MapFrom(src => src.Personalnummer))
                .ForMember(dest => dest.Nachname, opts => opts.MapFrom(src => src.Nachname))
                .ForMember(dest => dest.Vorname, opts => opts.MapFrom(src => src.Vorname))
                .ForMember(dest => dest.Anrede, opts => opts.MapFrom(src => src.Anrede))
                .ForMember(dest => dest.Titel, opts => opts.MapFrom(src => src.Titel))
                .ForMember(dest => dest.PersonenGruppenString, opts => opts.MapFrom(src => src.PersonenGruppenString))
                .ForMember(dest => dest.AnzeigeName, opts => opts.Ignore());

            CreateMap<FUNC_BL_KREUZSCHLIESSPLAN_GET_ROWS_MIT_VERWALTUNGSBEREICH_Result, KreuzschliessplanCellModel>()
                .ForMember(dest => dest.IndexEntryEntity, opts => opts.MapFrom(src => (int)(src.IndexEntryEntity ?? 0)))
                .ForMember(dest => dest.IndexPerson, opts => opts.MapFrom(src => (int)(src.IndexPerson ?? 0)))
                .ForMember(dest => dest.EntryState, opts => opts.MapFrom(src => src.EntryState ?? 0))
                .ForMember(dest => dest.PersonToken, opts => opts.MapFrom(src => src.PersonToken));
            CreateMap<FUNC_BL_KREUZSCHLIESSPLAN_GET_ROWS_OHNE_VERWALTUNGSBEREICH_Result, KreuzschliessplanCellModel>()
                .ForMember(dest => dest.IndexEntryEntity, opts => opts.MapFrom(src => (int)(src.IndexEntryEntity ?? 0)))
                .ForMember(dest => dest.IndexPerson, opts => opts.MapFrom(src => (int)(src.IndexPerson ?? 0)))
                .ForMember(dest => dest.EntryState, opts => opts.MapFrom(src => src.EntryState ?? 0))
                .ForMember(dest => dest.PersonToken, opts => opts.MapFrom(src => src.PersonToken));
        }
    }
}
