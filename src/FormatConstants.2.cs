/*
 * Shared date pattern: full month name, two-digit day, four-digit year.
 */
namespace Common.DTO
{
    public class FormatConstants
    {
        public const string DateTimeFormat = "MMMM dd, yyyy";
    }
}
