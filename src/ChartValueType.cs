/*
 * Two chart value kinds; value is 0, so an unset field defaults to it.
 */
namespace iMESChart
{
    public enum ChartValueType
    {
        value = 0,
        point,
    }
}
