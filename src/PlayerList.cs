/*
 * Holds an address and a port as two unchecked public strings.
 */
namespace ServerChecker
{
    public class PlayerList
    {
        public string currentIP;
        public string currentPort;
    }
}
