/*
 * Food lookup contract: search by a text query, and read or add to a recent-items list.
 */
using System.Collections.Generic;
using Libra.Core.Model;

namespace Libra.Core.Service
{
    public interface IFoodService
    {
        List<Food> Search(string query);

        List<Food> GetRecentList();
        void AddToRecentList(Food item);
    }
}
