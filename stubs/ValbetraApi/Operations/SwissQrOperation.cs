// Stand-in for the Valbetra API server: the Swiss QR bill. QRCoder builds the QR bill payload from
// the billing data and its QR code; PDFsharp draws the payment slip (receipt and payment part) on an
// A4 page added to the PDF.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using QRCoder;
using WelvoTec;
using Bill = QRCoder.PayloadGenerator.SwissQrCode;

namespace ValbetraApi.Operations
{
    internal static class SwissQrOperation
    {
        // Receipt, Payment part, Account / Payable to, Reference, Additional information, Payable by, Currency, Amount
        private static readonly Dictionary<SwissQrCreatorActionLanguageType, string[]> Labels = new Dictionary<SwissQrCreatorActionLanguageType, string[]>
        {
            [SwissQrCreatorActionLanguageType.German] = new[] { "Empfangsschein", "Zahlteil", "Konto / Zahlbar an", "Referenz", "Zusätzliche Informationen", "Zahlbar durch", "Währung", "Betrag" },
            [SwissQrCreatorActionLanguageType.French] = new[] { "Récépissé", "Section paiement", "Compte / Payable à", "Référence", "Informations supplémentaires", "Payable par", "Monnaie", "Montant" },
            [SwissQrCreatorActionLanguageType.Italian] = new[] { "Ricevuta", "Sezione pagamento", "Conto / Pagabile a", "Riferimento", "Informazioni supplementari", "Pagabile da", "Valuta", "Importo" },
            [SwissQrCreatorActionLanguageType.English] = new[] { "Receipt", "Payment part", "Account / Payable to", "Reference", "Additional information", "Payable by", "Currency", "Amount" },
        };

        public static Document CreateBill(Document doc, SwissQrCreatorAction action)
        {
            var data = action?.BillingData ?? throw new OperationException("The Swiss QR bill has no billing data");
            Bill bill;
            try
            {
                var iban = (data.Iban ?? "").Replace(" ", "");
                var qrIban = iban.Length > 8 && int.TryParse(iban.Substring(4, 5), out var iid) && iid >= 30000 && iid <= 31999;
                var referenceType = data.ReferenceType ?? BillingDataReferenceType.NON;
                var reference = new Bill.Reference((Bill.Reference.ReferenceType)Enum.Parse(typeof(Bill.Reference.ReferenceType), referenceType.ToString()),
                    referenceType == BillingDataReferenceType.NON ? null : data.Reference?.Replace(" ", ""),
                    referenceType == BillingDataReferenceType.QRR ? Bill.Reference.ReferenceTextType.QrReference
                    : referenceType == BillingDataReferenceType.SCOR ? Bill.Reference.ReferenceTextType.CreditorReferenceIso11649 : (Bill.Reference.ReferenceTextType?)null);
                var creditor = Contact(data.Cr_Name, data.Cr_AddressType?.ToString() == "K", data.Cr_StreetOrAddressLine1, data.Cr_BuildNoOrAddressLine2,
                    data.Cr_PostalCode, data.Cr_City, data.Cr_Country?.ToString());
                var debitor = string.IsNullOrEmpty(data.Ud_Name) ? null : Contact(data.Ud_Name, data.Ud_AddressType?.ToString() == "K",
                    data.Ud_StreetOrAddressLine1, data.Ud_BuildNoOrAddressLine2, data.Ud_PostalCode, data.Ud_City, data.Ud_Country?.ToString());
                var info = string.IsNullOrEmpty(data.UnstructuredMessage) && string.IsNullOrEmpty(data.BillingInfo)
                    ? null : new Bill.AdditionalInformation(data.UnstructuredMessage, data.BillingInfo);
                bill = new Bill(new Bill.Iban(iban, qrIban ? Bill.Iban.IbanType.QrIban : Bill.Iban.IbanType.Iban),
                    data.Currency == BillingDataCurrency.EUR ? Bill.Currency.EUR : Bill.Currency.CHF, creditor, reference, info, debitor,
                    (decimal?)data.Amount, null, null, NullIfEmpty(data.Av1_Parameters), NullIfEmpty(data.Av2_Parameters));
            }
            catch (Exception e) when (!(e is OperationException))
            {
                throw new OperationException("The billing data do not make a valid Swiss QR bill: " + e.Message);
            }

            var pdf = action.SwissQrOnPdfRequired == false ? new PdfDocument() : PdfTools.Open(doc, PdfDocumentOpenMode.Modify);
            var page = pdf.AddPage();
            page.Size = PdfSharp.PageSize.A4;
            using (var g = XGraphics.FromPdfPage(page))
                DrawSlip(g, bill, data, action);
            return PdfTools.Result(doc, pdf, "_qrbill");
        }

