// Stand-in for the Valbetra API server: run job flow. The flow's actions run in order, each on the
// documents the one before gave, with its settings read from its ActionConfig JSON.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using WelvoTec;

namespace ValbetraApi.Operations
{
    internal static class JobFlowOperation
    {
        /// <summary>Runs the actions; count is called once for each action done on a document.</summary>
        public static List<Document> Run(ICollection<Document> documents, ActionFlow flow, Action count)
        {
            if (documents == null || documents.Count == 0)
                throw new OperationException("The job flow has no documents to run on");
            if (flow?.Actions == null || flow.Actions.Count == 0)
                throw new OperationException("The job flow has no actions");
            var docs = documents.ToList();
            foreach (var action in flow.Actions)
            {
                var kind = action.ActionType?.ToString().ToLowerInvariant();
                if (kind == "merge" || kind == "pdfmergebyfilesex")
                {
                    docs = new List<Document> { PdfOperations.Merge(docs) };
                    count();
                    continue;
                }
                docs = docs.SelectMany(doc =>
                {
                    var result = Step(kind, action.ActionConfig, doc);
                    count();
                    return result;
                }).ToList();
            }
            return docs;
        }

        private static IEnumerable<Document> Step(string kind, string config, Document doc)
        {
            switch (kind)
            {
                case "optimize":
                    return new[] { PdfOperations.Optimize(doc, Config<OptimizeAction>(config)) };
                case "converttopdf": case "convertimagetopdf":
                    return new[] { ConvertOperations.ConvertToPdf(doc, Config<ConvertToPdfAction>(config)) };
                case "convertfrompdf": case "ocr": case "ocrdocument": case "ocrasync": case "ocrpdf":
                    return new[] { PdfAOperations.ConvertFromPdf(doc, Config<ConvertFromPdfAction>(config)) };
                case "pdfa": case "convertpdftopdfa":
                    return new[] { PdfAOperations.PdfA(doc, Config<PdfAAction>(config)) };
                case "extract": case "pdfextract": case "extracttext": case "extractrange":
                    return new[] { PdfOperations.Extract(doc, Config<ExtractAction>(config)) };
                case "stamp": case "stampdocument": case "stamppdf":
                    return new[] { PdfOperations.Stamp(doc, Config<StampAction>(config)) };
                case "image": case "toimage": case "createimage": case "createimages": case "generatepdfimage": case "thumbnail":
                    return new[] { ImageOperations.CreateImages(doc, Config<ImageAction>(config)) };
                case "split": case "splitpdfatpage": case "splitrange":
                    return PdfOperations.Split(doc, Config<SplitAction>(config));
                case "readbarcode": case "barcode": case "extractallpagebarcodes":
                    // The document goes on unchanged, carrying the barcodes of its pages.
                    var scanned = PdfTools.Result(doc, doc.DocData, PdfTools.Open(doc).PageCount);
                    scanned.Name = doc.Name;
                    scanned.ScanPages = BarcodeOperations.ReadBarcodes(doc, Config<ReadBarcodeAction>(config));
                    return new[] { scanned };
                case "splitbybarcode":
                    return BarcodeOperations.SplitByBarcode(doc, Config<SplitByBarcodeAction>(config));
                case "swissqrcreator": case "swissqrcode": case "swissqrbill":
                    return new[] { SwissQrOperation.CreateBill(doc, Config<SwissQrCreatorAction>(config)) };
                default:
                    throw new OperationException($"A job flow cannot run the action '{kind ?? "(none)"}'");
            }
        }

        private static T Config<T>(string json) where T : new()
        {
            if (string.IsNullOrWhiteSpace(json))
                return new T();
            try
            {
                return JsonConvert.DeserializeObject<T>(json) ?? new T();
            }
            catch (JsonException e)
            {
                throw new OperationException($"The settings of a {typeof(T).Name} are not valid: {e.Message}");
            }
        }
    }
}
