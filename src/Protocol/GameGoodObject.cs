/*
 * Describes one listed good as public fields: its identifiers, stock counts, title, description
 * and price, the seller's user, server and player, a target server id and a status.
 */
namespace Hope.Common.Protocol
{
    public class GameGoodObject
    {
        public string good_sn;
        public short prop_id;
        public string gameobject_id;
        public int stock;
        public int stock_available;
        public int stock_sold;
        public string title;
        public string desc;
        public int price;
        public int user_id;
        public short server_id;
        public string server_name;
        public int player_id;
        public string player_name;
        public byte target_server_id;

        public BazaarStatusTypeCode status;
    }
}
