/*
 * Holds command name strings as constants so other code refers to them by field rather than by
 * literal.
 */
using System;


using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Rendarex.SelneLor.Model;
using Autodesk.AutoCAD.Colors;


namespace Rendarex.SelneLor.Runtime
{
    public static class CMD_Constants
    {
        /// <summary>
        /// Being const, the value is compiled into code that uses it.
        /// </summary>
        public const String CMD_RETICULA = "RTUTM_CK";

        public const String CMD_CCPOL_MEX = "CCMEX";

    }
}
