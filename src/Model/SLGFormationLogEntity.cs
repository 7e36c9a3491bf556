/*
 * Stored record of one formation action's result, linked to its owner and its battle log; GetInfo
 * builds the SLGFormationLogInfo form that carries network codes.
 */
using Hope.Common.Header;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System;

namespace Hope.Common.Model
{
    public class SLGFormationLogEntity : EntityBase
    {
        public ObjectId OwnerId { get; set; }
        public ObjectId BattleLogId { get; set; }
        public FormationAction FormationAction { get; set; }
        public bool Win { get; set; }

        public string Title { get; set; }
        public string Content { get; set; }
        public LandVectorClass LandVector { get; set; }
        /// <summary>
        /// The MongoDB driver returns this value as local time when it reads it.
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// Copies every field except OwnerId and BattleLogId. LandVector must be non-null, because
        /// it is converted to the struct form.
        /// </summary>
        public SLGFormationLogInfo GetInfo()
        {
            var item = new SLGFormationLogInfo
            {
                Title = Title,
                Id = Id,
                Win = Win,
                CreatedAt = CreatedAt,
                FormationAction = FormationAction,
                LandVector = LandVector.LandVector(),
                Content = Content
            };
            return item;
        }
    }
}
