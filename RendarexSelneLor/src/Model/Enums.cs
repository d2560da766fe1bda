/*
 * Two enumerations: UTM grid mark styles and resource region choices.
 */
using System.Windows.Forms;

namespace Rendarex.SelneLor.Model
{
    public enum GridStyleUTM { Point, Lines, Cross, Plus };

    public enum ResourceRegion { Mexico, CAC, Panama, Colombia, Argentina, Chile_Paraguay_Uruguay };

}
