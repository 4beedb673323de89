/*
 * Holds the behaviour switches that the hosting program sets once at start-up, in one shared
 * instance. IsJarvee raises the free Like Exchange plan's limits for plans of 70 accounts and up.
 */
namespace Common.DTO.Application
{
    public class ApplicationBehaviorProvider
    {
        public static readonly ApplicationBehaviorProvider Instance = new ApplicationBehaviorProvider();

        public bool IsJarvee { get; set; }
    }
}