        private static string NullIfEmpty(string s) => string.IsNullOrEmpty(s) ? null : s;

        private static Bill.Contact Contact(string name, bool combined, string line1, string line2, string postalCode, string city, string country)
        {
            var code = CountryCode(country);
            return combined ? Bill.Contact.WithCombinedAddress(name, code, line1, line2)
                : Bill.Contact.WithStructuredAddress(name, postalCode, city, code, NullIfEmpty(line1), NullIfEmpty(line2));
        }

        /// <summary>The ISO code of a country of the billing data: its name (Switzerland) or its code (CH).</summary>
        private static string CountryCode(string country)
        {
            if (string.IsNullOrEmpty(country))
                throw new OperationException("The billing data have no country");
            if (country.Length == 2)
                return country.ToUpperInvariant();
            var region = CultureInfo.GetCultures(CultureTypes.SpecificCultures)
                .Select(c => { try { return new RegionInfo(c.Name); } catch (ArgumentException) { return null; } })
                .FirstOrDefault(r => r != null && new string(r.EnglishName.Where(char.IsLetter).ToArray()).Equals(country, StringComparison.OrdinalIgnoreCase));
            return region?.TwoLetterISORegionName ?? throw new OperationException($"Country '{country}' is not known");
        }

        private static double Mm(double mm) => mm * 72 / 25.4;

