/*
 * Three coordinate systems; cartesian2d is 0, so an unset field defaults to it.
 */
namespace iMESChart
{
    public enum CoordinateSystem
    {
        cartesian2d = 0,
        polar,
        geo
    }
}
