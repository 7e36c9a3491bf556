/*
 * Holds static data for one kind of animal: a category, minimum stage and level, limits named
 * MaxLg and MaxSkill, a default skill, icon and sprite names, min/max ranges for HP, MP, AP, SP
 * and growth, and a wuxing string. Every member is a plain property over a private field with no
 * checks. The nested Skill class describes a skill the same way, through id, name, description and
 * icon properties.
 */
namespace Hope.Client.Common.MetaModel
{
    public class AnimalMeta : MetaBase
    {
        /// <summary>
        /// One skill entry. DefaultSkill refers to an instance of it and stays null until a caller
        /// assigns one.
        /// </summary>
        public class Skill
        {
            private int id;
            private string name;
            private string desc;
            private string icon;

            public int Id
            {
                get => id;
                set => id = value;
            }

            public string Name
            {
                get => name;
                set => name = value;
            }

            public string Desc
            {
                get => desc;
                set => desc = value;
            }

            public string Icon
            {
                get => icon;
                set => icon = value;
            }
        }

        /// <summary>
        /// These fields are separate from MetaBase's private name and desc, which this class cannot
        /// reach. Name1 and Desc1 expose them, while the inherited Name and Desc keep their own
        /// values.
        /// </summary>
        private string name;
        private string desc;
        private AnimalCategory category;
        private int minStage;
        private int minLevel;
        private int maxLg;
        private int maxSkill;
        /// <summary>
        /// A reference to a Skill. It is not created here, so it is null on a new instance.
        /// </summary>
        private Skill defaultSkill;
        private string icon;
        private string sprite;


        /// <summary>
        /// Each stat below is a Min/Max pair. The setters store any value, so nothing keeps a Min
        /// at or below its Max: HpMin 50 with HpMax 20 is kept as given.
        /// </summary>
        private int hpMin;
        private int hpMax;

        private int mpMin;
        private int mpMax;

        private int apMin;
        private int apMax;

        private int spMin;
        private int spMax;

        /// <summary>
        /// The growth bounds are floats, unlike the integer stat bounds above.
        /// </summary>
        private float growthMin;
        private float growthMax;
        private string wuxing;


        /// <summary>
        /// Reads and writes this class's own name field. Setting Name1 does not change the
        /// inherited Name property, and setting Name does not change Name1.
        /// </summary>
        public string Name1
        {
            get => name;
            set => name = value;
        }

        /// <summary>
        /// Works like Name1: Desc1 and the inherited Desc hold two separate values.
        /// </summary>
        public string Desc1
        {
            get => desc;
            set => desc = value;
        }

        public AnimalCategory Category
        {
            get => category;
            set => category = value;
        }

        public int MinStage
        {
            get => minStage;
            set => minStage = value;
        }

        public int MinLevel
        {
            get => minLevel;
            set => minLevel = value;
        }

        public int MaxLg
        {
            get => maxLg;
            set => maxLg = value;
        }

        public int MaxSkill
        {
            get => maxSkill;
            set => maxSkill = value;
        }

        public Skill DefaultSkill
        {
            get => defaultSkill;
            set => defaultSkill = value;
        }

        public string Icon
        {
            get => icon;
            set => icon = value;
        }

        public string Sprite
        {
            get => sprite;
            set => sprite = value;
        }

        /// <summary>
        /// HpMin and HpMax, like the pairs after them, expose their fields without checking one
        /// against the other.
        /// </summary>
        public int HpMin
        {
            get => hpMin;
            set => hpMin = value;
        }

        public int HpMax
        {
            get => hpMax;
            set => hpMax = value;
        }

        public int MpMin
        {
            get => mpMin;
            set => mpMin = value;
        }

        public int MpMax
        {
            get => mpMax;
            set => mpMax = value;
        }

        public int ApMin
        {
            get => apMin;
            set => apMin = value;
        }

        public int ApMax
        {
            get => apMax;
            set => apMax = value;
        }

        public int SpMin
        {
            get => spMin;
            set => spMin = value;
        }

        public int SpMax
        {
            get => spMax;
            set => spMax = value;
        }

        public float GrowthMin
        {
            get => growthMin;
            set => growthMin = value;
        }

        public float GrowthMax
        {
            get => growthMax;
            set => growthMax = value;
        }

        public string Wuxing
        {
            get => wuxing;
            set => wuxing = value;
        }
    }
}
