/*
 * Holds fixed command-name strings as constants so callers share one spelling of each.
 */
namespace Rendarex.SelneLor.Civil.Runtime
{
    public static class CMD_Constants
    {
        public const string CMD_RETICULA = "RTUTM";
        public const string CMD_CCPOL_MEX = "CCMEX";
        public const string CMD_CC_CIV_POL_MEX = "CCALIMEX";

    }
}
