/*
 * Dialog for building a table from a closed polyline. The user picks the polyline, the occupied
 * point (EST) and the sighted point (PV), and sets the table and label options. Then the table is
 * inserted and, if chosen, the vertices are labelled. Every button writes into the shared
 * CurrentOptions, so the choices made by earlier clicks are still there when the insert click
 * runs. The form values are read into CurrentOptions only at insert time, through the controller
 * built on Load.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Rendarex.SelneLor.Control;
using Rendarex.SelneLor.Model;
using Rendarex.SelneLor.Model.CC;
using Rendarex.SelneLor.Runtime;
using System;
using System.Windows.Forms;

namespace Rendarex.SelneLor.View
{
    public partial class CC_Dialog : Form
    {
        /// <summary>
        /// Built in Init during Load; it is null until the form has loaded.
        /// </summary>
        CC_DialogControlor ctrl;
        public CC_Options CurrentOptions;
        SelectionOptions SelOpt;

        /// <summary>
        /// Only the polyline selection uses selOpt.
        /// </summary>
        public CC_Dialog(SelectionOptions selOpt)
        {
            InitializeComponent();
            SelOpt = selOpt;
        }

        void Init()
        {
            this.Text = Resources.UI_CC_Dialog.Title_CC;

            #region UI elements
            ctrl = new CC_DialogControlor
                (
                    new System.Windows.Forms.Control[]{

                        this.tagStep1,
                        this.tagStep2,
                        this.tagStep3,
                        this.tagEstPt,
                        this.tagTxtSize,
                        this.tagPreDecimal,
                        this.tagRuOAz,
                        this.tagLabeledSize,

                        this.btn_selPolyline,
                        this.btn_selEstPt,
                        this.btn_selPV,
                        this.btn_InsertarCuadro,
                        this.btn_Close,

                        this.fieldEst,
                        this.fieldTextSize,
                        this.fieldDecimalPoint,
                        this.listRumboAzi,
                        this.fieldLabeledTextSize,
                        this.enableLabeled

                    });
            #endregion
            // Each Load starts with fresh options, so selections made before a reload are lost.
            CurrentOptions = new CC_Options();
        }


        #region Dialog

        private void CC_Dialog_Load(object sender, EventArgs e)
        {
            Init();
        }
        private void btn_selPolyline_Click(object sender, EventArgs e)
        {
            // The lambda returns the polyline only when a selection was made and the polyline is
            // closed after ClosePoly. Otherwise it returns null.
            EditorUserInteractionWrapper<object, Polyline> selArea = new EditorUserInteractionWrapper<object, Polyline>(this,(data) =>
            {
                object retval;

                if (SelOpt.SelectParcel(out retval))
                {
                    Polyline pl = retval as Polyline;
                    Validator.ClosePoly(pl); //Fuerza el cierre de la polilínea

                    // An open polyline shows the error and falls through to return null.
                    if (pl.Closed) return pl;
                    else
                        System.Windows.Forms.MessageBox.Show(Resources.Errors.PlIsOpen);
                }

                return null;
            }
                );

            // Always overwrites, so a failed or cancelled reselection clears the polyline chosen
            // before.
            CurrentOptions.Pl = selArea.Run();
        }
        private void btn_selEstPt_Click(object sender, EventArgs e)
        {
            // Replaces any earlier EST with whatever SelectEST returns, which gets the current
            // options as well.
            CurrentOptions.PtEst = CC_Actions.SelectEST(this, CurrentOptions);
        }
        private void btn_selPV_Click(object sender, EventArgs e)
        {
            CurrentOptions.PtPV = CC_Actions.SelectPV(this, CurrentOptions);
        }
        private void btn_InsertarCuadro_Click(object sender, EventArgs e)
        {
            // Copies the form values into the options right before the direction is calculated, so
            // later edits in the form take effect on the next insert.
            CurrentOptions.IsAzimuth = ctrl.IsAzimuth;
            CurrentOptions.NumOfDecimals = (int)ctrl.FieldDecimal.Value;
            CurrentOptions.EnableVertexTagging = ctrl.EnableLabels.Checked;
            CurrentOptions.VertexStartIndex = (int)ctrl.FieldEst.Value;
            // The (int) casts drop any fraction. Unlike this size, the label size below is passed
            // as a double.
            CurrentOptions.TextSize = (int)ctrl.FieldCCSize.Value;

            // When this returns false, nothing is drawn and no vertex is labelled.
            if (CurrentOptions.CalculateDirection())
            {
                EditorUserInteractionVoidWrapper<CC_Options> selPt = new EditorUserInteractionVoidWrapper<CC_Options>(this, (data) =>
                {
                    // The same CurrentOptions object passed to Run.
                    CC_Options options = data[0];

                    Picker pickPoint = new Picker(Resources.Notices.SelPt_InsCC, false);
                    Point3d pt;
                    // The table is drawn only when a point is picked; a cancelled pick skips it.
                    if (pickPoint.Point(out pt, ""))
                    {
                        
                        Model.Tables.Table_CC table = new Model.Tables.Table_CC(options);
                        table.Draw(pt);
                    }

                    // The regen runs whether or not a table was drawn.
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.Regen();
                }
                );

                // The vertex tagging below still runs when the pick was cancelled; when the table
                // fails, the wrapper passes the exception on and nothing is tagged.
                selPt.Run(CurrentOptions);

                //Etiquetado de vertices
                if (CurrentOptions.EnableVertexTagging)
                    Drawer.Tag(CurrentOptions.Pl, CurrentOptions.PtEstIndex, CurrentOptions.NextDirection, CurrentOptions.VertexStartIndex, (double)ctrl.FieldLabelSize.Value);
            }
           
        }
        /// <summary>
        /// Closes the form and disposes it at once, so the same instance cannot be shown again.
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }


        #endregion
    }
}
