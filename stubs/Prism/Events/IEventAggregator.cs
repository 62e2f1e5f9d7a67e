// Stand-in for Prism.Events (not served by the package registry): the event aggregator contract, only what is called.
namespace Prism.Events
{
    /// <summary>
    /// Hub that hands out the application's shared events; the product only stores and passes it on.
    /// </summary>
    public interface IEventAggregator
    {
    }
}
