/*
 * Holds a process-wide, replaceable wait time strategy, initially naive.
 */
namespace Tormetro.ConnectId.Sdk.Core.IdDirectory
{
    public static class WaitTimeStrategyLocator
    {
        public static IWaitTimeStrategy Current = new NaiveWaitTimeStrategy();
    }
}
