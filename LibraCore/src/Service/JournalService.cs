/*
 * Saves and reads journal entries in Realm, mapping between JournalItem and JournalItemDto through
 * the injected mapper. SaveJournal writes each item in its own Realm instance and transaction, so
 * if one item fails, the failure is logged and the remaining items are still saved. GetJournals
 * selects entries by their stored date ticks. Failures are logged, and an empty list is returned.
 */
using Libra.Core.Model;
using Realms;
using System;
using System.Collections.Generic;
using System.Linq;
using Realms.Sync;
using Libra.Core.Common;
using MvvmMobile.Core.Common;

namespace Libra.Core.Service
{
    public class JournalService : IJournalService
    {
        private readonly IMapperService _mapper;
        private readonly ILoggerService _logger;

        public JournalService(IMapperService mapper, ILoggerService logger)
        {
            _mapper = mapper;
            _logger = logger;
        }

        public void SaveJournal(List<JournalItem> items)
        {
            // A null list saves nothing, and so does an empty list, because the loop never runs.
            if (items == null)
            {
                return;
            }

            foreach (var item in items)
            {
                SaveJournalItem(item);
            }
        }

        public List<JournalItem> GetJournals(int days)
        {
            try
            {
                using (var realm = Realm.GetInstance())
                {
                    var from = DateTime.Now.AddDays(-days);
                    // The cutoff is 23:59:59 on the day that lies the given number of days back.
                    // On the 10th, days = 1 gives 23:59:59 on the 9th, so only entries dated after
                    // that moment are returned.
                    var periodTicks = new DateTime(from.Year, from.Month, from.Day, 23, 59, 59).Ticks;
                    var queryResult = realm.All<JournalItemDto>()?
                                            .Where(j => j.DateTicks > periodTicks);
                    if (queryResult == null)
                    {
                        return new List<JournalItem>();
                    }

                    // The results are mapped while the Realm instance is still open. The instance
                    // is disposed when the using block ends.
                    return _mapper.Mapper.Map<List<JournalItem>>(queryResult);
                }
            }
            catch (Exception ex)
            {
                _logger.Log(ex);
            }
            return new List<JournalItem>();
        }

        private void SaveJournalItem(JournalItem item)
        {
            try
            { 
                using (var realm = Realm.GetInstance())
                using (var trans = realm.BeginWrite())
                {
                    // Overwrites the caller's item with today's date at midnight, so any date it
                    // already held is replaced before mapping. The caller's object keeps this
                    // change.
                    item.Date = DateTime.Today;
                    var itemDto = _mapper.Mapper.Map<JournalItemDto>(item);
                    realm.Add(itemDto);
                    trans.Commit();
                }
            }
            catch (Exception ex)
            {
                _logger.Log(ex);
            }
        }
    }
}
