/*
 * Identity, state and version members that BaseEntity supplies for stored documents.
 */
using System;

namespace VideoManagement.Domain
{
    public interface IBaseDocument
    {
        Guid CorrelationId { get; set; }
        int CurrentState { get; set; }
        int Version { get; set; }

    }
}
