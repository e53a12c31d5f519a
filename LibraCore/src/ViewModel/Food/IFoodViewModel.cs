/*
 * Contract for the main food screen. It tracks the current scale reading, the foods added so far
 * and the macro totals, and exposes commands to search, add, delete, save to the journal and open
 * meal details.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Libra.Core.Model;
using MvvmMobile.Core.Common;
using MvvmMobile.Core.ViewModel;

namespace Libra.Core.ViewModel.Food
{
    public interface IFoodViewModel : IBaseViewModel, INotifyPropertyChanged
    {
        List<JournalItem> AddedFoods { get; }
        ScaleMeasurement CurrentMeasurement { get; }
        /// <summary>
        /// The macro totals are ScaleMeasurement values, so each carries a unit and can be read
        /// with AsGrams or AsOunces.
        /// </summary>
        ScaleMeasurement TotalCarbs { get; }
        ScaleMeasurement TotalFat { get; }
        ScaleMeasurement TotalProtein { get; }

        RelayCommand StartOnboardingCommand { get; }
        /// <summary>
        /// This command and the add and delete commands take their argument from the caller, either
        /// a ScaleMeasurement or a JournalItem.
        /// </summary>
        RelayCommand<ScaleMeasurement> UpdateMeasurementCommand { get; }
        RelayCommand SearchFoodCommand { get; }
        RelayCommand<JournalItem> AddFoodCommand { get; }
        RelayCommand<JournalItem> DeleteFoodCommand { get; }
        RelayCommand SaveToJournalCommand { get; }
        RelayCommand ShowMealDetailsCommand { get; }

        /// <summary>
        /// The daily intake calculations return whole numbers, not ScaleMeasurement values.
        /// </summary>
        int CalculateDailyCarbIntake();
        int CalculateDailyFatIntake();
        int CalculateDailyProteinIntake();
    }
}
