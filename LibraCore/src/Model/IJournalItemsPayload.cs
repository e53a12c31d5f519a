/*
 * Payload contract that carries a list of journal items.
 */
using System.Collections.Generic;
using MvvmMobile.Core.ViewModel;

namespace Libra.Core.Model
{
    public interface IJournalItemsPayload : IPayload
    {
        List<JournalItem> Items { get; set; }
    }
}
