/*
 * Checks how the shared entity base is mapped in two stores. With the BSON serializer,
 * CorrelationId becomes _id, Id is left out and reading skips unknown fields. With an in-memory EF
 * Core context, Id is the single key and CorrelationId, CurrentState and Version are not mapped.
 */
using System;
using Microsoft.EntityFrameworkCore;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using VideoManagement.Domain;
using VideoManagement.Domain.Entities;
using Xunit;

namespace VideoManagement.Domain.Tests
{
    public class Clip : BaseEntity, ICompanyBaseEntity
    {
        public Guid? CompanyId { get; set; }
        public EnumTypes.PrivacyTypes Privacy { get; set; }
    }

    public class ClipContext : DbContext
    {
        public DbSet<Clip> Clips { get; set; }

        /// <summary>
        /// The named in-memory provider needs no connection, so building the model for inspection
        /// touches no real database.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder options) => options.UseInMemoryDatabase("clips");
    }

    public class JobTests
    {
        [Fact]
        public void StoresCorrelationIdAsKeyAndNeverId()
        {
            var clip = new Clip { Id = Guid.NewGuid(), CorrelationId = Guid.NewGuid(), CurrentState = 2, Version = 5, Privacy = EnumTypes.PrivacyTypes.Personal };
            var document = clip.ToBsonDocument();
            Assert.Equal(clip.CorrelationId, document["_id"].AsGuid);
            Assert.False(document.Contains("Id"));
            Assert.Equal(2, document["CurrentState"]);
            Assert.Equal(5, document["Version"]);
            // The enum is stored as its number, 3 for Personal, not as its name.
            Assert.Equal(3, document["Privacy"]);
        }

        [Fact]
        public void ReadSkipsUnknownFieldsAndKeepsIsActive()
        {
            var stored = new Clip { CorrelationId = Guid.NewGuid(), IsActive = false }.ToBsonDocument();
            // IsActive was set false and then removed, so a true result must come from the object
            // as constructed, not from the stored value.
            stored.Remove("IsActive");
            stored.Add("Views", 12);
            var clip = BsonSerializer.Deserialize<Clip>(stored);
            Assert.Equal(stored["_id"].AsGuid, clip.CorrelationId);
            Assert.True(clip.IsActive);
        }

        [Fact]
        public void RelationalModelKeysIdAndSkipsNotMapped()
        {
            using var context = new ClipContext();
            var entity = context.Model.FindEntityType(typeof(Clip));
            Assert.Equal("Id", Assert.Single(entity.FindPrimaryKey().Properties).Name);
            Assert.Null(entity.FindProperty("CorrelationId"));
            Assert.Null(entity.FindProperty("CurrentState"));
            Assert.Null(entity.FindProperty("Version"));
        }
    }
}
