/*
 * Declares an empty base prop class and an equipment subclass that adds three private integer
 * fields.
 */
namespace Hope.Client.Common.EntityModel
{
    public class NormalPropEntity
    {
    }

    public class EquipmentPropEntity : NormalPropEntity
    {
        //装备强化等级
        private int level;

        //装备评分
        private int score;

        //装备追加
        private int isHight;
    }
}
