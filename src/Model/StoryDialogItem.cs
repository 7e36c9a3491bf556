/*
 * One dialog line for the network: its text and an IsSelf flag, codes 2 and 3.
 */
using Hope.Common.Protocol;
using MongoDB.Bson;

namespace Hope.Common.Model
{
    public class StoryDialogItem
    {
        [NetworkDataMember(Code = 2)]
        public string Content { get; set; }

        [NetworkDataMember(Code = 3)]
        public bool IsSelf { get; set; }
    }
}
