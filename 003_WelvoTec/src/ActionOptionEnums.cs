namespace WelvoTec {
    using System = global::System;


    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum Rotate2 {

        [System.Runtime.Serialization.EnumMember(Value = @"noRotation")]
        NoRotation = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"clockwise")]
        Clockwise = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"counterClockwise")]
        CounterClockwise = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"upsideDown")]
        UpsideDown = 3,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum Rotate3 {

        [System.Runtime.Serialization.EnumMember(Value = @"noRotation")]
        NoRotation = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"clockwise")]
        Clockwise = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"counterClockwise")]
        CounterClockwise = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"upsideDown")]
        UpsideDown = 3,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum ScanBarcodeBarcodeReadType {

        [System.Runtime.Serialization.EnumMember(Value = @"all")]
        All = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"unknown")]
        Unknown = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"code11")]
        Code11 = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"code39")]
        Code39 = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"code93")]
        Code93 = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"code128")]
        Code128 = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"codabar")]
        Codabar = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"inter2of5")]
        Inter2of5 = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"patchCode")]
        PatchCode = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"ean8")]
        Ean8 = 9,

        [System.Runtime.Serialization.EnumMember(Value = @"upce")]
        Upce = 10,

        [System.Runtime.Serialization.EnumMember(Value = @"ean13")]
        Ean13 = 11,

        [System.Runtime.Serialization.EnumMember(Value = @"upca")]
        Upca = 12,

        [System.Runtime.Serialization.EnumMember(Value = @"plus2")]
        Plus2 = 13,

        [System.Runtime.Serialization.EnumMember(Value = @"plus5")]
        Plus5 = 14,

        [System.Runtime.Serialization.EnumMember(Value = @"pdf417")]
        Pdf417 = 15,

        [System.Runtime.Serialization.EnumMember(Value = @"dataMatrix")]
        DataMatrix = 16,

        [System.Runtime.Serialization.EnumMember(Value = @"qrCode")]
        QrCode = 17,

        [System.Runtime.Serialization.EnumMember(Value = @"postnet")]
        Postnet = 18,

        [System.Runtime.Serialization.EnumMember(Value = @"planet")]
        Planet = 19,

        [System.Runtime.Serialization.EnumMember(Value = @"rm4SCC")]
        Rm4SCC = 20,

        [System.Runtime.Serialization.EnumMember(Value = @"australiaPost")]
        AustraliaPost = 21,

        [System.Runtime.Serialization.EnumMember(Value = @"intelligentMail")]
        IntelligentMail = 22,

        [System.Runtime.Serialization.EnumMember(Value = @"code39Extended")]
        Code39Extended = 23,

        [System.Runtime.Serialization.EnumMember(Value = @"microQRCode")]
        MicroQRCode = 24,

        [System.Runtime.Serialization.EnumMember(Value = @"all_2D")]
        All_2D = 25,

        [System.Runtime.Serialization.EnumMember(Value = @"pharmaCode")]
        PharmaCode = 26,

        [System.Runtime.Serialization.EnumMember(Value = @"ucc128")]
        Ucc128 = 27,

        [System.Runtime.Serialization.EnumMember(Value = @"rss14")]
        Rss14 = 28,

        [System.Runtime.Serialization.EnumMember(Value = @"rssLimited")]
        RssLimited = 29,

        [System.Runtime.Serialization.EnumMember(Value = @"rssExpanded")]
        RssExpanded = 30,

        [System.Runtime.Serialization.EnumMember(Value = @"all_1D")]
        All_1D = 31,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum ScanBarcodeOrientation {

        [System.Runtime.Serialization.EnumMember(Value = @"unknown")]
        Unknown = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"leftToRight")]
        LeftToRight = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"rightToLeft")]
        RightToLeft = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"topToBottom")]
        TopToBottom = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"bottomToTop")]
        BottomToTop = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"all")]
        All = 5,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum ScanBarcodeType {

        [System.Runtime.Serialization.EnumMember(Value = @"all")]
        All = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"unknown")]
        Unknown = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"code11")]
        Code11 = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"code39")]
        Code39 = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"code93")]
        Code93 = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"code128")]
        Code128 = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"codabar")]
        Codabar = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"inter2of5")]
        Inter2of5 = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"patchCode")]
        PatchCode = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"ean8")]
        Ean8 = 9,

        [System.Runtime.Serialization.EnumMember(Value = @"upce")]
        Upce = 10,

        [System.Runtime.Serialization.EnumMember(Value = @"ean13")]
        Ean13 = 11,

        [System.Runtime.Serialization.EnumMember(Value = @"upca")]
        Upca = 12,

        [System.Runtime.Serialization.EnumMember(Value = @"plus2")]
        Plus2 = 13,

        [System.Runtime.Serialization.EnumMember(Value = @"plus5")]
        Plus5 = 14,

        [System.Runtime.Serialization.EnumMember(Value = @"pdf417")]
        Pdf417 = 15,

        [System.Runtime.Serialization.EnumMember(Value = @"dataMatrix")]
        DataMatrix = 16,

        [System.Runtime.Serialization.EnumMember(Value = @"qrCode")]
        QrCode = 17,

        [System.Runtime.Serialization.EnumMember(Value = @"postnet")]
        Postnet = 18,

        [System.Runtime.Serialization.EnumMember(Value = @"planet")]
        Planet = 19,

        [System.Runtime.Serialization.EnumMember(Value = @"rm4SCC")]
        Rm4SCC = 20,

        [System.Runtime.Serialization.EnumMember(Value = @"australiaPost")]
        AustraliaPost = 21,

        [System.Runtime.Serialization.EnumMember(Value = @"intelligentMail")]
        IntelligentMail = 22,

        [System.Runtime.Serialization.EnumMember(Value = @"code39Extended")]
        Code39Extended = 23,

        [System.Runtime.Serialization.EnumMember(Value = @"microQRCode")]
        MicroQRCode = 24,

        [System.Runtime.Serialization.EnumMember(Value = @"all_2D")]
        All_2D = 25,

        [System.Runtime.Serialization.EnumMember(Value = @"pharmaCode")]
        PharmaCode = 26,

        [System.Runtime.Serialization.EnumMember(Value = @"ucc128")]
        Ucc128 = 27,

        [System.Runtime.Serialization.EnumMember(Value = @"rss14")]
        Rss14 = 28,

        [System.Runtime.Serialization.EnumMember(Value = @"rssLimited")]
        RssLimited = 29,

        [System.Runtime.Serialization.EnumMember(Value = @"rssExpanded")]
        RssExpanded = 30,

        [System.Runtime.Serialization.EnumMember(Value = @"all_1D")]
        All_1D = 31,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum SigningProviderType {

        [System.Runtime.Serialization.EnumMember(Value = @"undef")]
        Undef = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"quoVadisSealsign")]
        QuoVadisSealsign = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"swissSignSuisseID")]
        SwissSignSuisseID = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"swisscomSigning")]
        SwisscomSigning = 3,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum Strip {

        [System.Runtime.Serialization.EnumMember(Value = @"threads")]
        Threads = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"metadata")]
        Metadata = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"pieceInfo")]
        PieceInfo = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"structTree")]
        StructTree = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"thumb")]
        Thumb = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"spider")]
        Spider = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"alternates")]
        Alternates = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"forms")]
        Forms = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"links")]
        Links = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"annots")]
        Annots = 9,

        [System.Runtime.Serialization.EnumMember(Value = @"formsAnnots")]
        FormsAnnots = 10,

        [System.Runtime.Serialization.EnumMember(Value = @"outputIntents")]
        OutputIntents = 11,

        [System.Runtime.Serialization.EnumMember(Value = @"all")]
        All = 12,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum SwissQrCreatorActionFormatType {

        [System.Runtime.Serialization.EnumMember(Value = @"tiff")]
        Tiff = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"pDF")]
        PDF = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"sVG")]
        SVG = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"pNG")]
        PNG = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"jPEG")]
        JPEG = 4,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum SwissQrCreatorActionLanguageType {

        [System.Runtime.Serialization.EnumMember(Value = @"german")]
        German = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"french")]
        French = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"italian")]
        Italian = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"english")]
        English = 3,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.27.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum ValidateActionPdfConformance {

        [System.Runtime.Serialization.EnumMember(Value = @"pdfA1b")]
        PdfA1b = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"pdfA1a")]
        PdfA1a = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"pdfA2b")]
        PdfA2b = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"pdfA2u")]
        PdfA2u = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"pdfA2a")]
        PdfA2a = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"pdfA3b")]
        PdfA3b = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"pdfA3u")]
        PdfA3u = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"pdfA3a")]
        PdfA3a = 7,

    }

}
