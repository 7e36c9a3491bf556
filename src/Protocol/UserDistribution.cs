/*
 * Links a user id to a ref_id, both integers.
 */
namespace Hope.Common.Protocol
{
    public class UserDistribution
    {
        public int user_id;
        public int ref_id;

    }
}
