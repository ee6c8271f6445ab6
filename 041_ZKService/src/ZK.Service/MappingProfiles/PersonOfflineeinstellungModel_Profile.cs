/*
 * Defines the AutoMapper maps between the business model PersonOfflineeinstellungModel and the
 * database entity TAB_PERSON_OFFLINEEINSTELLUNG, one map for each direction, pairing each model
 * property with its upper-case column. Most members are copied unchanged. Only the validity
 * duration changes type: it is stored as a nullable tick count and read back as a nullable
 * TimeSpan through the two private helpers.
 */
using AutoMapper;
using System;
using ZK.Service.DBContext;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.BusinessLayer.Interfaces.Enums;
namespace ZK.Service.MappingProfiles
{
	/// <summary>
	/// Das Mapping-Profil für das Model PersonOfflineeinstellungModel
	/// </summary>
	public class PersonOfflineeinstellungModel_Profile : Profile
	{
		public PersonOfflineeinstellungModel_Profile()
		{
			// Write direction, model to entity. Each column is assigned explicitly because the
			// column names differ from the model's property names.
			CreateMap<PersonOfflineeinstellungModel, TAB_PERSON_OFFLINEEINSTELLUNG>()
				.ForMember(
					dest => dest.REFID_ZEITZONE,
					opts =>
					{
						opts.MapFrom(src => src.RefIdZeitzone);
					})
				.ForMember(
					dest => dest.ZEITZONE_TYP,
					opts =>
					{
						opts.MapFrom(src => src.ZeitzoneTyp);
					})
				.ForMember(
					dest => dest.REFID_PERSON,
					opts =>
					{
						opts.MapFrom(src => src.RefIdPerson);
					})
				.ForMember(
					dest => dest.BERECHTIGUNGSGUELTIGKEIT_TYP,
					opts =>
					{
						opts.MapFrom(src => src.BerechtigungsgueltigkeitTyp);
					})
				.ForMember(
					dest => dest.BERECHTIGUNGSGUELTIGKEIT_DAUER,
					opts =>
					{
						// The duration is stored as ticks: one hour becomes 36,000,000,000
						// (10,000,000 ticks per second times 3600), and a null duration stays
						// null.
						opts.MapFrom(src => MapTimeSpanToTicks(src.BerechtigungsgueltigkeitDauer));
					})
				.ForMember(
					dest => dest.S_LASTCHANGE,
					opts =>
					{
						opts.MapFrom(src => src.LastChange);
					})
				.ForMember(
					dest => dest.S_LASTMODIFIER,
					opts =>
					{
						opts.MapFrom(src => src.LastModifier);
					})
				.ForMember(
					dest => dest.S_COMMENT,
					opts =>
					{
						opts.MapFrom(src => src.Comment);
					})
				.ForMember(
					dest => dest.S_REFID_MANDANT,
					opts =>
					{
						opts.MapFrom(src => src.RefIdMandant);
					});

			// Read direction, entity to model. It mirrors the map above member for member.
			CreateMap<TAB_PERSON_OFFLINEEINSTELLUNG, PersonOfflineeinstellungModel>()
				.ForMember(
					dest => dest.RefIdZeitzone,
					opts =>
					{
						opts.MapFrom(src => src.REFID_ZEITZONE);
					})
				.ForMember(
					dest => dest.ZeitzoneTyp,
					opts =>
					{
						opts.MapFrom(src => src.ZEITZONE_TYP);
					})
				.ForMember(
					dest => dest.RefIdPerson,
					opts =>
					{
						opts.MapFrom(src => src.REFID_PERSON);
					})
				.ForMember(
					dest => dest.BerechtigungsgueltigkeitTyp,
					opts =>
					{
						opts.MapFrom(src => src.BERECHTIGUNGSGUELTIGKEIT_TYP);
					})
				.ForMember(
					dest => dest.BerechtigungsgueltigkeitDauer,
					opts =>
					{
						// Ticks are turned back into a TimeSpan, so 36,000,000,000 gives exactly
						// one hour again, and a null column gives a null duration.
						opts.MapFrom(src => MapTimeSpanFromTicks(src.BERECHTIGUNGSGUELTIGKEIT_DAUER));
					})
				.ForMember(
					dest => dest.LastChange,
					opts =>
					{
						opts.MapFrom(src => src.S_LASTCHANGE);
					})
				.ForMember(
					dest => dest.LastModifier,
					opts =>
					{
						opts.MapFrom(src => src.S_LASTMODIFIER);
					})
				.ForMember(
					dest => dest.Comment,
					opts =>
					{
						opts.MapFrom(src => src.S_COMMENT);
					})
				.ForMember(
					dest => dest.RefIdMandant,
					opts =>
					{
						opts.MapFrom(src => src.S_REFID_MANDANT);
					});
		}

		/// <summary>
		/// Returns null for a missing value so an empty column is not read as a zero duration.
		/// </summary>
		private TimeSpan? MapTimeSpanFromTicks(long? longValue)
		{
			if (!longValue.HasValue)
			{
				return null;
			}

			return TimeSpan.FromTicks(longValue.Value);
		}

		/// <summary>
		/// Inverse of MapTimeSpanFromTicks. It keeps null as null instead of storing 0, so "no
		/// duration" and a zero duration stay distinct.
		/// </summary>
		private long? MapTimeSpanToTicks(TimeSpan? timeSpanValue)
		{
			if (!timeSpanValue.HasValue)
			{
				return null;
			}

			return timeSpanValue.Value.Ticks;
		}
	}
}
