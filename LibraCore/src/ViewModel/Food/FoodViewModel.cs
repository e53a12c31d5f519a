/*
 * Builds a meal from chosen foods and keeps running carb, fat and protein totals for the bound
 * view. Foods come back from the search screen through payload-id callbacks. AddSelectedFood uses
 * the latest scale measurement when its Value is above 0; otherwise it detours through the weight
 * entry screen, whose result arrives in AddSelectedFoodWithManualWeight. Both paths end in
 * AddFoodCommand, which stamps the item with the open meal's id and recomputes the totals. Saving
 * hands the list to the journal service, starts a new meal and zeroes the totals.
 */
using System;
using System.Collections.Generic;
using Libra.Core.Model;
using Libra.Core.Service;
using Libra.Core.ViewModel.Onboarding;
using MvvmMobile.Core.Common;
using MvvmMobile.Core.Mvvm.Api;
using MvvmMobile.Core.Navigation;
using MvvmMobile.Core.ViewModel;

namespace Libra.Core.ViewModel.Food
{
    public class FoodViewModel : BaseViewModel, IFoodViewModel
    {
        private readonly IJournalService _journalService;
        private readonly INavigation _navigation;
        private readonly IProfileService _profileService;
        /// <summary>
        /// Shared by every item added until the next save; NewMeal replaces it together with the
        /// list.
        /// </summary>
        private Guid _mealId;

        private Model.Profile _profile;
        
        public FoodViewModel(
            INavigation navigation,
            IJournalService journalService,
            IPlatformService platformService,
            IProfileService profileService)
        {
            _journalService = journalService;
            _navigation = navigation;
            _profileService = profileService;

            StartOnboardingCommand = new RelayCommand(() =>
            {
                navigation?.NavigateTo<IOnboardingStartViewModel>();
            });
            
            UpdateMeasurementCommand = new RelayCommand<ScaleMeasurement>((measurement) =>
            {
                CurrentMeasurement = measurement;
            });
            
            // The search screen gets no payload; AddSelectedFood is handed over as the callback
            // that receives the chosen food's payload id.
            SearchFoodCommand = new RelayCommand(() =>
            {
                navigation?.NavigateTo<ISearchFoodViewModel>(
                    null,
                    AddSelectedFood);
            });

            ShowMealDetailsCommand = new RelayCommand(() =>
            {
                var payload = Resolver.Resolve<IJournalItemsPayload>();
                payload.Items = AddedFoods;
                
                navigation?.NavigateTo<IMealDetailsViewModel>(payload);
            });
            
            AddFoodCommand = new RelayCommand<JournalItem>((item) =>
            {
                AddFood(item);
                UpdateTotalValues();
            });

            DeleteFoodCommand = new RelayCommand<JournalItem>((item) =>
            {
                DeleteFood(item);
                UpdateTotalValues();
            });

            SaveToJournalCommand = new RelayCommand(() =>
            {
                // With no food added, nothing is saved and the totals stay as they are.
                if (AddedFoods == null || AddedFoods.Count == 0)
                {
                    return;
                }
                
                _journalService.SaveJournal(AddedFoods);

                // NewMeal assigns a new list and meal id, so foods added after this do not go into
                // the list just passed to SaveJournal.
                NewMeal();

                // Changing Value bypasses the TotalCarbs setter, so each change is announced by
                // hand. The three objects exist because the constructor's UpdateTotalValues
                // created them.
                TotalCarbs.Value = 0;
                NotifyPropertyChanged(nameof(TotalCarbs));
                
                TotalFat.Value = 0;
                NotifyPropertyChanged(nameof(TotalFat));
                
                TotalProtein.Value = 0;
                NotifyPropertyChanged(nameof(TotalProtein));

                platformService.ShowToast("journal_saved");
            });

            // Gives AddSelectedFood a measurement to read before any scale reading arrives.
            CurrentMeasurement = new ScaleMeasurement();
            // NewMeal must run before UpdateTotalValues, because its foreach over AddedFoods would
            // throw on a null list.
            NewMeal();
            
            UpdateTotalValues();
        }

        private ScaleMeasurement _currentMeasurement;
        public ScaleMeasurement CurrentMeasurement
        {
            get => _currentMeasurement;
            private set
            {
                _currentMeasurement = value;
                NotifyPropertyChanged(nameof(CurrentMeasurement));
            }
        }

        private List<JournalItem> _addedFoods;
        public List<JournalItem> AddedFoods
        {
            get => _addedFoods;
            private set
            {
                _addedFoods = value;
                NotifyPropertyChanged(nameof(AddedFoods));
            }
        }

        private ScaleMeasurement _totalCarbs;
        public ScaleMeasurement TotalCarbs
        {
            get => _totalCarbs;
            private set
            {
                _totalCarbs = value;
                NotifyPropertyChanged(nameof(TotalCarbs));
            }
        }
        
        private ScaleMeasurement _totalFat;
        public ScaleMeasurement TotalFat
        {
            get => _totalFat;
            private set
            {
                _totalFat = value;
                NotifyPropertyChanged(nameof(TotalFat));
            }
        }
        
        private ScaleMeasurement _totalProtein;
        public ScaleMeasurement TotalProtein
        {
            get => _totalProtein;
            private set
            {
                _totalProtein = value;
                NotifyPropertyChanged(nameof(TotalProtein));
            }
        }

