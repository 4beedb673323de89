/*
 * Holds a single static switch, NewSiteEnabled, which starts false and which any code may change.
 */
namespace Common.DTO
{
    public class CommonConstants
    {
        public static bool NewSiteEnabled = false;
    }
}
