/*
 * Searches a Realm store of food records and keeps a list of recently chosen foods by stamping
 * each chosen record with the time it was selected. Each method opens its own Realm instance
 * inside a using block and maps FoodDto records to Food through the injected mapper. On any
 * exception the method logs it and returns an empty list, or nothing for the write.
 * AddToRecentList writes the selection ticks that GetRecentList filters and orders by, so the two
 * methods share state only through the stored records.
 */
using Libra.Core.Common;
using Libra.Core.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using static Realms.StringExtensions;

namespace Libra.Core.Service
{
    public class FoodService : IFoodService
    {
        /// <summary>
        /// Caps how many matching records are mapped. The cap applies before sorting, so it picks
        /// records in store order, not the best matches.
        /// </summary>
        private const int MaxQueryResultLength = 200;
        private const int MaxRecentListLength = 20;

        private readonly IMapperService _mapper;
        private readonly ILoggerService _logger;

        public FoodService(IMapperService mapper, ILoggerService logger)
        {
            this._mapper = mapper;
            this._logger = logger;
        }

        public List<Model.Food> Search(string query)
        {
            var lang = Lang.GetDatabaseLang();
            _logger.Log($"Realm - FoodService.Search({query}), With language: {lang}");
            try
            {
                using (var realm = Realms.Realm.GetInstance())
                {
                    // Keeps only records in the current database language whose name contains the
                    // query in any letter case. The StringComparison overload of Contains comes
                    // from the static import of Realms.StringExtensions.
                    var queryResult = realm.All<FoodDto>()?
                                            .Where(f => f.Lang.Equals(lang))
                                            .Where(f => f.Name.Contains(query, StringComparison.OrdinalIgnoreCase));

                    // Names that start with the query sort first and the rest follow, each group
                    // alphabetically. For "app", "Apple" gets key 0 and "Pineapple" gets key 1, so
                    // "Apple" comes first.
                    return _mapper.Mapper.Map<List<Food>>(queryResult?.ToList()?.Take(MaxQueryResultLength))
                                         .OrderBy(f => f.Name.StartsWith(query, StringComparison.OrdinalIgnoreCase) ? 0 : 1)
                                         .ThenBy(f => f.Name).ToList();
                }
            }
            catch (Exception ex)
            {
                _logger.Log(ex);
            }
            return new List<Food>();
        }

        public List<Food> GetRecentList()
        {
            try
            {
                using (var realm = Realms.Realm.GetInstance())
                {
                    // Records that were never selected keep LastSelectedTicks at 0 and are left
                    // out. The newest selection comes first.
                    var queryResult = realm.All<FoodDto>()?
                                            .Where(f => f.LastSelectedTicks > 0)
                                            .OrderByDescending(f => f.LastSelectedTicks);

                    return _mapper.Mapper.Map<List<Food>>(queryResult?.ToList()?.Take(MaxRecentListLength));
                }
            }
            catch (Exception ex)
            {
                _logger.Log(ex);
            }
            return new List<Food>();
        }

        public void AddToRecentList(Food item)
        {
            try
            {
                using (var realm = Realms.Realm.GetInstance())
                {
                    // Matches by name only, so if several records share a name, only the first one
                    // found is stamped. With no match, nothing is written.
                    var foodDto = realm.All<FoodDto>().FirstOrDefault(f => f.Name == item.Name);
                    if (foodDto == null)
                    {
                        return;
                    }
                    using (var trans = realm.BeginWrite())
                    {
                        foodDto.LastSelectedTicks = DateTime.Now.Ticks;
                        // Passing true updates the existing record in place instead of adding a
                        // second copy.
                        realm.Add(foodDto, true);
                        trans.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Log(ex);
            }
        }
    }
}
