/*
 * Plain implementation of IJournalItemsPayload; Items stays null until it is set.
 */
using System.Collections.Generic;
using MvvmMobile.Core.ViewModel;

namespace Libra.Core.Model
{
    public class JournalItemsPayload : IJournalItemsPayload
    {
        public List<JournalItem> Items { get; set; }
    }
}
