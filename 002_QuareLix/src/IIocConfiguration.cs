/*
 * Contract for code that registers services on a SimpleInjector container.
 */
namespace QuareLix
{
    public interface IIocConfiguration
    {
        void Configure(SimpleInjector.Container container);
    }
}
