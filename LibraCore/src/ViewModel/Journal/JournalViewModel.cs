/*
 * Summarizes the journal over a chosen period of 7 or 30 days against the profile's daily targets.
 * OnActivated loads the profile and caches its daily energy, carb, fat and protein intakes. It
 * then runs CalculatePeriodDays, which the command also runs whenever the period changes.
 * CalculatePeriodDays fetches the period's journal entries, averages energy per day, totals the
 * nutrients, and turns macro and micronutrient sums into percentages of the daily target times the
 * number of days. Every result is rounded to an int and published through a notifying property.
 */
using System.Collections.Generic;
using System.Linq;
using Libra.Core.Model;
using Libra.Core.Service;
using MvvmMobile.Core.Common;
using MvvmMobile.Core.ViewModel;

namespace Libra.Core.ViewModel.Journal
{
    public class JournalViewModel : BaseViewModel, IJournalViewModel
    {
        private readonly IJournalService _journalService;
        private readonly IProfileService _profileService;
        /// <summary>
        /// Set by OnActivated. CalculatePeriodDays reads its RDI methods only after the cached
        /// intakes are nonzero, which requires _profile to have been non-null when they were
        /// cached.
        /// </summary>
        private Model.Profile _profile;

        public JournalViewModel(IJournalService journalService, IProfileService profileService)
        {
            _journalService = journalService;
            _profileService = profileService;
            
            // Any value outside PeriodDays falls back to the first entry, e.g. Execute(14) sets
            // CurrentPeriodDays to 7; the figures are recalculated either way.
            CalculatePeriodDaysCommand = new RelayCommand<int>((days) =>
            {
                if(PeriodDays.Contains(days))
                {
                    CurrentPeriodDays = days;
                }
                else
                {
                    CurrentPeriodDays = PeriodDays[0];
                }
                // Before OnActivated has cached the intakes, this returns early and leaves the
                // figures unchanged.
                CalculatePeriodDays();
            });
            // Starts at 7, so CalculatePeriodDays has a positive period even if the command never
            // runs.
            CurrentPeriodDays = PeriodDays[0];
        }

        public override async void OnActivated()
        {
            base.OnActivated();

            _profile = await _profileService?.GetProfile();
            // A missing profile yields 0.0 and so 0 calories. Math.Round rounds halves to even, so
            // 2000.5 becomes 2000 and 2001.5 becomes 2002.
            DailyCaloriesIntake = (int)System.Math.Round(_profile?.CalculateDailyEnergyIntake() ?? 0.0);
            // The three intakes are cached in fields because CalculatePeriodDays uses them both as
            // divisors and as its readiness check.
            _dailyCarbIntake = _profile?.CalculateDailyCarbIntake() ?? 0;
            _dailyFatIntake = _profile?.CalculateDailyFatIntake() ?? 0;
            _dailyProteinIntake = _profile?.CalculateDailyProteinIntake() ?? 0;
            
            // Runs after the intakes are cached, so the guard in CalculatePeriodDays can pass.
            CalculatePeriodDays();
        }

        /// <summary>
        /// A new list is built on every read, so changing the returned list does not change the
        /// choices; index 0 is the default period.
        /// </summary>
        public List<int> PeriodDays => new List<int> { 7, 30 };

        private int _currentPeriodDays;

        public int CurrentPeriodDays
        {
            get => _currentPeriodDays;
            private set
            {
                _currentPeriodDays = value;
                NotifyPropertyChanged(nameof(CurrentPeriodDays));
            }
        }

        /// <summary>
        /// Daily targets from the profile. A 0 here, whether from no profile or a zero target,
        /// makes CalculatePeriodDays skip all work.
        /// </summary>
        private int _dailyCarbIntake;
        private int _dailyFatIntake;
        private int _dailyProteinIntake;
        
        /// <summary>
        /// Daily energy target, shown as is and not used by any calculation below.
        /// </summary>
        private int _dailyCaloriesIntake;
        public int DailyCaloriesIntake
        {
            get => _dailyCaloriesIntake;
            private set
            {
                _dailyCaloriesIntake = value;
                NotifyPropertyChanged(nameof(DailyCaloriesIntake));
            }
        }

