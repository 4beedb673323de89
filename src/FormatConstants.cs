/*
 * Holds custom DateTime format strings. DateTimeFormatLong packs month, day, two-digit year and
 * 24-hour time into twelve digits with no separators.
 */
namespace Common.DTO
{
  public class FormatConstants
  {
    public const string DateTimeFormat = "MMMM dd, yyyy";
    public const string DateTimeFormatWithTime = "MMMM dd, yyyy HH:mm:ss";
    public const string DateTimeFormatLong = "MMddyyHHmmss";
    public const string DateTimeFormatShort = "dd-MM-yy";
  }
}
