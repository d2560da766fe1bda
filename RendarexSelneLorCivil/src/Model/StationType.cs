/*
 * Enumerates station kinds; None is -1 and the rest count up from 0.
 */
namespace Rendarex.SelneLor.Civil.Model
{
    public enum StationType
    {
        None = -1,
        PST = 0,
        PC,
        PT,
        PI
    }
}
