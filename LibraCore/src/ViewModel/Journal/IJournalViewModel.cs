/*
 * Declares read-only journal figures for a screen to show: calories, macronutrient percentages and
 * grams, and vitamin and mineral percentages, plus a command that takes an integer period length.
 */
using MvvmMobile.Core.Common;
using MvvmMobile.Core.ViewModel;
using System.Collections.Generic;

namespace Libra.Core.ViewModel.Journal
{
    public interface IJournalViewModel : IBaseViewModel
    {
        #region Properties

        List<int> PeriodDays { get; }
        int CurrentPeriodDays { get; }

        /// <summary>
        /// Every figure here is an int, so fractional nutrient amounts reach the view already
        /// rounded or truncated.
        /// </summary>
        int DailyCaloriesIntake { get; }
        int CaloriesAverage { get; }

        int ProteinPercent { get; }
        int FatPercent { get; }
        int CarbsPercent { get; }

        int TotalCarbsInGrams { get; }
        int SugarInGrams { get; }
        int FiberInGrams { get; }
        int TotalFatInGrams { get; }
        int SodiumInMilliGrams { get; }
        int ProteinInGrams { get; }

        int VitaminAPercent { get; }
        int VitaminB2Percent { get; }
        int VitaminB6Percent { get; }
        int VitaminB12Percent { get; }
        int VitaminCPercent { get; }
        int VitaminDPercent { get; }
        int VitaminEPercent { get; }
        int IronPercent { get; }
        int CalciumPercent { get; }
        int CopperPercent { get; }
        int MagnesiumPercent { get; }
        int ZincPercent { get; }
        int PotassiumPercent { get; }

        #endregion

        #region Commands

        /// <summary>
        /// CurrentPeriodDays has no setter here, so a caller can only change the period through
        /// this command.
        /// </summary>
        RelayCommand<int> CalculatePeriodDaysCommand { get; }

        #endregion
    }
}
