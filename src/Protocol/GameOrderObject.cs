/*
 * Describes an order: its number, amount and price, byte-coded order and pay statuses, the prop
 * and object ordered, and payment fields kept as strings.
 */
namespace Hope.Common.Protocol
{
    public class GameOrderObject
    {
        public string order_sn;
        public int amount;
        public int price;
        public byte order_status;
        public byte pay_status;
        public short prop_id;
        public string gameobject_id;

        public string prepay_id;
        public string package;
        public string noncestr;
        public string timestamp;
        public string sign;
    }
}
