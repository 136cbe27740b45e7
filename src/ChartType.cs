/*
 * Lists chart kinds; none is 0, and the rest count up from 1 in declaration order.
 */
namespace iMESChart
{
    public enum ChartType
    {
        none = 0,
        line,
        bar,
        pie,
        scatter,
        boxplot,
        effectScatter,
        gauge,
    }
}
