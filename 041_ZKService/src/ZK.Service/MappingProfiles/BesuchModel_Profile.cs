/*
 * Defines two-way AutoMapper mappings between the visit model BesuchModel and the database row
 * type TAB_BESUCH. The member names on the two sides differ in case, in underscores and in an S_
 * prefix on the bookkeeping columns, so every pair is spelled out explicitly rather than left to
 * name matching. The maps are registered in the constructor, and AutoMapper uses them once this
 * profile is added to its configuration.
 */
using AutoMapper;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.MappingProfiles
{
    /// <summary>
    /// Derives from AutoMapper's Profile so that the CreateMap calls below register their maps in
    /// whatever configuration loads this profile.
    /// </summary>
    public class BesuchModel_Profile : Profile
    {
        public BesuchModel_Profile()
        {
            // Maps model to entity, for example Nachname to NACHNAME and RefIdMandant to
            // S_REFID_MANDANT, so the S_ bookkeeping columns take whatever LastChange,
            // LastModifier, Comment and RefIdMandant the model carries.
            CreateMap<BesuchModel, TAB_BESUCH>()
                .ForMember(dest => dest.NACHNAME, opts => opts.MapFrom(src => src.Nachname))
                .ForMember(dest => dest.VORNAME, opts => opts.MapFrom(src => src.Vorname))
                .ForMember(dest => dest.FIRMA, opts => opts.MapFrom(src => src.Firma))
                .ForMember(dest => dest.REFID_PERSON, opts => opts.MapFrom(src => src.RefIdPerson))
                .ForMember(dest => dest.REFID_ZUTRITTSPROFIL, opts => opts.MapFrom(src => src.RefIdZutrittsprofil))
                .ForMember(dest => dest.GUELTIGVON, opts => opts.MapFrom(src => src.GueltigVon))
                .ForMember(dest => dest.GUELTIGBIS, opts => opts.MapFrom(src => src.GueltigBis))
                .ForMember(dest => dest.CHECKIN_TIMESTAMP, opts => opts.MapFrom(src => src.CheckInTimestamp))
                .ForMember(dest => dest.CHECKOUT_TIMESTAMP, opts => opts.MapFrom(src => src.CheckoutTimestamp))
                .ForMember(dest => dest.CHECKIN_USER, opts => opts.MapFrom(src => src.CheckInUser))
                .ForMember(dest => dest.CHECKOUT_USER, opts => opts.MapFrom(src => src.CheckoutUser))
                .ForMember(dest => dest.S_LASTCHANGE, opts => opts.MapFrom(src => src.LastChange))
                .ForMember(dest => dest.S_LASTMODIFIER, opts => opts.MapFrom(src => src.LastModifier))
                .ForMember(dest => dest.S_COMMENT, opts => opts.MapFrom(src => src.Comment))
                .ForMember(dest => dest.S_REFID_MANDANT, opts => opts.MapFrom(src => src.RefIdMandant));

            // Mirrors the map above member for member, so a round trip keeps each listed value; a
            // column added to one list must also be added here, or it will not be copied in that
            // direction.
            CreateMap<TAB_BESUCH, BesuchModel>()
                .ForMember(dest => dest.Nachname, opts => opts.MapFrom(src => src.NACHNAME))
                .ForMember(dest => dest.Vorname, opts => opts.MapFrom(src => src.VORNAME))
                .ForMember(dest => dest.Firma, opts => opts.MapFrom(src => src.FIRMA))
                .ForMember(dest => dest.RefIdPerson, opts => opts.MapFrom(src => src.REFID_PERSON))
                .ForMember(dest => dest.RefIdZutrittsprofil, opts => opts.MapFrom(src => src.REFID_ZUTRITTSPROFIL))
                .ForMember(dest => dest.GueltigVon, opts => opts.MapFrom(src => src.GUELTIGVON))
                .ForMember(dest => dest.GueltigBis, opts => opts.MapFrom(src => src.GUELTIGBIS))
                .ForMember(dest => dest.CheckInTimestamp, opts => opts.MapFrom(src => src.CHECKIN_TIMESTAMP))
                .ForMember(dest => dest.CheckoutTimestamp, opts => opts.MapFrom(src => src.CHECKOUT_TIMESTAMP))
                .ForMember(dest => dest.CheckInUser, opts => opts.MapFrom(src => src.CHECKIN_USER))
                .ForMember(dest => dest.CheckoutUser, opts => opts.MapFrom(src => src.CHECKOUT_USER))
                .ForMember(dest => dest.LastChange, opts => opts.MapFrom(src => src.S_LASTCHANGE))
                .ForMember(dest => dest.LastModifier, opts => opts.MapFrom(src => src.S_LASTMODIFIER))
                .ForMember(dest => dest.Comment, opts => opts.MapFrom(src => src.S_COMMENT))
                .ForMember(dest => dest.RefIdMandant, opts => opts.MapFrom(src => src.S_REFID_MANDANT));
        }
    }
}