        public override async void OnActivated()
        {
            base.OnActivated();
            
            // Without a profile the onboarding screen opens and _profile stays unloaded, so the
            // CalculateDaily* methods keep returning 0.
            if (!_profileService.HasProfile())
            {
                StartOnboardingCommand?.Execute();
                return;
            }

            _profile = await _profileService.GetProfile();
            
            // Raised after the await, so views bound to AddedFoods refresh once the
            // CalculateDaily* methods return the profile's values.
            NotifyPropertyChanged(nameof(AddedFoods));
        }

        public RelayCommand StartOnboardingCommand { get; }
        
        public RelayCommand<ScaleMeasurement> UpdateMeasurementCommand { get; }
        
        public RelayCommand SearchFoodCommand { get; }
        
        public RelayCommand<JournalItem> AddFoodCommand { get; }
        
        public RelayCommand<JournalItem> DeleteFoodCommand { get; }
        
        public RelayCommand SaveToJournalCommand { get; }
        
        public RelayCommand ShowMealDetailsCommand { get; }

        /// <summary>
        /// Returns 0 until a profile has been loaded; the fat and protein versions below follow the
        /// same rule.
        /// </summary>
        public int CalculateDailyCarbIntake()
        {
            return _profile?.CalculateDailyCarbIntake() ?? 0;
        }
        
        public int CalculateDailyFatIntake()
        {
            return _profile?.CalculateDailyFatIntake() ?? 0;
        }
        
        public int CalculateDailyProteinIntake()
        {
            return _profile?.CalculateDailyProteinIntake() ?? 0;
        }

        private void AddSelectedFood(Guid payloadId)
        {
            // A null payload for this id ends the call with nothing added.
            var foodPayload = Resolver.Resolve<IPayloads>().GetAndRemove<IFoodPayload>(payloadId);
            if (foodPayload == null)
            {
                return;
            }

            var measurement = CurrentMeasurement;
            // A Value of 0 or less sends the same food payload to the weight entry screen, and its
            // result comes back through AddSelectedFoodWithManualWeight.
            if (measurement.Value <= 0)
            {
                _navigation?.NavigateTo<IEnterFoodWeightViewModel>(
                    foodPayload,
                    AddSelectedFoodWithManualWeight);
                return;
            }

            // Each item gets a new Guid string as Id; AddFoodCommand then sets its meal id and
            // recomputes the totals.
            AddFoodCommand.Execute(new JournalItem(foodPayload.SelectedFood)
            {
                Id = Guid.NewGuid().ToString(),
                Measurement = measurement
            });
        }
        
        private void AddSelectedFoodWithManualWeight(Guid payloadId)
        {
            // Expects the IWeightPayload that EnterFoodWeightViewModel's Done command fills with
            // the food and the typed weight.
            var foodPayload = Resolver.Resolve<IPayloads>().GetAndRemove<IWeightPayload>(payloadId);
            if (foodPayload == null)
            {
                return;
            }

            var weight = foodPayload.Weight;
            // Both values are checked again here, since the weight screen's own check does not
            // cover a missing food.
            if (weight <= 0 || foodPayload.SelectedFood == null)
            {
                return;
            }

            // The typed weight becomes a gram measurement, e.g. 150 typed gives Value 150 with
            // Unit Grams.
            AddFoodCommand.Execute(new JournalItem(foodPayload.SelectedFood)
            {
                Id = Guid.NewGuid().ToString(),
                Measurement = new ScaleMeasurement
                {
                    Unit = ScaleUnits.Grams,
                    Value = foodPayload.Weight
                }
            });
        }

        private void NewMeal()
        {
            AddedFoods = new List<JournalItem>();
            _mealId = Guid.NewGuid();
        }
        
        private void AddFood(JournalItem item)
        {
            if (item == null)
            {
                return;
            }

            item.MealId = _mealId.ToString();
            AddedFoods?.Add(item);
            
            NotifyPropertyChanged(nameof(AddedFoods));
        }
        
        private void DeleteFood(JournalItem item)
        {
            if (item == null)
            {
                return;
            }

            // List.Remove drops the first entry equal to item and does nothing if none matches;
            // DeleteFoodCommand recomputes the totals afterwards.
            AddedFoods?.Remove(item);
            
            NotifyPropertyChanged(nameof(AddedFoods));
        }

        /// <summary>
        /// Recomputes from scratch rather than applying a delta. For example, two items yielding 12
        /// and 30 carbs through GetValueForMeasurement give TotalCarbs.Value 42.
        /// </summary>
        private void UpdateTotalValues()
        {
            // Each total is created on first use with Unit Grams; later calls reuse the same
            // objects and only reset Value.
            if (TotalCarbs == null)
            {
                TotalCarbs = new ScaleMeasurement
                {
                    Unit = ScaleUnits.Grams
                };
            }
            TotalCarbs.Value = 0;
            
            if (TotalFat == null)
            {
                TotalFat = new ScaleMeasurement
                {
                    Unit = ScaleUnits.Grams
                };
            }
            TotalFat.Value = 0;
            
            if (TotalProtein == null)
            {
                TotalProtein = new ScaleMeasurement
                {
                    Unit = ScaleUnits.Grams
                };
            }
            TotalProtein.Value = 0;

            foreach (var item in AddedFoods)
            {
                TotalCarbs.Value += item.GetValueForMeasurement(item.Carbs);
                TotalFat.Value += item.GetValueForMeasurement(item.Fat);
                TotalProtein.Value += item.GetValueForMeasurement(item.Protein);
            }
            
            // Value was changed in place, so the setters never fired, and these notifications are
            // what refresh the view.
            NotifyPropertyChanged(nameof(TotalCarbs));
            NotifyPropertyChanged(nameof(TotalFat));
            NotifyPropertyChanged(nameof(TotalProtein));
        }
    }
}
