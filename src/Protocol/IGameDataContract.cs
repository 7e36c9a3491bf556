using System.Collections.Generic;

namespace Hope.Common.Protocol
{
    /// <summary>
    /// An object that can put itself into a byte-keyed dictionary for the network.
    /// </summary>
    public interface IGameDataContract
    {
        Dictionary<byte, object> ToDictionary();
    }
}
