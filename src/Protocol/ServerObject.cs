/*
 * Describes one game server as a plain data object with public fields, including its status,
 * address, port, API URL, and open and close times.
 */
using System;

namespace Hope.Common.Protocol
{
    public class ServerObject
    {
        public int id;
        public string name;
        public int status;
        public bool recommend;
        public string category;
        public string server_ip;
        public int server_port;
        public string api_url;
        public string database_ip;
        public DateTime open_at;
        public DateTime closed_at;
        /// <summary>
        /// Computed on each read by joining server_ip and server_port with a colon. A null
        /// server_ip gives ":" followed by the port.
        /// </summary>
        public string url => $"{server_ip}:{server_port}";
    }
}
