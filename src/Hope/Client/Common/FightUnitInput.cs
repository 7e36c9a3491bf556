/*
 * Records one input for a fight unit: a byte-backed input kind, plus a related id and a target id.
 */
namespace Hope.Client.Common
{
    public class FightUnitInput
    {
        public enum InputType:byte
        {
            物理攻击,
            法术攻击,
            道具,
            召唤,
            召还,
            防御,
            保护,
            逃跑,
            自动,
        }

        private InputType type;
        private string relatedId;
        private string targetId;
    }
}
