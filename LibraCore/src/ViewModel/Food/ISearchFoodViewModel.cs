/*
 * Declares what a food search screen binds to: a read-only list of foods, a command taking the
 * search text and another taking one chosen food.
 */
using Libra.Core.Model;
using MvvmMobile.Core.Common;
using MvvmMobile.Core.ViewModel;
using System.Collections.Generic;

namespace Libra.Core.ViewModel.Food
{
    public interface ISearchFoodViewModel : IBaseViewModel
    {
        #region Properties

        List<Model.Food> SearchResult { get; }

        #endregion

        #region Commands

        RelayCommand<string> SearchCommand { get; }
        RelayCommand<Model.Food> SelectFoodCommand { get; }

        #endregion
    }
}
