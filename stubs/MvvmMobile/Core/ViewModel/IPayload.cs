// Replacement for MvvmMobile.Core's payload contracts, written for this project.
using System;

namespace MvvmMobile.Core.ViewModel
{
    /// <summary>Marks data handed between view models during navigation.</summary>
    public interface IPayload
    {
    }

    /// <summary>Keeps payloads under an id while they travel between screens.</summary>
    public interface IPayloads
    {
        Guid Add(IPayload payload);

        /// <summary>Null when the id is unknown or the payload is not a T.</summary>
        T GetAndRemove<T>(Guid payloadId) where T : class, IPayload;
    }
}
