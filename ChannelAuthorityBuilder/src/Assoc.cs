/*
 * Associate has an empty body, so calling it does nothing.
 */
namespace ChannelAuthorityBuilder
{
    public class Assoc
    {
        public static void Associate()
        {
        }
    }
}
