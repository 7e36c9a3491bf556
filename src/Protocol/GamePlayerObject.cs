/*
 * Describes a player as public fields: ids, name, owning user and server, level, character, and
 * creation and update times.
 */
using System;

namespace Hope.Common.Protocol
{
    public class GamePlayerObject
    {
        public int id;
        public string name;
        public int user_id;
        public int server_id;
        public int level;
        public int character_id;
        public DateTime created_at;
        public DateTime updated_at;
    }
}
