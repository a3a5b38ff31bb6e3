// Stand-in for the Valbetra API server: the routes of the document operations. Each reads its request,
// runs the operation on the documents sent, counts it toward the account's subscription and answers
// the result with the usage after it. Bad input is answered 400 with a message.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using WelvoTec;

namespace ValbetraApi.Operations
{
    public static class OperationRoutes
    {
        public static void MapOperations(this WebApplication app)
        {
            PdfTools.UseSystemFonts();
            Map<Optimize>(app, "api/optimize/optimize", r => new OptimizeRes { Document = PdfOperations.Optimize(r.Document, r.OptimizeAction) });
            Map<Merge>(app, "api/merge/merge", r => new MergeRes { Document = PdfOperations.Merge(r.Documents) });
            Map<ConvertToPdf>(app, "api/convert/converttopdf", r => new ConvertToPdfRes { Document = ConvertOperations.ConvertToPdf(r.Document, r.ConvertToPdfAction) });
            Map<CreatePdfA>(app, "api/pdfa/pdfa", r => new CreatePdfARes { Document = PdfAOperations.PdfA(r.Document, r.PdfAAction) });
            Map<ConvertFromPdf>(app, "api/convertfrompdf/convertfrompdf", r => new ConvertFromPdfRes { Document = PdfAOperations.ConvertFromPdf(r.Document, r.ConvertFromPdfAction) });
            Map<Extract>(app, "api/extract/extract", r => new ExtractRes { Document = PdfOperations.Extract(r.Document, r.ExtractAction) });
            Map<CreateImages>(app, "api/image/createimages", r => new CreateImagesRes { Document = ImageOperations.CreateImages(r.Document, r.ImageAction) });
            Map<Stamp>(app, "api/stamp/stamp", r => new StampRes { Document = PdfOperations.Stamp(r.Document, r.StampAction) });
            Map<Split>(app, "api/split/split", r => new SplitRes { Documents = PdfOperations.Split(r.Document, r.SplitAction) });
            Map<ReadBarcodes>(app, "api/barcode/readbarcodes", r => new ReadBarcodesRes
            {
                Barcodes = BarcodeOperations.ReadBarcodes(r.Document, r.ReadBarcodeAction).SelectMany(p => p.Barcodes).ToList(),
            });
            Map<SplitByBarcodeReq>(app, "api/barcode/splitbybarcode", r => new SplitByBarcodeRes { SplittedDocuments = BarcodeOperations.SplitByBarcode(r.Document, r.SplitByBarcodeAction) });
            Map<SwissQrCreatorReq>(app, "api/swissqr/createswissqrbill", r => new SwissQrCreatorRes { Document = SwissQrOperation.CreateBill(r.Document, r.SwissQrCreatorAction) });

            app.MapApiPost<RunJobFlow>("api/job/runjobflow", (account, r) =>
            {
                var documents = JobFlowOperation.Run(r.Documents, r.ActionFlow, () => ApiAccess.CountOperation(account));
                return new RunJobRes { Documents = documents, SubscriptionUsage = ApiAccess.Usage(account) };
            });
        }

        /// <summary>A route of one operation, counted once when it succeeds.</summary>
        private static void Map<TRequest>(WebApplication app, string route, Func<TRequest, UsageRes> run)
        {
            app.MapApiPost<TRequest>(route, (account, request) =>
            {
                var result = run(request);
                result.SubscriptionUsage = ApiAccess.CountOperation(account);
                return result;
            });
        }
    }
}
