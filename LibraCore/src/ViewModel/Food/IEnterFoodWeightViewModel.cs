/*
 * Contract for the weight-entry screen: a read-only selected food, a settable weight, and done and
 * cancel commands. INotifyPropertyChanged lets a view bind to changes in these values.
 */
using System.ComponentModel;
using Libra.Core.Model;
using MvvmMobile.Core.Common;
using MvvmMobile.Core.ViewModel;

namespace Libra.Core.ViewModel.Food
{
    public interface IEnterFoodWeightViewModel : IBaseViewModel, INotifyPropertyChanged
    {
        Model.Food SelectedFood { get; }
        double Weight { get; set; }

        RelayCommand DoneCommand { get; }
        RelayCommand CancelCommand { get; }
    }
}
