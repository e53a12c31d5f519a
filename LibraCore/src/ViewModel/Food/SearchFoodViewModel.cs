/*
 * Drives a food search screen. An empty query shows the recently chosen foods; any other query
 * runs a name search. Choosing a food records it as recent, hands it back in a payload and
 * navigates back. Every assignment to SearchResult raises a change notification, so the list
 * redraws.
 */
using Libra.Core.Model;
using Libra.Core.Service;
using MvvmMobile.Core.Common;
using MvvmMobile.Core.Mvvm.Api;
using MvvmMobile.Core.Navigation;
using MvvmMobile.Core.ViewModel;
using System.Collections.Generic;

namespace Libra.Core.ViewModel.Food
{
    public class SearchFoodViewModel : BaseViewModel, ISearchFoodViewModel
    {
        private readonly IFoodService _foodService;

        private List<Model.Food> _searchResult;

        public SearchFoodViewModel(IFoodService foodService)
        {
            _foodService = foodService;
            // Only a null or empty query shows the recent list. A query made only of spaces still
            // goes to Search.
            SearchCommand = new RelayCommand<string>(query =>
            {
                if (string.IsNullOrEmpty(query))
                {
                    SearchResult = _foodService.GetRecentList();
                }
                else
                {
                    SearchResult = _foodService.Search(query);
                }
            });

            SelectFoodCommand = new RelayCommand<Model.Food>(food => 
            {
                // The food is recorded before navigating back, so it shows up in the recent list
                // the next time this screen is activated.
                _foodService?.AddToRecentList(food);

                // The resolved payload carries the chosen food back to the previous screen.
                var payload = Resolver.Resolve<IFoodPayload>();
                payload.SelectedFood = food;
                NavigateBack(payload);
            });
        }

        public override void OnActivated()
        {
            base.OnActivated();
            // Reloads the recent list on every activation, replacing any earlier search results.
            SearchResult = _foodService.GetRecentList();
        }

        public List<Model.Food> SearchResult
        {
            get => _searchResult;
            private set
            {
                _searchResult = value;
                NotifyPropertyChanged(nameof(SearchResult));
            }
        }

        public RelayCommand<string> SearchCommand
        {
            get;
        }

        public RelayCommand<Model.Food> SelectFoodCommand
        {
            get;
        }
    }
}
