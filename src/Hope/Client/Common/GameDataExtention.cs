/*
 * Turns a list of game data contracts into a list of byte-keyed dictionaries, one per item, in the
 * same order.
 */
using Hope.Common.Protocol;
using System.Collections.Generic;

namespace Hope.Client.Common
{
    public static class GameDataExtention
    {
        public static List<Dictionary<byte, object>> ToDicList<T>(this List<T> gameDataContracts)
        {
            var dicList = new List<Dictionary<byte, object>>();
            foreach (var contract in gameDataContracts)
            {
                // T has no constraint, so an item that is not an IGameDataContract throws
                // InvalidCastException at this cast.
                var dic = ((IGameDataContract)contract).ToDictionary();
                dicList.Add(dic);
            }

            return dicList;
        }
    }
}
