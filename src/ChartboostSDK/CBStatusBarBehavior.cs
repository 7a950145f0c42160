/*
 * Three ways to treat the status bar, with fixed values 0 to 2.
 */
namespace ChartboostSDK
{
    public enum CBStatusBarBehavior
    {
        Ignore      = 0,
        RespectButtons = 1,
        Respect     = 2
    }
}