        /// <summary>The payment slip, 105 mm high at the foot of the page: receipt left, payment part right.</summary>
        private static void DrawSlip(XGraphics g, Bill bill, BillingData data, SwissQrCreatorAction action)
        {
            var labels = Labels[action.LanguageType ?? SwissQrCreatorActionLanguageType.German];
            var top = Mm(297 - 105);
            var title = new XFont("Arial", 11, XFontStyleEx.Bold);
            var heading = new XFont("Arial", 6, XFontStyleEx.Bold);
            var text = new XFont("Arial", 8);
            if (action.SeperatorLine != SwissQrCreatorActionSeperatorLine.None)
            {
                var pen = new XPen(XColors.Black, 0.5) { DashStyle = XDashStyle.Dash };
                g.DrawLine(pen, 0, top, Mm(210), top);
                g.DrawLine(pen, Mm(62), top, Mm(62), Mm(297));
                if (action.SeperatorLine == SwissQrCreatorActionSeperatorLine.LineWithScissors)
                    g.DrawString("\u2702", new XFont("Arial", 10), XBrushes.Black, Mm(8), top, XStringFormats.Center);
            }

            var creditor = new List<string> { data.Iban, data.Cr_Name, data.Cr_StreetOrAddressLine1 + " " + data.Cr_BuildNoOrAddressLine2, data.Cr_PostalCode + " " + data.Cr_City };
            var debitor = string.IsNullOrEmpty(data.Ud_Name) ? new List<string>()
                : new List<string> { data.Ud_Name, data.Ud_StreetOrAddressLine1 + " " + data.Ud_BuildNoOrAddressLine2, data.Ud_PostalCode + " " + data.Ud_City };
            var reference = string.IsNullOrEmpty(data.Reference) ? new List<string>() : new List<string> { data.Reference };
            var amount = data.Amount?.ToString("N2", CultureInfo.InvariantCulture).Replace(",", " ") ?? "";
            var currency = data.Currency?.ToString() ?? "CHF";

            // Receipt
            g.DrawString(labels[0], title, XBrushes.Black, Mm(5), top + Mm(5), XStringFormats.TopLeft);
            var y = top + Mm(12);
            y = Block(g, labels[2], creditor, Mm(5), y, heading, text);
            y = Block(g, labels[3], reference, Mm(5), y, heading, text);
            Block(g, labels[5], debitor, Mm(5), y, heading, text);
            Block(g, labels[6], new List<string> { currency }, Mm(5), top + Mm(68), heading, text);
            Block(g, labels[7], new List<string> { amount }, Mm(20), top + Mm(68), heading, text);

            // Payment part
            g.DrawString(labels[1], title, XBrushes.Black, Mm(67), top + Mm(5), XStringFormats.TopLeft);
            DrawQr(g, bill, Mm(67), top + Mm(17), Mm(46));
            Block(g, labels[6], new List<string> { currency }, Mm(67), top + Mm(68), heading, text);
            Block(g, labels[7], new List<string> { amount }, Mm(82), top + Mm(68), heading, text);
            y = top + Mm(5);
            y = Block(g, labels[2], creditor, Mm(118), y, heading, text);
            y = Block(g, labels[3], reference, Mm(118), y, heading, text);
            y = Block(g, labels[4], new List<string> { data.UnstructuredMessage, data.BillingInfo }, Mm(118), y, heading, text);
            Block(g, labels[5], debitor, Mm(118), y, heading, text);
        }

        /// <summary>A heading and its lines; empty lines and a block without any are left out.</summary>
        private static double Block(XGraphics g, string label, List<string> lines, double x, double y, XFont heading, XFont text)
        {
            lines = lines.Where(l => !string.IsNullOrWhiteSpace(l)).ToList();
            if (lines.Count == 0)
                return y;
            g.DrawString(label, heading, XBrushes.Black, x, y, XStringFormats.TopLeft);
            y += Mm(3.5);
            foreach (var line in lines)
            {
                g.DrawString(line.Trim(), text, XBrushes.Black, x, y, XStringFormats.TopLeft);
                y += Mm(3.5);
            }
            return y + Mm(2);
        }

        /// <summary>The QR code as black squares, with the Swiss cross in its middle.</summary>
        private static void DrawQr(XGraphics g, Bill bill, double x, double y, double size)
        {
            var matrix = new QRCodeGenerator().CreateQrCode(bill).ModuleMatrix;
            const int quiet = 4;
            var count = matrix.Count - 2 * quiet;
            var module = size / count;
            // One rectangle per run of black modules in a row, so that no seams show between them.
            for (var row = 0; row < count; row++)
                for (var col = 0; col < count; col++)
                {
                    var end = col;
                    while (end < count && matrix[row + quiet][end + quiet])
                        end++;
                    if (end > col)
                        g.DrawRectangle(XBrushes.Black, x + col * module, y + row * module, (end - col) * module, module * 1.05);
                    col = end;
                }
            double c = x + size / 2, m = y + size / 2, cross = Mm(7);
            g.DrawRectangle(XBrushes.White, c - cross / 2 - Mm(0.5), m - cross / 2 - Mm(0.5), cross + Mm(1), cross + Mm(1));
            g.DrawRectangle(XBrushes.Black, c - cross / 2, m - cross / 2, cross, cross);
            g.DrawRectangle(XBrushes.White, c - Mm(0.6), m - Mm(2.2), Mm(1.2), Mm(4.4));
            g.DrawRectangle(XBrushes.White, c - Mm(2.2), m - Mm(0.6), Mm(4.4), Mm(1.2));
        }
    }
}
