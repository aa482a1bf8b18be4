/*
 * Abstract base for persisted entities with audit fields, soft-delete and active flags, and the
 * IBaseDocument members; one object maps to both MongoDB and a relational store, each with a
 * different key.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using MongoDB.Bson.Serialization.Attributes;

namespace VideoManagement.Domain.Entities
{
    /// <summary>
    /// Derived documents still load when stored fields have no matching property.
    /// </summary>
    [BsonIgnoreExtraElements(Inherited = true)]
    public abstract class BaseEntity : IBaseDocument
    {
        /// <summary>
        /// Kept out of MongoDB, where CorrelationId is the document key instead.
        /// </summary>
        [BsonIgnore]
        public virtual Guid Id { get; set; }

        public virtual DateTime? CreatedOn { get; set; }
        public virtual Guid? CreatedBy { get; set; }
        public virtual DateTime? ModifiedOn { get; set; }
        public virtual Guid? ModifiedBy { get; set; }
        public virtual bool Deleted { get; set; }
        /// <summary>
        /// New entities start active unless set otherwise.
        /// </summary>
        public virtual bool IsActive { get; set; } = true;
        /// <summary>
        /// Ensure that it is the document Id and not mapped to database
        /// </summary>
        [BsonId]
        [NotMapped]
        public Guid CorrelationId { get; set; }
        [NotMapped]
        public int CurrentState { get; set; }
        [NotMapped]
        public int Version { get; set; }
    }
}
