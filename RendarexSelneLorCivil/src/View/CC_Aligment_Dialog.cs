/*
 * A dialog collects options for a table built from a Civil alignment and inserts that table at a
 * picked drawing point. On Load it creates a controller over its own labels, buttons and fields,
 * plus a fresh options object. The select button stores the picked alignment in the options. The
 * insert button copies the azimuth flag, decimal count and text size from the controller into the
 * same options, then asks for a point and draws the table there. Load must run before either
 * button is used.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Rendarex.SelneLor.Civil.Control;
using Rendarex.SelneLor.Civil.Model;
using Rendarex.SelneLor.Civil.Model.Tables;
using Rendarex.SelneLor.Civil.Resources;
using Rendarex.SelneLor.Runtime;
using Rendarex.SelneLor.Control;


namespace Rendarex.SelneLor.Civil.View
{
    public partial class CC_Aligment_Dialog : Form
    {
        // Campos de Datos Necesarios.
        public CC_Aligment_Options CurrentOptions;

        // Controladores.
        CCAlignment_DialogControler ctrl;

        // Constructor.
        public CC_Aligment_Dialog()
        {
            InitializeComponent();
        }

        // Métodos Internos.
        // Initialize Control.
        private void Init()
        {
            Text = UI_CCAlignment_Dialog.Title_CC;

            // Every label, button and field is handed to the controller, and the insert handler
            // later reads its values back through it.
            ctrl = new CCAlignment_DialogControler(tagStep1, tagPreDecimal, tagRuOAz, tagTxtSize, btn_selPolyline, btn_InsertarCuadro, btn_Close, fieldTextSize, fieldDecimalPoint, listRumboAzi);
            // A new options object is made on each Load, so an alignment picked during an earlier
            // showing is not kept.
            CurrentOptions = new CC_Aligment_Options();

          
        }

        // Métodos del Usuario
        private void CC_Aligment_Dialog_Load(object sender, EventArgs e)
        {
            // Init runs here rather than in the constructor, so ctrl and CurrentOptions are null
            // until the form loads.
            Init();
            
        }

        private void btn_selAligment_Click(object sender, EventArgs e)
        {
            var selAligment = new EditorUserInteractionWrapper<object, Autodesk.Civil.DatabaseServices.Alignment>
                (this,
                    (data) =>
                    {
                        Entity _ObjectPicked;
                        var picker = new Picker(Notices.SelAligment, false);

                        // Only Alignment entities are accepted, and the lambda returns null when
                        // the pick fails.
                        if (picker.Entity(new Type[] {typeof (Autodesk.Civil.DatabaseServices.Alignment)},
                            out _ObjectPicked, ""))
                        {
                            return _ObjectPicked as Autodesk.Civil.DatabaseServices.Alignment;
                        }

                        return null;
                    }
                );

            // Whatever Run returns replaces Axi, including the lambda's null result after a failed
            // pick.
            CurrentOptions.Axi = selAligment.Run();
            
        }

        private void btn_InsertarCuadro_Click(object sender, EventArgs e)
        {

            CurrentOptions.IsAzimuth = ctrl.IsAzimuth;
            // The cast to int drops any fraction, and the designer limits this field to 1–8. For
            // example, a value of 2 gives two decimals.
            CurrentOptions.NumOfDecimals = (int)ctrl.FieldDecimal.Value;
            CurrentOptions.TextSize      = (int)ctrl.FieldCCSize.Value;

            var selPt = new EditorUserInteractionVoidWrapper<CC_Aligment_Options>
                (this, 
                    (data) =>
                    {
                        // data[0] is the CurrentOptions passed to Run below, already filled with
                        // the values copied above.
                        var options = data[0];
                        Point3d P;
                        var picker = new Picker(Notices.SelPt_InsCC, false);

                        if (picker.Point(out P, ""))
                        {
                            var cc_aligment = new Table_CC_Aligment(options);
                            cc_aligment.Draw(P);
                        }

                        // Regen runs whether or not a point was picked.
                        Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.Regen();
                    }
                );

            selPt.Run(CurrentOptions);

        }

       

        
    }
}
