/*
 * Describes one unit in a fight, derived from EntityBase: its ids, camp, order and unit type, HP
 * and MP with their maxima and display flags, starting SP and AP, current SP, its pending input
 * and its buffs.
 */
using Hope.Common.Header;
using Hope.Common.Model;
using System.Collections.Generic;

namespace Hope.Client.Common
{
    public class FightUnitModel : EntityBase
    {
        /// <summary>
        /// One buff on the unit: a name, a description and a round count.
        /// </summary>
        public class Buff
        {
            private string name;
            private string desc;
            private int round;
        }

        private string id;
        private string name;
        private string relatedId;
        private string masterId;
        private BattleCamp camp;
        private BattleUnitOrder order;
        private FightUnitType type;
        private bool showHp;
        private bool showMp;
        private int hp;
        private int hpMax;
        private int mp;
        private int mpMax;
        private int initSp;
        private int initAp;

        private int currentSp;

        /// <summary>
        /// Both are created along with the unit, so the input object and the buff list start
        /// non-null.
        /// </summary>
        private FightUnitInput fightUnitInput = new FightUnitInput();
        private List<Buff> buffs = new List<Buff>();
    }
}
