/*
 * Exposes a single AutoMapper IMapper for mapping objects to other types.
 */
using AutoMapper;

namespace Libra.Core.Service
{
    public interface IMapperService
    {
        IMapper Mapper { get; }
    }
}
