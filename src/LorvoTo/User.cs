/*
 * User holds one account as strings only. Cryptography_AES has no members.
 */
using System.Security.Cryptography;

namespace LorvoTo
{
    public class User
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string Level { get; set; }
        public string Time { get; set; }
        public string ErrorCount { get; set; }
        public string ErrorTime { get; set; }
    }

    class Cryptography_AES
    {
    }
}
