/*
 * Stored title owned by one player, sent over the network with its type id, name, description and
 * an Active flag.
 */
using Hope.Common.Header;
using Hope.Common.Protocol;
using MongoDB.Bson;

namespace Hope.Common.Model
{
    /// <summary>
    /// TypeId is declared second but uses code 5, so each property's tag comes from its code, not
    /// from its position.
    /// </summary>
    public class TitleEntity : EntityBase
    {
        /// <summary>
        /// 称号所属主角ID
        /// </summary>
        [NetworkDataMember(Code = 1)]
        public ObjectId OwnerId { get; set; }

        /// <summary>
        /// 称号类型Id
        /// </summary>
        [NetworkDataMember(Code = 5)]
        public int TypeId { get; set; }

        /// <summary>
        /// 称号名称
        /// </summary>
        [NetworkDataMember(Code = 2)]
        public string Title { get; set; }

        /// <summary>
        /// 称号描述
        /// </summary>
        [NetworkDataMember(Code = 3)]
        public string Content { get; set; }

        /// <summary>
        /// 是否正在启用
        /// </summary>
        [NetworkDataMember(Code = 4)]
        public bool Active { get; set; }
    }
}
