/*
 * Shows nutrient totals for a set of journal items, measured against the user's daily targets.
 * InitWithPayload takes the items from a navigation payload, fetches the profile, derives the
 * daily energy and macronutrient targets, and then calls CalculateTotals. CalculateTotals sums
 * each nutrient over the items and sets the bound properties. Every private setter raises a change
 * notification, so the view refreshes as each value lands. The view can only read these values.
 */
using Libra.Core.Common;
using Libra.Core.Model;
using Libra.Core.Service;
using MvvmMobile.Core.Common;
using MvvmMobile.Core.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Libra.Core.ViewModel.Food
{
    public class MealDetailsViewModel : BaseViewModel, IMealDetailsViewModel
    {
        private readonly IProfileService _profileService;

        /// <summary>
        /// Set once from the payload. CalculateTotals reads it.
        /// </summary>
        private List<JournalItem> _items;
        /// <summary>
        /// Supplies the reference intakes used as divisors for the vitamin and mineral percentages.
        /// </summary>
        private Model.Profile _profile;

        /// <summary>
        /// Daily macronutrient targets are kept only as divisors and raise no notifications. A
        /// value of 0 makes CalculateTotals stop before any division.
        /// </summary>
        private int _dailyCarbIntake;
        private int _dailyFatIntake;
        private int _dailyProteinIntake;
        private int _dailyCaloriesIntake;

        /// <summary>
        /// Backing fields for the bound properties. The percent fields hold the share of a daily
        /// target or reference intake, and the other fields hold rounded sums.
        /// </summary>
        private int _calories;
        private int _proteinPercent;
        private int _fatPercent;
        private int _carbsPercent;
        private int _totalCarbsInGrams;
        private int _sugerInGrams;
        private int _fiberInGrams;
        private int _totalFatInGrams;
        private int _sodiumInMilliGrams;
        private int _proteinInGrams;
        private int _vitaminAPercent;
        private int _vitaminB2Percent;
        private int _vitaminB6Percent;
        private int _vitaminB12Percent;
        private int _vitaminCPercent;
        private int _vitaminDPercent;
        private int _vitaminEPercent;
        private int _ironPercent;
        private int _calciumPercent;
        private int _copperPercent;
        private int _magnesiumPercent;
        private int _zincPercent;
        private int _potassiumPercent;

        public MealDetailsViewModel(IProfileService profileService)
        {
            _profileService = profileService;
        }

        /// <summary>
        /// The method is async void, so the caller cannot await it. Every property stays 0 until
        /// the profile arrives and CalculateTotals runs.
        /// </summary>
        public async override void InitWithPayload(Guid payloadId)
        {
            var payload = this.LoadPayload<IJournalItemsPayload>(payloadId);
            // Without a payload there are no items, so every total stays 0.
            if (payload == null)
            {
                return;
            }

            _items = payload.Items;
            _profile = await _profileService?.GetProfile();

            // A null profile gives 0 for each target. The energy target is rounded, so 2149.6
            // becomes 2150.
            DailyCaloriesIntake = (int)Math.Round(_profile?.CalculateDailyEnergyIntake() ?? 0);
            _dailyCarbIntake = _profile?.CalculateDailyCarbIntake() ?? 0;
            _dailyFatIntake = _profile?.CalculateDailyFatIntake() ?? 0;
            _dailyProteinIntake = _profile?.CalculateDailyProteinIntake() ?? 0;

            // Must run after the targets are assigned, because it returns early while any of them
            // is 0.
            this.CalculateTotals();
        }

        public int DailyCaloriesIntake
        {
            get
            {
                return _dailyCaloriesIntake;
            }
            private set
            {
                _dailyCaloriesIntake = value;
                NotifyPropertyChanged(nameof(DailyCaloriesIntake));
            }
        }

        /// <summary>
        /// The rounded total energy of all items.
        /// </summary>
        public int Calories
        {
            get
            {
                return _calories;
            }
            private set
            {
                _calories = value;
                NotifyPropertyChanged(nameof(Calories));
            }
        }

        /// <summary>
        /// Protein eaten as a percentage of the daily protein target. It can go past 100.
        /// </summary>
        public int ProteinPercent
        {
            get
            {
                return _proteinPercent;
            }
            private set
            {
                _proteinPercent = value;
                NotifyPropertyChanged(nameof(ProteinPercent));
            }
        }

        public int FatPercent
        {
            get
            {
                return _fatPercent;
            }
            private set
            {
                _fatPercent = value;
                NotifyPropertyChanged(nameof(FatPercent));
            }
        }

        public int CarbsPercent
        {
            get
            {
                return _carbsPercent;
            }
            private set
            {
                _carbsPercent = value;
                NotifyPropertyChanged(nameof(CarbsPercent));
            }
        }

        public int TotalCarbsInGrams
        {
            get
            {
                return _totalCarbsInGrams;
            }
            private set
            {
                _totalCarbsInGrams = value;
                NotifyPropertyChanged(nameof(TotalCarbsInGrams));
            }
        }

        /// <summary>
        /// Backed by the field _sugerInGrams.
        /// </summary>
        public int SugarInGrams
        {
            get
            {
                return _sugerInGrams;
            }

            private set
            {
                _sugerInGrams = value;
                NotifyPropertyChanged(nameof(SugarInGrams));
            }
        }

        public int FiberInGrams
        {
            get
            {
                return _fiberInGrams;
            }
            private set
            {
                _fiberInGrams = value;
                NotifyPropertyChanged(nameof(FiberInGrams));
            }
        }

        public int TotalFatInGrams
        {
            get
            {
                return _totalFatInGrams;
            }
            private set
            {
                _totalFatInGrams = value;
                NotifyPropertyChanged(nameof(TotalFatInGrams));
            }
        }

        public int SodiumInMilliGrams
        {
            get
            {
                return _sodiumInMilliGrams;
            }
            private set
            {
                _sodiumInMilliGrams = value;
                NotifyPropertyChanged(nameof(SodiumInMilliGrams));
            }
        }

        public int ProteinInGrams
        {
            get
            {
                return _proteinInGrams;
            }
            private set
            {
                _proteinInGrams = value;
                NotifyPropertyChanged(nameof(ProteinInGrams));
            }
        }

        /// <summary>
        /// Vitamin A eaten as a percentage of the profile's reference intake. The other vitamin and
        /// mineral properties follow the same pattern.
        /// </summary>
        public int VitaminAPercent
        {
            get
            {
                return _vitaminAPercent;
            }
            private set
            {
                _vitaminAPercent = value;
                NotifyPropertyChanged(nameof(VitaminAPercent));
            }
        }

        public int VitaminB2Percent
        {
            get
            {
                return _vitaminB2Percent;
            }
            private set
            {
                _vitaminB2Percent = value;
                NotifyPropertyChanged(nameof(VitaminB2Percent));
            }
        }

        public int VitaminB6Percent
        {
            get
            {
                return _vitaminB6Percent;
            }
            private set
            {
                _vitaminB6Percent = value;
                NotifyPropertyChanged(nameof(VitaminB6Percent));
            }
        }

        public int VitaminB12Percent
        {
            get
            {
                return _vitaminB12Percent;
            }
            private set
            {
                _vitaminB12Percent = value;
                NotifyPropertyChanged(nameof(VitaminB12Percent));
            }
        }

        public int VitaminCPercent
        {
            get
            {
                return _vitaminCPercent;
            }
            private set
            {
                _vitaminCPercent = value;
                NotifyPropertyChanged(nameof(VitaminCPercent));
            }
        }

        public int VitaminDPercent
        {
            get
            {
                return _vitaminDPercent;
            }
            private set
            {
                _vitaminDPercent = value;
                NotifyPropertyChanged(nameof(VitaminDPercent));
            }
        }

        public int VitaminEPercent
        {
            get
            {
                return _vitaminEPercent;
            }
            private set
            {
                _vitaminEPercent = value;
                NotifyPropertyChanged(nameof(VitaminEPercent));
            }
        }

        public int IronPercent
        {
            get
            {
                return _ironPercent;
            }
            private set
            {
                _ironPercent = value;
                NotifyPropertyChanged(nameof(IronPercent));
            }
        }

        public int CalciumPercent
        {
            get
            {
                return _calciumPercent;
            }
            private set
            {
                _calciumPercent = value;
                NotifyPropertyChanged(nameof(CalciumPercent));
            }
        }

        public int CopperPercent
        {
            get
            {
                return _copperPercent;
            }
            private set
            {
                _copperPercent = value;
                NotifyPropertyChanged(nameof(CopperPercent));
            }
        }

        public int MagnesiumPercent
        {
            get
            {
                return _magnesiumPercent;
            }
            private set
            {
                _magnesiumPercent = value;
                NotifyPropertyChanged(nameof(MagnesiumPercent));
            }
        }

        public int ZincPercent
        {
            get
            {
                return _zincPercent;
            }
            private set
            {
                _zincPercent = value;
                NotifyPropertyChanged(nameof(ZincPercent));
            }
        }

        public int PotassiumPercent
        {
            get
            {
                return _potassiumPercent;
            }
            private set
            {
                _potassiumPercent = value;
                NotifyPropertyChanged(nameof(PotassiumPercent));
            }
        }

        private void CalculateTotals()
        {
            // Guards the divisions below against a zero target. Returning here leaves every
            // property at its previous value. A null profile always stops here, so _profile is
            // non-null further down.
            if (_dailyCarbIntake == 0 || _dailyFatIntake == 0 || _dailyProteinIntake == 0)
            {
                return;
            }

            // With no items, all totals stay 0, including Calories.
            if (_items == null || _items.Count == 0)
            {
                return;
            }

            // Math.Round rounds halves to the nearest even number by default, so 12.5 becomes 12
            // and 13.5 becomes 14.
            Calories = (int)Math.Round(_items.Sum(i => i.GetValueForMeasurement(i.Energy)));

            var carbsSum = _items.Sum(i => i.GetValueForMeasurement(i.Carbs));
            var fatSum = _items.Sum(i => i.GetValueForMeasurement(i.Fat));
            var proteinSum = _items.Sum(i => i.GetValueForMeasurement(i.Protein));

            // Sum divided by target, times 100. With 150 g of carbs against a target of 300, this
            // gives 0.5 × 100 = 50.
            CarbsPercent = (int)Math.Round(carbsSum / _dailyCarbIntake * 100);
            FatPercent = (int)Math.Round(fatSum / _dailyFatIntake * 100);
            ProteinPercent = (int)Math.Round(proteinSum / _dailyProteinIntake * 100);

            // Recomputes the carbs, fat and protein sums as rounded whole values for display.
            TotalCarbsInGrams = (int)Math.Round(_items.Sum(i => i.GetValueForMeasurement(i.Carbs)));
            SugarInGrams = (int)Math.Round(_items.Sum(i => i.GetValueForMeasurement(i.Sugar)));
            FiberInGrams = (int)Math.Round(_items.Sum(i => i.GetValueForMeasurement(i.Fiber)));
            TotalFatInGrams = (int)Math.Round(_items.Sum(i => i.GetValueForMeasurement(i.Fat)));
            SodiumInMilliGrams = (int)Math.Round(_items.Sum(i => i.GetValueForMeasurement(i.Sodium)));
            ProteinInGrams = (int)Math.Round(_items.Sum(i => i.GetValueForMeasurement(i.Protein)));
            // Each micronutrient sum is expressed as a percentage of the profile's reference
            // intake. A sum of 45 against an intake of 90 gives 50.
            VitaminAPercent = (int)Math.Round(_items.Sum(i => i.GetValueForMeasurement(i.VitaminA)) / _profile.CalculateRDIVitaminA() * 100);
            VitaminB2Percent = (int)Math.Round(_items.Sum(i => i.GetValueForMeasurement(i.VitaminB2)) / _profile.CalculateRDIVitaminB2() * 100);
            VitaminB6Percent = (int)Math.Round(_items.Sum(i => i.GetValueForMeasurement(i.VitaminB6)) / _profile.CalculateRDIVitaminB6() * 100);
            VitaminB12Percent = (int)Math.Round(_items.Sum(i => i.GetValueForMeasurement(i.VitaminB12)) / _profile.CalculateRDIVitaminB12() * 100);
            VitaminCPercent = (int)Math.Round(_items.Sum(i => i.GetValueForMeasurement(i.VitaminC)) / _profile.CalculateRDIVitaminC() * 100);
            VitaminDPercent = (int)Math.Round(_items.Sum(i => i.GetValueForMeasurement(i.VitaminD)) / _profile.CalculateRDIVitaminD() * 100);
            VitaminEPercent = (int)Math.Round(_items.Sum(i => i.GetValueForMeasurement(i.VitaminE)) / _profile.CalculateRDIVitaminE() * 100);
            IronPercent = (int)Math.Round(_items.Sum(i => i.GetValueForMeasurement(i.Iron)) / _profile.CalculateRDIIron() * 100);
            CalciumPercent = (int)Math.Round(_items.Sum(i => i.GetValueForMeasurement(i.Calcium)) / _profile.CalculateRDICalsium() * 100);
            CopperPercent = (int)Math.Round(_items.Sum(i => i.GetValueForMeasurement(i.Copper)) / _profile.CalculateRDICopper() * 100);
            MagnesiumPercent = (int)Math.Round(_items.Sum(i => i.GetValueForMeasurement(i.Magnesium)) / _profile.CalculateRDIMagnesium() * 100);
            ZincPercent = (int)Math.Round(_items.Sum(i => i.GetValueForMeasurement(i.Zinc)) / _profile.CalculateRDIZinc() * 100);
            PotassiumPercent = (int)Math.Round(_items.Sum(i => i.GetValueForMeasurement(i.Potassium)) / _profile.CalculateRDIPotassium() * 100);
        }
    }
}
