/*
 * Declares six int-backed enums whose members carry explicit numbers, so each plan, order,
 * payment, package, time-unit and licence kind keeps a fixed integer code even if members are
 * reordered.
 */
namespace Common.DTO
{
    public enum SubscriptionType
    {
        Standard = 0,
        UnlimitedModulesAndInstagramPublishing = 1,
        Full = 2,
        General = 3,
        LikeExchange = 4
    }

    public enum OrderType
    {
        Manual = 0,
        SubscriptionPayment = 1,
        NewModulePayment = 2,
        InstantPayment = 3,
        CCPayment = 4,
        CCSubscriptionPayment = 5,
        CCNewPayment = 6,
        CustomPayment = 7,
        BitCoinNewPayment = 8,
        BitCoinPayment = 9,
        PromoPackage = 10,
        LEDirect = 11,
        LESubscription = 12
    }

    public enum PaymentType
    {
        Subscription = 0,
        DirectPayment = 1,
        CreditCard = 2
    }

    /// <summary>
    /// Values are not consecutive and equal the member's integer, so casting Large1 to int gives
    /// 100, not 3.
    /// </summary>
    public enum NewSubscriptionType
    {
        Small = 10,
        Medium = 30,
        Large = 70,
        Large1 = 100,
        Large2 = 150,
        Large3 = 200,
        Large4 = 250,
        ExtraLarge = 500
    }

    public enum TimeUnitType
    {
        D = 0,
        M = 1,
        Y = 2
    }

    public enum LicenseType
    {
        NotActivated = 0,
        FreeTrial = 1,
        Full = 2,
        Cancelled = 3,
        PaymentFailed = 4
    }
}