        /// <summary>
        /// The period's energy sum divided by the number of days in the period, not by the number
        /// of days that have entries.
        /// </summary>
        private int _caloriesAverage;

        public int CaloriesAverage
        {
            get => _caloriesAverage;
            private set
            {
                _caloriesAverage = value;
                NotifyPropertyChanged(nameof(CaloriesAverage));
            }
        }

        /// <summary>
        /// The percent properties compare the period's intake with the daily target times the
        /// period length, so 100 means the target was met on average.
        /// </summary>
        private int _proteinPercent;
        public int ProteinPercent
        {
            get => _proteinPercent;
            private set
            {
                _proteinPercent = value;
                NotifyPropertyChanged(nameof(ProteinPercent));
            }
        }
        
        private int _fatPercent;
        public int FatPercent
        {
            get => _fatPercent;
            private set
            {
                _fatPercent = value;
                NotifyPropertyChanged(nameof(FatPercent));
            }
        }
        
        private int _carbsPercent;
        public int CarbsPercent
        {
            get => _carbsPercent;
            private set
            {
                _carbsPercent = value;
                NotifyPropertyChanged(nameof(CarbsPercent));
            }
        }

        /// <summary>
        /// The gram and milligram totals are sums over the whole period, not daily averages.
        /// </summary>
        private int _totalCarbsInGrams;
        public int TotalCarbsInGrams
        {
            get => _totalCarbsInGrams;
            private set
            {
                _totalCarbsInGrams = value;
                NotifyPropertyChanged(nameof(TotalCarbsInGrams));
            }
        }
        
        private int _sugerInGrams;
        public int SugarInGrams
        {
            get => _sugerInGrams;
            private set
            {
                _sugerInGrams = value;
                NotifyPropertyChanged(nameof(SugarInGrams));
            }
        }
        
        private int _fiberInGrams;
        public int FiberInGrams
        {
            get => _fiberInGrams;
            private set
            {
                _fiberInGrams = value;
                NotifyPropertyChanged(nameof(FiberInGrams));
            }
        }
        
        private int _totalFatInGrams;
        public int TotalFatInGrams
        {
            get => _totalFatInGrams;
            private set
            {
                _totalFatInGrams = value;
                NotifyPropertyChanged(nameof(TotalFatInGrams));
            }
        }
        
        private int _sodiumInMilliGrams;
        public int SodiumInMilliGrams
        {
            get => _sodiumInMilliGrams;
            private set
            {
                _sodiumInMilliGrams = value;
                NotifyPropertyChanged(nameof(SodiumInMilliGrams));
            }
        }
        
        private int _proteinInGrams;
        public int ProteinInGrams
        {
            get => _proteinInGrams;
            private set
            {
                _proteinInGrams = value;
                NotifyPropertyChanged(nameof(ProteinInGrams));
            }
        }
        
        /// <summary>
        /// Micronutrient percents use the profile's RDI for that nutrient times the period length,
        /// e.g. over 7 days an RDI of 80 and an intake sum of 560 give 560 / (80 * 7) * 100 = 100.
        /// </summary>
        private int _vitaminAPercent;
        public int VitaminAPercent
        {
            get => _vitaminAPercent;
            private set
            {
                _vitaminAPercent = value;
                NotifyPropertyChanged(nameof(VitaminAPercent));
            }
        }
        
        private int _vitaminB2Percent;
        public int VitaminB2Percent
        {
            get => _vitaminB2Percent;
            private set
            {
                _vitaminB2Percent = value;
                NotifyPropertyChanged(nameof(VitaminB2Percent));
            }
        }
        
        
        private int _vitaminB6Percent;
        public int VitaminB6Percent
        {
            get => _vitaminB6Percent;
            private set
            {
                _vitaminB6Percent = value;
                NotifyPropertyChanged(nameof(VitaminB6Percent));
            }
        }
        
