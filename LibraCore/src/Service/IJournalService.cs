/*
 * Journal storage contract: save a list of items, and read items back for a given number of days.
 */
using System.Collections.Generic;
using Libra.Core.Model;

namespace Libra.Core.Service
{
    public interface IJournalService
    {
        void SaveJournal(List<JournalItem> items);

        List<JournalItem> GetJournals(int days);
    }
}
