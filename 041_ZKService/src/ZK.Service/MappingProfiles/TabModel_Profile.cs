using AutoMapper;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZK.Service.MappingProfiles
{
    /// <summary>
    /// Mapping zwischen Tabellen (TAB_X, Spalten wie REFID_EINGANG, S_LASTCHANGE) und Models (RefIdEingang, LastChange):
    /// Members mit gleichem Namen ohne "S_"-Präfix, ohne "_" und ohne Groß-/Kleinschreibung werden einander zugeordnet.
    /// </summary>
    public abstract class TabModel_Profile : Profile
    {
        protected IMappingExpression<TSource, TDestination> CreateTabMap<TSource, TDestination>()
        {
            var mappingExpression = CreateMap<TSource, TDestination>();

            Dictionary<string, string> sourceMembers = typeof(TSource).GetProperties()
                .Where(p => p.CanRead)
                .GroupBy(p => NormalizeMemberName(p.Name))
                .ToDictionary(g => g.Key, g => g.First().Name);

            foreach (var destinationMember in typeof(TDestination).GetProperties().Where(p => p.CanWrite))
            {
                if (sourceMembers.TryGetValue(NormalizeMemberName(destinationMember.Name), out string sourceMemberName))
                {
                    mappingExpression.ForMember(destinationMember.Name, opts => opts.MapFrom(sourceMemberName));
                }
            }

            return mappingExpression;
        }

        private static string NormalizeMemberName(string memberName)
        {
            if (memberName.StartsWith("S_", StringComparison.Ordinal))
            {
                memberName = memberName.Substring(2);
            }

            return memberName.Replace("_", String.Empty).ToUpperInvariant();
        }
    }
}
