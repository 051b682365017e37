/*
 * Contract for deciding whether a single browser node passes a filter.
 */
namespace SectionProperties
{
    internal interface IBrowerNodeFilter
    {
        bool PassesFilter(BrowserNode node);
    }
}
