/*
 * Lets an entity carry an optional owning company identifier.
 */
using System;

namespace VideoManagement.Domain.Entities
{
    public interface ICompanyBaseEntity
    {
        Guid? CompanyId { get; set; }
    }
}
