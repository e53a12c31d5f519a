/*
 * Wraps a single selected Food as an IFoodPayload.
 */
#region


using MvvmMobile.Core.ViewModel;

#endregion

namespace Libra.Core.Model
{
    public class FoodPayload : IFoodPayload
    {
        #region

        public Food SelectedFood { get; set; }

        #endregion
    }
}
