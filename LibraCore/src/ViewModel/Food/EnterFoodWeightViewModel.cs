/*
 * Lets the user type a weight for one food and hands the food and weight back to the screen that
 * opened it. InitWithPayload takes SelectedFood from an IFoodPayload. Done packs SelectedFood and
 * Weight into a fresh IWeightPayload and navigates back with it. Cancel navigates back with no
 * payload.
 */
using System;
using Libra.Core.Model;
using Libra.Core.Service;
using MvvmMobile.Core.Common;
using MvvmMobile.Core.Mvvm.Api;
using MvvmMobile.Core.Navigation;
using MvvmMobile.Core.ViewModel;

namespace Libra.Core.ViewModel.Food
{
    public class EnterFoodWeightViewModel : BaseViewModel, IEnterFoodWeightViewModel
    {
        public EnterFoodWeightViewModel()
        {
            DoneCommand = new RelayCommand(() =>
            {
                // With a weight of 0 or less the screen stays open and nothing is sent back;
                // FoodViewModel checks the same bound again on receipt.
                if (Weight <= 0)
                {
                    return;
                }
                
                var payload = Resolver.Resolve<IWeightPayload>();
                payload.SelectedFood = SelectedFood;
                payload.Weight = Weight;
                NavigateBack(payload);
            });

            CancelCommand = new RelayCommand(() =>
            {
                NavigateBack();
            });
        }

        public override void InitWithPayload(Guid payloadId)
        {
            var payload = LoadPayload<IFoodPayload>(payloadId);
            // Without a payload SelectedFood stays null, and Done would then send a null food.
            if (payload == null)
            {
                return;
            }
            
            SelectedFood = payload.SelectedFood;
        }

        private Model.Food _selectedFood;
        public Model.Food SelectedFood
        {
            get => _selectedFood;
            private set
            {
                _selectedFood = value;
                NotifyPropertyChanged(nameof(SelectedFood));
            }
        }
        
        private double _weight;
        public double Weight
        {
            get => _weight;
            set
            {
                _weight = value;
                NotifyPropertyChanged(nameof(Weight));   
            }
        }

        public RelayCommand DoneCommand { get; }
        public RelayCommand CancelCommand { get; }
    }
}
