/*
 * Serializes a clip to BSON and prints it, then edits the document and deserializes it back,
 * printing the key, title, privacy and IsActive value that the read produced.
 */
#:project ../src
using System;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using VideoManagement.Domain;
using VideoManagement.Domain.Entities;

var document = new Clip { Id = Guid.NewGuid(), CorrelationId = Guid.NewGuid(), Title = "Intro", Privacy = EnumTypes.PrivacyTypes.Personal }.ToBsonDocument();
Console.WriteLine($"stored: {document.ToJson()}");

// Dropping IsActive and adding a field that Clip lacks shows how the read handles a missing value
// and an unknown field.
document.Remove("IsActive");
document.Add("Views", 12);
var clip = BsonSerializer.Deserialize<Clip>(document);
Console.WriteLine($"read back: {clip.CorrelationId} {clip.Title} {clip.Privacy} IsActive={clip.IsActive}");

/// <summary>
/// An entity as a caller would write it.
/// </summary>
public class Clip : BaseEntity, ICompanyBaseEntity
{
    public Guid? CompanyId { get; set; }
    public string? Title { get; set; }
    public EnumTypes.PrivacyTypes Privacy { get; set; }
}
