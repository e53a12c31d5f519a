// Replacement for MvvmMobile.Core's payload store, written for this project.
using System;
using System.Collections.Generic;

namespace MvvmMobile.Core.ViewModel
{
    public class Payloads : IPayloads
    {
        private readonly Dictionary<Guid, IPayload> _payloads = new Dictionary<Guid, IPayload>();

        public Guid Add(IPayload payload)
        {
            var id = Guid.NewGuid();
            _payloads[id] = payload;
            return id;
        }

        public T GetAndRemove<T>(Guid payloadId) where T : class, IPayload
        {
            _payloads.Remove(payloadId, out var payload);
            return payload as T;
        }
    }
}
