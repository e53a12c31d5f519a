/*
 * Plain implementation of IWeightPayload; Weight defaults to 0 and SelectedFood to null.
 */
using MvvmMobile.Core.ViewModel;

namespace Libra.Core.Model
{
    public class WeightPayload : IWeightPayload
    {
        public Food SelectedFood { get; set; }
        public double Weight { get; set; }
    }
}