        private int _vitaminB12Percent;
        public int VitaminB12Percent
        {
            get => _vitaminB12Percent;
            private set
            {
                _vitaminB12Percent = value;
                NotifyPropertyChanged(nameof(VitaminB12Percent));
            }
        }
        
        private int _vitaminCPercent;
        public int VitaminCPercent
        {
            get => _vitaminCPercent;
            private set
            {
                _vitaminCPercent = value;
                NotifyPropertyChanged(nameof(VitaminCPercent));
            }
        }
        
        private int _vitaminDPercent;
        public int VitaminDPercent
        {
            get => _vitaminDPercent;
            private set
            {
                _vitaminDPercent = value;
                NotifyPropertyChanged(nameof(VitaminDPercent));
            }
        }
        
        private int _vitaminEPercent;
        public int VitaminEPercent
        {
            get => _vitaminEPercent;
            private set
            {
                _vitaminEPercent = value;
                NotifyPropertyChanged(nameof(VitaminEPercent));
            }
        }
        
        private int _ironPercent;
        public int IronPercent
        {
            get => _ironPercent;
            private set
            {
                _ironPercent = value;
                NotifyPropertyChanged(nameof(IronPercent));
            }
        }
        
        private int _calciumPercent;
        public int CalciumPercent
        {
            get => _calciumPercent;
            private set
            {
                _calciumPercent = value;
                NotifyPropertyChanged(nameof(CalciumPercent));
            }
        }
        
        private int _copperPercent;
        public int CopperPercent
        {
            get => _copperPercent;
            private set
            {
                _copperPercent = value;
                NotifyPropertyChanged(nameof(CopperPercent));
            }
        }
        
        private int _magnesiumPercent;
        public int MagnesiumPercent
        {
            get => _magnesiumPercent;
            private set
            {
                _magnesiumPercent = value;
                NotifyPropertyChanged(nameof(MagnesiumPercent));
            }
        }
        
        private int _zincPercent;
        public int ZincPercent
        {
            get => _zincPercent;
            private set
            {
                _zincPercent = value;
                NotifyPropertyChanged(nameof(ZincPercent));
            }
        }
        
        private int _potassiumPercent;
        public int PotassiumPercent
        {
            get => _potassiumPercent;
            private set
            {
                _potassiumPercent = value;
                NotifyPropertyChanged(nameof(PotassiumPercent));
            }
        }
        
        /// <summary>
        /// Takes the number of days to show; see the fallback in the constructor for values not in
        /// PeriodDays.
        /// </summary>
        public RelayCommand<int> CalculatePeriodDaysCommand { get; }

