/*
 * Builds one AutoMapper configuration that converts the profile, food and journal models to and
 * from their stored DTO forms, and exposes the resulting mapper for other services to share. Dates
 * travel as tick counts and journal weights as a plain gram number, so each pair of maps must stay
 * mirror images of each other.
 */
using System;
using AutoMapper;
using Libra.Core.Model;

namespace Libra.Core.Service
{
    public class MapperService : IMapperService
    {
        public MapperService()
        {
            var config = new MapperConfiguration(cfg =>
            {
                // Profile
                cfg.CreateMap<Model.Profile, ProfileDto>()
                    .ForMember(dest => dest.BirthDateTicks, opts => opts.MapFrom(src => src.BirthDate.Ticks));

                cfg.CreateMap<ProfileDto, Model.Profile>()
                    .ForMember(dest => dest.BirthDate, opts => opts.MapFrom(src => new DateTime(src.BirthDateTicks)));

                // Food
                cfg.CreateMap<Food, FoodDto>()
                    .ForMember(dest => dest.LastSelectedTicks, opts => opts.MapFrom(src => src.LastSelected.Ticks));

                // A date stored as its tick count comes back as a DateTime with the same tick
                // count.
                cfg.CreateMap<FoodDto, Food>()
                    .ForMember(dest => dest.LastSelected, opts => opts.MapFrom(src => new DateTime(src.LastSelectedTicks)));

                // Journal Item
                cfg.CreateMap<JournalItem, JournalItemDto>()
                    .ForMember(dest => dest.DateTicks, opts => opts.MapFrom(src => src.Date.Ticks))
                    .ForMember(dest => dest.WeightInGrams, opts => opts.MapFrom(src => src.Measurement.AsGrams()));

                // Whatever unit the journal item had, it comes back as grams, because only the
                // AsGrams() value of the measurement was stored.
                cfg.CreateMap<JournalItemDto, JournalItem>()
                    .ForMember(dest => dest.Date, opts => opts.MapFrom(src => new DateTime(src.DateTicks)))
                    .ForMember(dest => dest.Measurement, opts => opts.MapFrom(src => new ScaleMeasurement { Unit = ScaleUnits.Grams, Value = src.WeightInGrams }));
            });

            Mapper = config.CreateMapper();
        }

        public IMapper Mapper { get; private set; }
    }
}
