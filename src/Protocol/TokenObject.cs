/*
 * Holds a token reply: token type, expiry, access token and refresh token, all as strings.
 */
using System.Security.Cryptography;

namespace Hope.Common.Protocol
{
    public class TokenObject
    {
        public string token_type;
        public string expires_in;
        public string access_token;
        public string refresh_token;
    }
}
