/*
 * Network log verbosity tiers: NONE first, then LV1 through LV4.
 */
namespace Jalmetor.Defines.Enums
{
    public enum NetLogLevel
    {
        NONE,

        LV1,

        LV2,

        LV3,

        LV4
    }
}
