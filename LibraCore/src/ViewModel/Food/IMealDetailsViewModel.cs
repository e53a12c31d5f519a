/*
 * Contract for the meal details screen, exposing calories, the macronutrient split, nutrient
 * amounts and vitamin and mineral shares, all as integers. INotifyPropertyChanged lets a view bind
 * to changes in these values.
 */
using System.ComponentModel;
using MvvmMobile.Core.ViewModel;

namespace Libra.Core.ViewModel.Food
{
    public interface IMealDetailsViewModel : IBaseViewModel, INotifyPropertyChanged
    {
        int DailyCaloriesIntake { get; }
        int Calories { get; }
        /// <summary>
        /// The macronutrient split is given as whole percentages.
        /// </summary>
        int ProteinPercent { get; }
        int FatPercent { get; }
        int CarbsPercent { get; }
        int TotalCarbsInGrams { get; }
        int SugarInGrams { get; }
        int FiberInGrams { get; }
        int TotalFatInGrams { get; }
        /// <summary>
        /// Sodium is given in milligrams, while the other nutrient amounts are in grams.
        /// </summary>
        int SodiumInMilliGrams { get; }
        int ProteinInGrams { get; }
        /// <summary>
        /// Vitamin and mineral values are given as whole percentages.
        /// </summary>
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
    }
}
