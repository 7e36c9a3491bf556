/*
 * Identifies one battle slot by camp, row and order, and converts it to and from a single byte
 * through CustomProtocol.SerializeBattleUnitId and DeserializeBattleUnitId. The twenty named
 * static properties cover every 红方/蓝方, 前排/后排 and Order1 to Order5 combination, and each builds a
 * fresh value on every access. Nil is the all-zero value. Equality compares all three fields.
 */
namespace Hope.Common.Model
{
    using Hope.Common.Protocol;

    public struct BattleUnitId
    {
        public BattleCamp Camp;
        public BattleUnitOrder Order;
        public BattleRow Row;

        /// <summary>
        /// Prints Camp, then Row, then Order, which differs from the order in which the fields are
        /// declared.
        /// </summary>
        public override string ToString()
        {
            return $"{Camp}_{Row}_{Order}";
        }

        /// <summary>
        /// Returns the single byte Camp*100 + Row*10 + Order produced by the shared encoder.
        /// </summary>
        public byte ToByte()
        {
            return CustomProtocol.SerializeBattleUnitId(this)[0];
        }

        /// <summary>
        /// Wraps the byte in a one-element array because the shared decoder reads only index 0.
        /// </summary>
        public static BattleUnitId FromByte(byte d)
        {
            return (BattleUnitId) CustomProtocol.DeserializeBattleUnitId(new[] {d});
        }

        /// <summary>
        /// Only Camp is checked against the defined BattleCamp values; Row and Order are not
        /// validated.
        /// </summary>
        public bool IsValid()
        {
            return System.Enum.IsDefined(typeof(BattleCamp), Camp);
        }

        public BattleUnitId(BattleCamp camp, BattleRow row, BattleUnitOrder order)
        {
            this.Camp = camp;
            this.Order = order;
            this.Row = row;
        }

        public static bool operator ==(BattleUnitId c1, BattleUnitId c2)
        {
            return (c1.Camp == c2.Camp && c1.Row == c2.Row && c1.Order == c2.Order);
        }

        /// <summary>
        /// Written as the negation of ==, so it is true as soon as any one field differs.
        /// </summary>
        public static bool operator !=(BattleUnitId c1, BattleUnitId c2)
        {
            return (!(c1.Camp == c2.Camp && c1.Row == c2.Row) || c1.Order != c2.Order);
        }

        /// <summary>
        /// Every field is zero, so IsValid reports true for Nil only if BattleCamp defines a member
        /// with value zero.
        /// </summary>
        public static BattleUnitId Nil
        {
            get { return new BattleUnitId( 0, 0, 0); }
        }

        /// <summary>
        /// The names read camp_row_order: a leading R is 红方 and a leading B is 蓝方; in the middle, F
        /// is 前排 and B is 后排.
        /// </summary>
        public static BattleUnitId R_F_1
        {
            get { return new BattleUnitId(BattleCamp.红方, BattleRow.前排, BattleUnitOrder.Order1); }
        }

        public static BattleUnitId R_F_2
        {
            get { return new BattleUnitId(BattleCamp.红方, BattleRow.前排, BattleUnitOrder.Order2); }
        }

        public static BattleUnitId R_F_3
        {
            get { return new BattleUnitId(BattleCamp.红方, BattleRow.前排, BattleUnitOrder.Order3); }
        }

        public static BattleUnitId R_F_4
        {
            get { return new BattleUnitId(BattleCamp.红方, BattleRow.前排, BattleUnitOrder.Order4); }
        }

        public static BattleUnitId R_F_5
        {
            get { return new BattleUnitId(BattleCamp.红方, BattleRow.前排, BattleUnitOrder.Order5); }
        }

        public static BattleUnitId R_B_1
        {
            get { return new BattleUnitId(BattleCamp.红方, BattleRow.后排, BattleUnitOrder.Order1); }
        }

        public static BattleUnitId R_B_2
        {
            get { return new BattleUnitId(BattleCamp.红方, BattleRow.后排, BattleUnitOrder.Order2); }
        }

        public static BattleUnitId R_B_3
        {
            get { return new BattleUnitId(BattleCamp.红方, BattleRow.后排, BattleUnitOrder.Order3); }
        }

        public static BattleUnitId R_B_4
        {
            get { return new BattleUnitId(BattleCamp.红方, BattleRow.后排, BattleUnitOrder.Order4); }
        }

        public static BattleUnitId R_B_5
        {
            get { return new BattleUnitId(BattleCamp.红方, BattleRow.后排, BattleUnitOrder.Order5); }
        }

        public static BattleUnitId B_F_1
        {
            get { return new BattleUnitId(BattleCamp.蓝方, BattleRow.前排, BattleUnitOrder.Order1); }
        }

        public static BattleUnitId B_F_2
        {
            get { return new BattleUnitId(BattleCamp.蓝方, BattleRow.前排, BattleUnitOrder.Order2); }
        }

        public static BattleUnitId B_F_3
        {
            get { return new BattleUnitId(BattleCamp.蓝方, BattleRow.前排, BattleUnitOrder.Order3); }
        }

        public static BattleUnitId B_F_4
        {
            get { return new BattleUnitId(BattleCamp.蓝方, BattleRow.前排, BattleUnitOrder.Order4); }
        }

        public static BattleUnitId B_F_5
        {
            get { return new BattleUnitId(BattleCamp.蓝方, BattleRow.前排, BattleUnitOrder.Order5); }
        }


        public static BattleUnitId B_B_1
        {
            get { return new BattleUnitId(BattleCamp.蓝方, BattleRow.后排, BattleUnitOrder.Order1); }
        }

        public static BattleUnitId B_B_2
        {
            get { return new BattleUnitId(BattleCamp.蓝方, BattleRow.后排, BattleUnitOrder.Order2); }
        }

        public static BattleUnitId B_B_3
        {
            get { return new BattleUnitId(BattleCamp.蓝方, BattleRow.后排, BattleUnitOrder.Order3); }
        }

        public static BattleUnitId B_B_4
        {
            get { return new BattleUnitId(BattleCamp.蓝方, BattleRow.后排, BattleUnitOrder.Order4); }
        }

        public static BattleUnitId B_B_5
        {
            get { return new BattleUnitId(BattleCamp.蓝方, BattleRow.后排, BattleUnitOrder.Order5); }
        }
    }
}
