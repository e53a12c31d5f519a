/*
 * Payload contract that carries a selected Food together with a weight.
 */
using MvvmMobile.Core.ViewModel;

namespace Libra.Core.Model
{
    public interface IWeightPayload : IPayload
    {
        Food SelectedFood { get; set; }
        double Weight { get; set; }
    }
}
