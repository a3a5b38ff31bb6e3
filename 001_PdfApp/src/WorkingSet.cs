using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using WelvoTec;

namespace PdfApp
{
    /// <summary>
    /// The process-wide state: the main window, the API client, the folders results go to and the
    /// settings of each action. Every action setting has a usable value before Init runs.
    /// </summary>
    public class WorkingSet
    {
        public static WorkingSet Instance { get; } = new WorkingSet();

        private WorkingSet()
        {
            string appTemp = Path.Combine(Path.GetTempPath(), "ValbeTra");
            TempFolder = Directory.CreateDirectory(Path.Combine(appTemp, "Temp")).FullName;
            DragAndDropFolder = Directory.CreateDirectory(Path.Combine(appTemp, "DragAndDrop")).FullName;
            WorkingFolder = Directory.CreateDirectory(Path.Combine(appTemp, "Working")).FullName;
        }

        public MainForm MainForm { get; set; }

        /// <summary>
        /// The HTTP client of the Valbetra API (address and token), set by Init.
        /// </summary>
        public HttpClient client { get; private set; }

        /// <summary>
        /// One job per run of the app: every file added in this process belongs to it.
        /// </summary>
        public Guid CurrentJobId { get; } = Guid.NewGuid();

        public string TempFolder { get; set; }
        public string DragAndDropFolder { get; set; }
        public string WorkingFolder { get; set; }
        public string PdfViewer { get; set; }
        public bool KeepOriginalFile { get; set; }
        public List<UserPreference> UserPreferences { get; set; } = new List<UserPreference>();
        public GetJobFlowRes JobFlows { get; set; }
        public JobFlowAction JobFlowAction { get; set; } = new JobFlowAction();

        public OptimizeAction OptimizeAction { get; set; } = new OptimizeAction { Profile = OptimizeActionProfile.Default };
        public ConvertToPdfAction ConvertToPdfAction { get; set; } = new ConvertToPdfAction();
        public PdfAAction PdfAAction { get; set; } = new PdfAAction { Compliance = PdfAActionCompliance.PdfA1b, OutputIntentProfile = PdfAActionOutputIntentProfile.SRgb };
        public ConvertFromPdfAction ConvertFromPdfAction { get; set; } = new ConvertFromPdfAction();
        public ExtractAction ExtractAction { get; set; } = new ExtractAction();
        public ImageAction ImageAction { get; set; } = new ImageAction { ImageExtension = ImageActionImageExtension.Png };
        public StampAction StampAction { get; set; } = new StampAction { AlignX = StampActionAlignX.Left, AlignY = StampActionAlignY.Top };
        public SplitAction SplitAction { get; set; } = new SplitAction();
        public ReadBarcodeAction ReadBarcodeAction { get; set; } = new ReadBarcodeAction();
        public SplitByBarcodeAction SplitByBarcodeAction { get; set; } = new SplitByBarcodeAction { BarcodeFilter = SplitByBarcodeActionBarcodeFilter.All, BarcodeType = SplitByBarcodeActionBarcodeType.All };
        public SwissQrCreatorAction SwissQrCreatorAction { get; set; } = new SwissQrCreatorAction();

        /// <summary>
        /// Points the API client at the saved address with the saved token.
        /// </summary>
        public void Init(ValbetraSettings settings)
        {
            WelvoTec.Valbetra.Instance.Init(settings.ApiUri, settings.ApiToken);
            client = WelvoTec.Valbetra.Instance.HttpClient;
        }
    }

    /// <summary>
    /// The job flow the JobFlow action runs.
    /// </summary>
    public class JobFlowAction
    {
        public Guid? Id { get; set; }
    }
}
