using WelvoTec;
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Valbetra.App
{
    /// <summary>
    /// This is event argument class having properties for multiple actions(optimize,convert-to,stamp,PDFa etc) which are used to modify the 
    /// action parameters
    /// After the parameter modification, this event argument is passed back to MainMenu form for updating the actions with
    /// the new parameters in main grid
    /// </summary>
    public class ActionFormEventArgs : EventArgs
    {
        /// <summary>
        /// This property used in OptimizeAction windows form EditAction form for update back
        /// optimize action parameters received from Pdf4meid
        /// </summary>
        public OptimizeAction OptimizeProperties
        {
            // Each settings property below carries its own step type; the rest stay null unless
            // the dialog sets them, since nothing in this class assigns a default.
            get; set;
        }

        /// <summary>
        /// This property used in ConvertToPdfAction windows form EditAction form for update back
        /// ConvertToPdf action parameters received from Pdf4meid
        /// </summary>
        public ConvertToPdfAction ConvertToPdfProperties
        {
            get; set;
        }

        /// <summary>
        /// This property used in PdfaAction windows form EditAction form for update back
        /// Pdfa action parameters received from Pdf4meid
        /// </summary>
        public PdfAAction PdfAProperties
        {
            // The class name is PdfAAction with a capital A, which differs from the PdfaAction
            // spelling used for the dialog.
            get; set;
        }


        /// <summary>
        /// This property used in StampAction windows form EditAction form for update back
        /// Stamp action parameters received from Pdf4meid
        /// </summary>
        public StampAction StampProperties
        {
            get; set;
        }

        /// <summary>
        /// This property used to update back to MainMenu windows EditAction form after clicking OK button
        /// </summary>
        public ValbetraAction EventAction
        {
            // Holds the step as a whole; the main window uses it to update that step in its list
            // of actions after the OK button is clicked.
            get; set;
        }

        /// <summary>
        /// This property used in ImageAction windows form EditAction form for update back
        /// Image action parameters received from Pdf4meid
        /// </summary>
        public ImageAction ImageProperties
        {
            get; set;
        }

        /// <summary>
        /// This property used in ExtractAction windows form EditAction form for update back
        /// Extract action parameters received from Valbetra.id
        /// </summary>
        public ExtractAction ExtractProperties
        {
            get; set;
        }

        /// <summary>
        /// This property used in SplitAction windows form EditAction form for update back
        /// Split action parameters received from Valbetra.id
        /// </summary>
        public SplitAction SplitProperties
        {
            get; set;
        }


        /// <summary>
        /// This property used in ReadBarcodeAction windows form EditAction form for update back
        /// ReadBarcode action parameters received from Valbetra.id
        /// </summary>
        public ReadBarcodeAction BarCodeProperties
        {
            // Named BarCodeProperties but typed as ReadBarcodeAction; the split-by-barcode
            // settings travel separately in SplitByBarcodeProperties.
            get; set;
        }

        /// <summary>
        /// This property used in ConvertFromPdf windows form EditAction form for update back
        /// ConvertFromPdf action parameters received from Valbetra.id
        /// </summary>
        public ConvertFromPdfAction OcrProperties
        {
            // Despite the name, this carries ConvertFromPdfAction settings from the ConvertFromPdf
            // dialog, so readers should go by the type, not the name.
            get; set;
        }

        /// <summary>
        /// This property used in SplitByBarcode windows form EditAction form for update back
        /// SplitByBarcode action parameters received from Valbetra.id
        /// </summary>
        public SplitByBarcodeAction SplitByBarcodeProperties
        {
            get; set;
        }

        /// <summary>
        /// This property used in SwissQrCreator windows form EditAction form for update back
        /// SwissQR Creator action parameters received from Valbetra.id
        /// </summary>
        public SwissQrCreatorAction SwissQrCreatorProperties
        {
            get; set;
        }

        /// <summary>
        /// This property used in JobflowPlan windows form EditAction form for update back
        /// JobFlowPlan parameters received from Valbetra.id
        /// </summary>
        public JobFlowPlan JobFlowPlan
        {
            // Unlike the other members this has no Properties suffix and carries a JobFlowPlan
            // rather than an action type.
            get; set;
        }
    }
}
