/*
 * Payload contract that carries one selected Food, built on MvvmMobile's IPayload.
 */
using MvvmMobile.Core.ViewModel;

namespace Libra.Core.Model
{
    public interface IFoodPayload : IPayload
    {
        Food SelectedFood { get; set; }
    }
}