        private void CalculatePeriodDays()
        {
            // Both intakes and period are used in divisors below, so this guard keeps those macro
            // divisors nonzero as well as waiting for the profile.
            if (_dailyCarbIntake == 0 ||
                _dailyFatIntake == 0 ||
                _dailyProteinIntake == 0 ||
                CurrentPeriodDays <= 0)
            {
                return;
            }
            
            // A null result returns before any property is set, so every figure keeps its previous
            // value.
            var journals = _journalService?.GetJournals(CurrentPeriodDays);
            // With no journals in the period every sum below is 0, so values of an earlier period
            // do not stay on screen.
            if (journals == null)
            {
                return;
            }

            // E.g. an energy sum of 14000 over 7 days gives CaloriesAverage 2000.
            CaloriesAverage = (int) System.Math.Round(journals.Sum(i => i.GetValueForMeasurement(i.Energy)) / CurrentPeriodDays);
            // E.g. 1750 carbs over 7 days against a daily target of 250 give 1750 / (250 * 7) *
            // 100 = 100.
            CarbsPercent = (int) System.Math.Round(journals.Sum(i => i.GetValueForMeasurement(i.Carbs)) / (_dailyCarbIntake * CurrentPeriodDays) * 100);
            FatPercent = (int) System.Math.Round(journals.Sum(i => i.GetValueForMeasurement(i.Fat)) / (_dailyFatIntake * CurrentPeriodDays) * 100);
            ProteinPercent = (int) System.Math.Round(journals.Sum(i => i.GetValueForMeasurement(i.Protein)) / (_dailyProteinIntake * CurrentPeriodDays) * 100);
            
            // The same sums as the percentages above, shown as rounded totals; each Sum walks the
            // journal list again.
            TotalCarbsInGrams = (int) System.Math.Round(journals.Sum(i => i.GetValueForMeasurement(i.Carbs)));
            SugarInGrams = (int) System.Math.Round(journals.Sum(i => i.GetValueForMeasurement(i.Sugar)));
            FiberInGrams = (int) System.Math.Round(journals.Sum(i => i.GetValueForMeasurement(i.Fiber)));
            TotalFatInGrams = (int) System.Math.Round(journals.Sum(i => i.GetValueForMeasurement(i.Fat)));
            SodiumInMilliGrams = (int) System.Math.Round(journals.Sum(i => i.GetValueForMeasurement(i.Sodium)));
            ProteinInGrams = (int) System.Math.Round(journals.Sum(i => i.GetValueForMeasurement(i.Protein)));
            
            // _profile is non-null here, because OnActivated sets it together with the intakes,
            // and the guard above only passes when those are nonzero.
            VitaminAPercent =  (int) System.Math.Round(journals.Sum(i => i.GetValueForMeasurement(i.VitaminA)) / (_profile.CalculateRDIVitaminA() * CurrentPeriodDays) * 100);
            VitaminB2Percent =  (int) System.Math.Round(journals.Sum(i => i.GetValueForMeasurement(i.VitaminB2)) / (_profile.CalculateRDIVitaminB2() * CurrentPeriodDays) * 100);
            VitaminB6Percent =  (int) System.Math.Round(journals.Sum(i => i.GetValueForMeasurement(i.VitaminB6)) / (_profile.CalculateRDIVitaminB6() * CurrentPeriodDays) * 100);
            VitaminB12Percent =  (int) System.Math.Round(journals.Sum(i => i.GetValueForMeasurement(i.VitaminB12)) / (_profile.CalculateRDIVitaminB12() * CurrentPeriodDays) * 100);
            VitaminCPercent =  (int) System.Math.Round(journals.Sum(i => i.GetValueForMeasurement(i.VitaminC)) / (_profile.CalculateRDIVitaminC() * CurrentPeriodDays) * 100);
            VitaminDPercent =  (int) System.Math.Round(journals.Sum(i => i.GetValueForMeasurement(i.VitaminD)) / (_profile.CalculateRDIVitaminD() * CurrentPeriodDays) * 100);
            VitaminEPercent =  (int) System.Math.Round(journals.Sum(i => i.GetValueForMeasurement(i.VitaminE)) / (_profile.CalculateRDIVitaminE() * CurrentPeriodDays) * 100);
            IronPercent =  (int) System.Math.Round(journals.Sum(i => i.GetValueForMeasurement(i.Iron)) / (_profile.CalculateRDIIron() * CurrentPeriodDays) * 100);
            CalciumPercent =  (int) System.Math.Round(journals.Sum(i => i.GetValueForMeasurement(i.Calcium)) / (_profile.CalculateRDICalsium() * CurrentPeriodDays) * 100);
            CopperPercent =  (int) System.Math.Round(journals.Sum(i => i.GetValueForMeasurement(i.Copper)) / (_profile.CalculateRDICopper() * CurrentPeriodDays) * 100);
            MagnesiumPercent =  (int) System.Math.Round(journals.Sum(i => i.GetValueForMeasurement(i.Magnesium)) / (_profile.CalculateRDIMagnesium() * CurrentPeriodDays) * 100);
            ZincPercent =  (int) System.Math.Round(journals.Sum(i => i.GetValueForMeasurement(i.Zinc)) / (_profile.CalculateRDIZinc() * CurrentPeriodDays) * 100);
            PotassiumPercent =  (int) System.Math.Round(journals.Sum(i => i.GetValueForMeasurement(i.Potassium)) / (_profile.CalculateRDIPotassium() * CurrentPeriodDays) * 100);
        }
    }
}
