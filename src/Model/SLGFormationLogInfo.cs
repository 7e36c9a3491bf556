/*
 * Network form of a formation log entry, filled by SLGFormationLogEntity.GetInfo, with
 * NetworkDataMember codes 1 to 7 in declaration order.
 */
using Hope.Common.Protocol;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System;

namespace Hope.Common.Model
{
    public class SLGFormationLogInfo
    {
        [NetworkDataMember(Code = 1)]
        public ObjectId Id { get; set; }

        [NetworkDataMember(Code = 2)]
        public FormationAction FormationAction { get; set; }

        [NetworkDataMember(Code = 3)]
        public bool Win { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        [NetworkDataMember(Code = 4)]
        public string Title { get; set; }
        /// <summary>
        /// 内容
        /// </summary>
        [NetworkDataMember(Code = 5)]
        public string Content { get; set; }

        /// <summary>
        /// Struct form of the entity's LandVectorClass; its Region is recomputed during the
        /// conversion.
        /// </summary>
        [NetworkDataMember(Code = 6)]
        public LandVector LandVector { get; set; }

        /// <summary>
        /// Uses the same local-kind BSON option as SLGFormationLogEntity.CreatedAt.
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        [NetworkDataMember(Code = 7)]
        public DateTime CreatedAt { get; set; }
    }
}
