/*
 * Holds a battle's string Id, whether it is alive, the current Round, a one-byte Timer and its
 * RoundStage.
 */
using Hope.Common.Protocol;

namespace Hope.Common.Model
{
    using MongoDB.Bson;

    public class BattleState
    {
        public string  Id { get; set; }
        public bool IsAlive { get; set; }
        public short Round { get; set; }
        public byte Timer { get; set; }
        public RoundStageTypeCode RoundStage { get; set; }
    }
}
