/*
 * Provides a WinForms editor for Swiss QR bill settings: creditor account and address, payer
 * address, amount, currency, reference, messages, language and separator lines. On construction
 * the three drop-downs are bound to enum values, and InitValues copies the shared
 * WorkingSet.Instance.SwissQrCreatorAction into the controls; SetAction later overrides only the
 * drop-down choices from a JSON action config. Save runs ValidateSwissQRBill and, when no errors
 * come back, builds a new SwissQrCreatorAction, serializes it with Json.NET, stores it as a user
 * preference, sends it through the user client and replaces the WorkingSet copy, so the next
 * InitValues shows it. Exceptions in construction and save are logged rather than rethrown.
 */
namespace PdfApp
{
    using WelvoTec;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Telerik.WinControls;
    using Telerik.WinControls.UI;

    using Newtonsoft.Json;
    using System.Windows.Forms;
    using Valbetra.Common.AiLogging;

    /// <summary>
    /// Advanced view to add a swiss qr bill provider action
    /// </summary>
    public class AdvSwissQRBillControl : UserControl
    {
        /// <summary>
        /// One log4net logger for the class, named after the declaring type found by reflection,
        /// shared by every instance.
        /// </summary>
        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private ActionForm _actionForm;
        /// <summary>
        /// Holds the action passed to SetAction; InitValues resets it to null, so SetAction must
        /// come after InitValues for it to stick.
        /// </summary>
        private ValbetraAction _action;
        /// <summary>
        /// Holds either the configuration deserialized in SetAction or the one last built by Save;
        /// InitValues clears it.
        /// </summary>
        private SwissQrCreatorAction _swissQrCreatorAction;
        private JobFlow _jobConfig;

        private RadLabel radLabel2;
        private RadDropDownList ddlLanguage;
        private RadLabel radLabel3;
        private RadPanel radPanel1;
        private MenuNavigation menuNavigation1;
        private RadPanel radPanel2;
        private RadDropDownList ddlSeparatorLines;
        private RadDropDownList ddlCurrency;
        private RadLabel radLabel4;
        private RadGroupBox radGroupBox2;
        private RadGroupBox radGroupBox3;
        private RadGroupBox radGroupBox4;
        private RadTextBox txtPayableToAccount;
        private RadGroupBox radGroupBox1;
        private RadTextBox txtPayableByTown;
        private RadTextBox txtPayableByPostalCode;
        private RadTextBox txtPayableByCountry;
        private RadLabel radLabel18;
        private RadLabel radLabel19;
        private RadLabel radLabel20;
        private RadTextBox txtPayableByHouseNo;
        private RadTextBox txtPayableByStreet;
        private RadLabel radLabel16;
        private RadLabel radLabel17;
        private RadTextBox txtPayableByName;
        private RadLabel radLabel15;
        private RadTextBox radTextBox18;
        private RadTextBox txtStructuredBillInfo;
        private RadLabel radLabel14;
        private RadTextBox txtAdditionalInfo;
        private RadLabel radLabel13;
        private RadTextBox txtCreditorRef;
        private RadLabel radLabel12;
        private RadTextBox txtAmount;
        private RadLabel radLabel11;
        private RadTextBox txtPayableToTown;
        private RadTextBox txtPayableToPostalCode;
        private RadTextBox txtPayableToCountry;
        private RadTextBox txtPayableToHouseNo;
        private RadLabel radLabel10;
        private RadTextBox txtPayableToStreet;
        private RadLabel radLabel9;
        private RadLabel radLabel1;
        private RadLabel radLabel8;
        private RadTextBox txtPayableToName;
        private RadLabel radLabel5;
        private RadLabel radLabel7;
        private RadLabel radLabel6;
        private RadButton btSave;
        private RadButton btnFillSampleData;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Addvanced control for swiss qr bill action
        /// </summary>
        /// <param name="actionForm"></param>
        public AdvSwissQRBillControl(ActionForm actionForm)
        {
            // Any failure here is only logged, so the control is still created, possibly with
            // empty drop-downs or fields.
            try
            {
                this.InitializeComponent();
                this._actionForm = actionForm;
                // The data sources must be bound before InitValues runs, because InitValues
                // selects items by assigning enum values to SelectedValue, and that only matches
                // once the items exist.
                this.ddlLanguage.DataSource = Enum.GetValues(typeof(SwissQrCreatorActionLanguageType));
                this.ddlSeparatorLines.DataSource = Enum.GetValues(typeof(SwissQrCreatorActionSeperatorLine));
                this.ddlCurrency.DataSource = Enum.GetValues(typeof(BillingDataCurrency));
                this.InitValues();
            }
            catch (Exception ex)
            {
                // Failures are written to both log4net and the AI logger, which uses the main
                // form's trace context.
                _logger.Error(String.Format("AdvSwissQRBillControl Exception  -> {0}", ex));
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec AdvSwissQRBillControl Exception " + ex.Message);
            }
        }

        /// <summary>
        /// Initialise values
        /// </summary>
        public void InitValues()
        {
            // Both fields are reset, so a following SetAction call starts from a clean state.
            this._action = null;
            this._swissQrCreatorAction = null;
            var swissQrCreatorAction = WorkingSet.Instance.SwissQrCreatorAction;

            // With no BillingData, the text boxes keep whatever they already held; only the
            // language, separator and navigation steps below still run.
            if (swissQrCreatorAction.BillingData != null)
            {
                this.txtPayableToName.Text = swissQrCreatorAction.BillingData.Cr_Name;
                this.txtPayableToStreet.Text = swissQrCreatorAction.BillingData.Cr_StreetOrAddressLine1;
                this.txtPayableToPostalCode.Text = swissQrCreatorAction.BillingData.Cr_PostalCode;
                // Country is always shown as CH whatever was stored, matching Save, which always
                // writes the CH country value for the creditor and the payer.
                this.txtPayableToCountry.Text = "CH";
                this.txtPayableToAccount.Text = swissQrCreatorAction.BillingData.Iban;
                this.txtPayableToTown.Text = swissQrCreatorAction.BillingData.Cr_City;
                this.txtPayableToHouseNo.Text = swissQrCreatorAction.BillingData.Cr_BuildNoOrAddressLine2;

                // The items are the enum values, so the value itself selects its item; save turns
                // SelectedValue back into the enum with Enum.Parse.
                this.ddlCurrency.SelectedValue = swissQrCreatorAction.BillingData.Currency;
                this.txtAmount.Text = swissQrCreatorAction.BillingData.Amount.ToString();
                this.txtCreditorRef.Text = swissQrCreatorAction.BillingData.Reference;
                this.txtAdditionalInfo.Text = swissQrCreatorAction.BillingData.UnstructuredMessage;
                this.txtStructuredBillInfo.Text = swissQrCreatorAction.BillingData.BillingInfo;

                this.txtPayableByName.Text = swissQrCreatorAction.BillingData.Ud_Name;
                this.txtPayableByStreet.Text = swissQrCreatorAction.BillingData.Ud_StreetOrAddressLine1;
                this.txtPayableByPostalCode.Text = swissQrCreatorAction.BillingData.Ud_PostalCode;
                this.txtPayableByCountry.Text = "CH";
                this.txtPayableByTown.Text = swissQrCreatorAction.BillingData.Ud_City;
                this.txtPayableByHouseNo.Text = swissQrCreatorAction.BillingData.Ud_BuildNoOrAddressLine2;
            }

            // These two selections run even when BillingData is null, so the drop-downs always
            // reflect the shared configuration.
            this.ddlLanguage.SelectedValue = swissQrCreatorAction.LanguageType;
            this.ddlSeparatorLines.SelectedValue = swissQrCreatorAction.SeperatorLine;

            // Passes the SwissQRBill action type and this control to the navigation strip.
            this.menuNavigation1.InitValues(ValbetraActionActionType.SwissQRBill, this);
        }

        /// <summary>
        /// Set action in view
        /// </summary>
        /// <param name="jobConfig">jobconfig</param>
        /// <param name="action"> action object</param>
        public void SetAction(JobFlow jobConfig, ValbetraAction action)
        {
            this._jobConfig = jobConfig;
            this._action = action;
            // An empty ActionConfig leaves every control as InitValues set it; a present one
            // overrides only language, currency and separator lines, while the text boxes keep the
            // WorkingSet values.
            if (!string.IsNullOrEmpty(action.ActionConfig))
            {
                this._swissQrCreatorAction = JsonConvert.DeserializeObject<SwissQrCreatorAction>(action.ActionConfig);

                this.ddlLanguage.SelectedValue = this._swissQrCreatorAction.LanguageType;
                this.ddlCurrency.SelectedValue = this._swissQrCreatorAction.BillingData.Currency;
                this.ddlSeparatorLines.SelectedValue = this._swissQrCreatorAction.SeperatorLine;
            }
        }

        /// <summary>
        /// Save into action and user configuration
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Every error message is gathered first, so the user sees all problems at once,
                // one per line.
                var aResult = this.ValidateSwissQRBill();
                if (aResult.Count > 0)
                {
                    var message = string.Join(System.Environment.NewLine, aResult);
                    RadMessageBox.Show(this, message, "Valbetra", MessageBoxButtons.OK, RadMessageIcon.Error);
                }
                else
                {
                    // Several values are fixed rather than read from the form: QR type, version,
                    // coding type, structured address types, CH country for both parties, SCOR
                    // reference type, blank ultimate-creditor fields and SwissQrOnPdfRequired.
                    // Text inputs are trimmed before storing.
                    this._swissQrCreatorAction = new SwissQrCreatorAction()
                    {
                        BillingData = new WelvoTec.BillingData
                        {
                            QrType = BillingDataQrType.SPC,
                            Version = BillingDataVersion.Item0200,
                            CodingType = BillingDataCodingType.Item1,
                            Iban = this.txtPayableToAccount.Text.Trim(),
                            Cr_Name = this.txtPayableToName.Text.Trim(),
                            Cr_AddressType = BillingDataCr_AddressType.RegularStructured,
                            Cr_StreetOrAddressLine1 = this.txtPayableToStreet.Text.Trim(),
                            Cr_BuildNoOrAddressLine2 = this.txtPayableToHouseNo.Text.Trim(),
                            Cr_PostalCode = this.txtPayableToPostalCode.Text.Trim(),
                            Cr_City = this.txtPayableToTown.Text.Trim(),
                            Cr_Country = BillingDataCr_Country.CH,

                            Ucr_Name = "",
                            Ucr_AddressType = null,
                            Ucr_StreetOrAddressLine1 = "",
                            Ucr_BuildNoOrAddressLine2 = "",
                            Ucr_PostalCode = "",
                            Ucr_City = "",
                            Ucr_Country = null,

                            Amount = Convert.ToDouble(this.txtAmount.Text.Trim()),
                            Currency = (BillingDataCurrency)Enum.Parse(typeof(BillingDataCurrency), this.ddlCurrency.SelectedValue.ToString()),

                            Ud_Name = this.txtPayableByName.Text.Trim(),
                            Ud_AddressType = BillingDataUd_AddressType.RegularStructured,
                            Ud_StreetOrAddressLine1 = this.txtPayableByStreet.Text.Trim(),
                            Ud_BuildNoOrAddressLine2 = this.txtPayableByHouseNo.Text.Trim(),
                            Ud_PostalCode = this.txtPayableByPostalCode.Text.Trim(),
                            Ud_City = this.txtPayableByTown.Text.Trim(),
                            Ud_Country = BillingDataUd_Country.CH,

                            ReferenceType = BillingDataReferenceType.SCOR,
                            Reference = this.txtCreditorRef.Text.Trim(),
                            UnstructuredMessage = this.txtAdditionalInfo.Text.Trim(),
                            BillingInfo = this.txtStructuredBillInfo.Text.Trim(),

                            Av1_Parameters = "",
                            Av2_Parameters = ""
                        },
                        LanguageType = (SwissQrCreatorActionLanguageType)Enum.Parse(typeof(SwissQrCreatorActionLanguageType), this.ddlLanguage.SelectedValue.ToString()),
                        SeperatorLine = (SwissQrCreatorActionSeperatorLine)Enum.Parse(typeof(SwissQrCreatorActionSeperatorLine), this.ddlSeparatorLines.SelectedValue.ToString()),
                        SwissQrOnPdfRequired = true
                    };

                    // The JSON form of the new configuration is what the user preference stores.
                    var jsonData = JsonConvert.SerializeObject(_swissQrCreatorAction);

                    // Looks up the existing preference by its fixed key, so repeated saves update
                    // one entry instead of adding duplicates.
                    var aUserPreference = WorkingSet.Instance.UserPreferences.FirstOrDefault(o => o.PrefKey == "WelvoTec_SwissQRBill");
                    if (aUserPreference != null)
                    {
                        aUserPreference.PreferenceData = jsonData;
                    }
                    else
                    {
                        aUserPreference = new UserPreference() { PrefKey = "WelvoTec_SwissQRBill", PreferenceData = jsonData };
                        WorkingSet.Instance.UserPreferences.Add(aUserPreference);
                    }

                    // Blocks the UI thread until the remote save finishes. If it throws, the
                    // in-memory preference already holds the new JSON, but the WorkingSet action
                    // below is not replaced and no confirmation is shown.
                    Valbetra.Instance.UserClient.SaveUserPreferenceAsync(aUserPreference).GetAwaiter().GetResult();
                    WorkingSet.Instance.SwissQrCreatorAction = _swissQrCreatorAction;
                    RadMessageBox.Show(this, "Updated", "Valbetra", MessageBoxButtons.OK, RadMessageIcon.Info);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(String.Format("btSave_Click Exception  -> {0}", ex));
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec btSave_Click  " + ex.Message);
            }
        }

        /// <summary>
        /// Returns one message per failed rule; an empty list means Save may proceed. Lengths are
        /// measured on the untrimmed text, while Save trims afterwards, so surrounding spaces count
        /// toward every limit here.
        /// </summary>
        private List<string> ValidateSwissQRBill()
        {
            var result = new List<string>();

            //Validation on Account
            if (string.IsNullOrEmpty(this.txtPayableToAccount.Text))
                result.Add("Account is mandatory");
            else if (!(this.txtPayableToAccount.Text.Length == 21))
                result.Add("Account is not 21 alphanumeric characters");
            // The country-prefix check runs separately from the length check, so a wrong entry can
            // raise two messages.
            if (!string.IsNullOrEmpty(this.txtPayableToAccount.Text))
            {
                // Text shorter than two characters is compared whole; for example, "C" is neither
                // CH nor LI and is reported.
                var aAccountCountryCode = this.txtPayableToAccount.Text.Length >= 2 ? this.txtPayableToAccount.Text.Substring(0, 2) : this.txtPayableToAccount.Text;
                if (aAccountCountryCode != "CH" && aAccountCountryCode != "LI")
                {
                    result.Add("Account: Only Accounts with CH or LI country code permitted");
                }
            }

            //Validation on name
            if (string.IsNullOrEmpty(this.txtPayableToName.Text))
                result.Add("Account -> Name is mandatory");
            else if (this.txtPayableToName.Text.Length > 70)
                result.Add("Account -> Name: Maximum 70 characters only permitted");

            //Validation on Street
            if (!string.IsNullOrEmpty(this.txtPayableToStreet.Text) && this.txtPayableToStreet.Text.Length > 70)
                result.Add("Account -> Street: Maximum 70 characters only permitted");

            //Validation on house number
            if (!string.IsNullOrEmpty(this.txtPayableToHouseNo.Text) && this.txtPayableToHouseNo.Text.Length > 70)
                result.Add("Account -> HouseNo: Maximum 70 characters only permitted");

            //Validation on postal code
            if (!string.IsNullOrEmpty(this.txtPayableToPostalCode.Text) && this.txtPayableToPostalCode.Text.Length > 16)
                result.Add("Account -> PostalCode: Maximum 16 characters only permitted");

            //Validation on town
            if (!string.IsNullOrEmpty(this.txtPayableToTown.Text) && this.txtPayableToTown.Text.Length > 35)
                result.Add("Account -> Town: Maximum 35 characters only permitted");

            //Validation on country
            if (string.IsNullOrEmpty(this.txtPayableToCountry.Text))
                result.Add("Account -> Country is mandatory");

            // The payer's fields are all optional; only their lengths are limited.
            if (!string.IsNullOrEmpty(this.txtPayableByName.Text) && this.txtPayableByName.Text.Length > 70)
                result.Add("Payable by -> Name: Maximum 70 characters only permitted");

            //Validation on Street
            if (!string.IsNullOrEmpty(this.txtPayableByStreet.Text) && this.txtPayableByStreet.Text.Length > 70)
                result.Add("Payable by -> Street: Maximum 70 characters only permitted");

            //Validation on house number
            if (!string.IsNullOrEmpty(this.txtPayableByHouseNo.Text) && this.txtPayableByHouseNo.Text.Length > 70)
                result.Add("Payable by -> HouseNo: Maximum 70 characters only permitted");

            //Validation on postal code
            if (!string.IsNullOrEmpty(this.txtPayableByPostalCode.Text) && this.txtPayableByPostalCode.Text.Length > 16)
                result.Add("Payable by -> PostalCode: Maximum 16 characters only permitted");

            //Validation on town
            if (!string.IsNullOrEmpty(this.txtPayableByTown.Text) && this.txtPayableByTown.Text.Length > 35)
                result.Add("Payable by -> Town: Maximum 35 characters only permitted");

            // The amount must be non-empty and at most 12 characters including separators, must
            // parse as a decimal, and must have no more than two decimal places.
            if (string.IsNullOrEmpty(this.txtAmount.Text))
                result.Add("Amount is Mandatory");
            else if (this.txtAmount.Text.Length > 12)
                result.Add("Amount: Maximum 12-digits permitted, including decimal separators");
            else
            {
                // Parsing uses the current culture, so the accepted decimal separator depends on
                // the machine's settings.
                if (!Decimal.TryParse(this.txtAmount.Text, out decimal amount))
                {
                    result.Add("Amount: The amount element is to be entered without leading zeroes, including decimal separators and two decimal places.");
                }
                else if (Decimal.Round(Convert.ToDecimal(this.txtAmount.Text), 2) != Convert.ToDecimal(this.txtAmount.Text))
                {
                    // Rounding to two places and comparing catches extra precision: "10.125"
                    // rounds to 10.13 and is rejected, while "10.5" equals 10.50 and passes,
                    // because decimal equality ignores trailing zeros.
                    result.Add("Amount: Max two decimal places allowed");
                }
            }

            //Validation on reference
            if (string.IsNullOrEmpty(this.txtCreditorRef.Text))
                result.Add("Reference is Mandatory");
            else if (this.txtCreditorRef.Text.Length > 27)
                result.Add("Reference: Maximum 27 characters, alphanumeric permitted");

            // Empty messages are allowed; only text over 140 characters is reported.
            if (!string.IsNullOrEmpty(this.txtAdditionalInfo.Text) && this.txtAdditionalInfo.Text.Length > 140)
                result.Add("UnstructuredMessage: Maximum 140 characters permitted");

            if (!string.IsNullOrEmpty(this.txtStructuredBillInfo.Text) && this.txtStructuredBillInfo.Text.Length > 140)
                result.Add("Structured billl information: Maximum 140 characters permitted");

            return result;
        }

        /// <summary>
        /// Reloads the controls from the shared configuration, then calls ToggleButtons on the
        /// navigation strip.
        /// </summary>
        internal void SetControlValues()
        {
            this.InitValues();
            this.menuNavigation1.ToggleButtons();
        }

        /// <summary>
        /// Fills the form with values that pass validation: the account is 21 characters starting
        /// with CH, the amount "287.35" has two decimals, and the reference is exactly 27
        /// characters. Each drop-down takes its first enum value. Any exception is silently
        /// ignored.
        /// </summary>
        private void btnFillSampleData_Click(object sender, EventArgs e)
        {
            try
            {
                this.txtPayableToAccount.Text = "CH4431999123000889012";
                this.txtPayableToName.Text = "Sample Trading AG";
                this.txtPayableToStreet.Text = "Sample Street";
                this.txtPayableToHouseNo.Text = "1268";
                this.txtPayableToPostalCode.Text = "2501";
                this.txtPayableToTown.Text = "Sampletown";

                this.txtAmount.Text = "287.35";
                this.ddlCurrency.SelectedIndex = 0;
                this.ddlLanguage.SelectedIndex = 0;
                this.ddlSeparatorLines.SelectedIndex = 0;

                this.txtPayableByName.Text = "Jane Example";
                this.txtPayableByStreet.Text = "Market Lane";
                this.txtPayableByHouseNo.Text = "";
                this.txtPayableByPostalCode.Text = "";
                this.txtPayableByHouseNo.Text = "28";
                this.txtPayableByPostalCode.Text = "9400";
                this.txtPayableByTown.Text = "Exampleville";

                this.txtCreditorRef.Text = "210000000003139471430009017";
                this.txtAdditionalInfo.Text = "";
                this.txtStructuredBillInfo.Text = "";
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Disposes the designer component container, if one was created, before the base control
        /// cleans up its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: four group boxes (account, payment details, payer, bill format) on
        /// the top panel, and a bottom panel with Save, Fill Sample Data and the navigation strip.
        /// Both country boxes are read-only and preset to CH, and the two buttons are wired to
        /// their click handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.ddlLanguage = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.txtPayableByTown = new Telerik.WinControls.UI.RadTextBox();
            this.txtPayableByPostalCode = new Telerik.WinControls.UI.RadTextBox();
            this.txtPayableByCountry = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel18 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel19 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel20 = new Telerik.WinControls.UI.RadLabel();
            this.txtPayableByHouseNo = new Telerik.WinControls.UI.RadTextBox();
            this.txtPayableByStreet = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel16 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel17 = new Telerik.WinControls.UI.RadLabel();
            this.txtPayableByName = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel15 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox18 = new Telerik.WinControls.UI.RadTextBox();
            this.radGroupBox3 = new Telerik.WinControls.UI.RadGroupBox();
            this.txtStructuredBillInfo = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel14 = new Telerik.WinControls.UI.RadLabel();
            this.txtAdditionalInfo = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel13 = new Telerik.WinControls.UI.RadLabel();
            this.txtCreditorRef = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel12 = new Telerik.WinControls.UI.RadLabel();
            this.txtAmount = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel11 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.ddlCurrency = new Telerik.WinControls.UI.RadDropDownList();
            this.radGroupBox4 = new Telerik.WinControls.UI.RadGroupBox();
            this.txtPayableToTown = new Telerik.WinControls.UI.RadTextBox();
            this.txtPayableToPostalCode = new Telerik.WinControls.UI.RadTextBox();
            this.txtPayableToCountry = new Telerik.WinControls.UI.RadTextBox();
            this.txtPayableToHouseNo = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel10 = new Telerik.WinControls.UI.RadLabel();
            this.txtPayableToStreet = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.txtPayableToAccount = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.txtPayableToName = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.ddlSeparatorLines = new Telerik.WinControls.UI.RadDropDownList();
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            this.btSave = new Telerik.WinControls.UI.RadButton();
            this.menuNavigation1 = new MenuNavigation();
            this.btnFillSampleData = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlLanguage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayableByTown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayableByPostalCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayableByCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayableByHouseNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayableByStreet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayableByName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).BeginInit();
            this.radLabel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).BeginInit();
            this.radGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStructuredBillInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdditionalInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditorRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCurrency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).BeginInit();
            this.radGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayableToTown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayableToPostalCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayableToCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayableToHouseNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayableToStreet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayableToAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayableToName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlSeparatorLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).BeginInit();
            this.radPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFillSampleData)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel2
            // 
            this.radLabel2.ForeColor = System.Drawing.Color.Silver;
            this.radLabel2.Location = new System.Drawing.Point(13, 35);
            this.radLabel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(55, 18);
            this.radLabel2.TabIndex = 1;
            this.radLabel2.Text = "Language";
            this.radLabel2.ThemeName = "VisualStudio2012Dark";
            // 
            // ddlLanguage
            // 
            this.ddlLanguage.DropDownHeight = 159;
            this.ddlLanguage.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlLanguage.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddlLanguage.Location = new System.Drawing.Point(13, 52);
            this.ddlLanguage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ddlLanguage.Name = "ddlLanguage";
            this.ddlLanguage.RootElement.AutoSize = false;
            this.ddlLanguage.RootElement.ZIndex = 9999;
            this.ddlLanguage.Size = new System.Drawing.Size(188, 24);
            this.ddlLanguage.TabIndex = 1;
            this.ddlLanguage.ThemeName = "VisualStudio2012Dark";
            ((Telerik.WinControls.UI.RadDropDownListElement)(this.ddlLanguage.GetChildAt(0))).DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            ((Telerik.WinControls.UI.RadDropDownListElement)(this.ddlLanguage.GetChildAt(0))).Font = new System.Drawing.Font("Segoe UI", 8.25F);
            // 
            // radLabel3
            // 
            this.radLabel3.ForeColor = System.Drawing.Color.Silver;
            this.radLabel3.Location = new System.Drawing.Point(13, 86);
            this.radLabel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(80, 18);
            this.radLabel3.TabIndex = 1;
            this.radLabel3.Text = "Separator lines";
            this.radLabel3.ThemeName = "VisualStudio2012Dark";
            // 
            // radPanel1
            // 
            this.radPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.radPanel1.Controls.Add(this.radGroupBox2);
            this.radPanel1.Controls.Add(this.radGroupBox3);
            this.radPanel1.Controls.Add(this.radGroupBox4);
            this.radPanel1.Controls.Add(this.radGroupBox1);
            this.radPanel1.Location = new System.Drawing.Point(0, 0);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(644, 404);
            this.radPanel1.TabIndex = 13;
            this.radPanel1.ThemeName = "VisualStudio2012Dark";
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.txtPayableByTown);
            this.radGroupBox2.Controls.Add(this.txtPayableByPostalCode);
            this.radGroupBox2.Controls.Add(this.txtPayableByCountry);
            this.radGroupBox2.Controls.Add(this.radLabel18);
            this.radGroupBox2.Controls.Add(this.radLabel19);
            this.radGroupBox2.Controls.Add(this.radLabel20);
            this.radGroupBox2.Controls.Add(this.txtPayableByHouseNo);
            this.radGroupBox2.Controls.Add(this.txtPayableByStreet);
            this.radGroupBox2.Controls.Add(this.radLabel16);
            this.radGroupBox2.Controls.Add(this.radLabel17);
            this.radGroupBox2.Controls.Add(this.txtPayableByName);
            this.radGroupBox2.Controls.Add(this.radLabel15);
            this.radGroupBox2.ForeColor = System.Drawing.Color.Red;
            this.radGroupBox2.HeaderText = "Payable by";
            this.radGroupBox2.Location = new System.Drawing.Point(298, 243);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Size = new System.Drawing.Size(300, 160);
            this.radGroupBox2.TabIndex = 8;
            this.radGroupBox2.Text = "Payable by";
            this.radGroupBox2.ThemeName = "VisualStudio2012Dark";
            // 
            // txtPayableByTown
            // 
            this.txtPayableByTown.AcceptsTab = true;
            this.txtPayableByTown.Location = new System.Drawing.Point(178, 130);
            this.txtPayableByTown.Name = "txtPayableByTown";
            this.txtPayableByTown.Size = new System.Drawing.Size(105, 24);
            this.txtPayableByTown.TabIndex = 21;
            this.txtPayableByTown.ThemeName = "VisualStudio2012Dark";
            // 
            // txtPayableByPostalCode
            // 
            this.txtPayableByPostalCode.Location = new System.Drawing.Point(100, 130);
            this.txtPayableByPostalCode.Name = "txtPayableByPostalCode";
            this.txtPayableByPostalCode.Size = new System.Drawing.Size(64, 24);
            this.txtPayableByPostalCode.TabIndex = 20;
            this.txtPayableByPostalCode.ThemeName = "VisualStudio2012Dark";
            // 
            // txtPayableByCountry
            // 
            this.txtPayableByCountry.Location = new System.Drawing.Point(16, 130);
            this.txtPayableByCountry.Name = "txtPayableByCountry";
            this.txtPayableByCountry.ReadOnly = true;
            this.txtPayableByCountry.Text = "CH";
            this.txtPayableByCountry.Size = new System.Drawing.Size(70, 24);
            this.txtPayableByCountry.TabIndex = 19;
            this.txtPayableByCountry.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel18
            // 
            this.radLabel18.ForeColor = System.Drawing.Color.Silver;
            this.radLabel18.Location = new System.Drawing.Point(178, 110);
            this.radLabel18.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel18.Name = "radLabel18";
            this.radLabel18.Size = new System.Drawing.Size(33, 18);
            this.radLabel18.TabIndex = 18;
            this.radLabel18.Text = "Town";
            this.radLabel18.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel19
            // 
            this.radLabel19.ForeColor = System.Drawing.Color.Silver;
            this.radLabel19.Location = new System.Drawing.Point(100, 110);
            this.radLabel19.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel19.Name = "radLabel19";
            this.radLabel19.Size = new System.Drawing.Size(64, 18);
            this.radLabel19.TabIndex = 17;
            this.radLabel19.Text = "Postal code";
            this.radLabel19.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel20
            // 
            this.radLabel20.ForeColor = System.Drawing.Color.Silver;
            this.radLabel20.Location = new System.Drawing.Point(16, 110);
            this.radLabel20.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel20.Name = "radLabel20";
            this.radLabel20.Size = new System.Drawing.Size(46, 18);
            this.radLabel20.TabIndex = 16;
            this.radLabel20.Text = "Country";
            this.radLabel20.ThemeName = "VisualStudio2012Dark";
            // 
            // txtPayableByHouseNo
            // 
            this.txtPayableByHouseNo.Location = new System.Drawing.Point(167, 84);
            this.txtPayableByHouseNo.Name = "txtPayableByHouseNo";
            this.txtPayableByHouseNo.Size = new System.Drawing.Size(116, 24);
            this.txtPayableByHouseNo.TabIndex = 15;
            this.txtPayableByHouseNo.ThemeName = "VisualStudio2012Dark";
            // 
            // txtPayableByStreet
            // 
            this.txtPayableByStreet.Location = new System.Drawing.Point(16, 84);
            this.txtPayableByStreet.Name = "txtPayableByStreet";
            this.txtPayableByStreet.Size = new System.Drawing.Size(137, 24);
            this.txtPayableByStreet.TabIndex = 14;
            this.txtPayableByStreet.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel16
            // 
            this.radLabel16.ForeColor = System.Drawing.Color.Silver;
            this.radLabel16.Location = new System.Drawing.Point(167, 65);
            this.radLabel16.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel16.Name = "radLabel16";
            this.radLabel16.Size = new System.Drawing.Size(80, 18);
            this.radLabel16.TabIndex = 13;
            this.radLabel16.Text = "House number";
            this.radLabel16.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel17
            // 
            this.radLabel17.ForeColor = System.Drawing.Color.Silver;
            this.radLabel17.Location = new System.Drawing.Point(16, 65);
            this.radLabel17.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel17.Name = "radLabel17";
            this.radLabel17.Size = new System.Drawing.Size(36, 18);
            this.radLabel17.TabIndex = 12;
            this.radLabel17.Text = "Street";
            this.radLabel17.ThemeName = "VisualStudio2012Dark";
            // 
            // txtPayableByName
            // 
            this.txtPayableByName.Location = new System.Drawing.Point(16, 35);
            this.txtPayableByName.Name = "txtPayableByName";
            this.txtPayableByName.Size = new System.Drawing.Size(267, 24);
            this.txtPayableByName.TabIndex = 11;
            this.txtPayableByName.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel15
            // 
            this.radLabel15.Controls.Add(this.radTextBox18);
            this.radLabel15.ForeColor = System.Drawing.Color.Silver;
            this.radLabel15.Location = new System.Drawing.Point(16, 18);
            this.radLabel15.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel15.Name = "radLabel15";
            this.radLabel15.Size = new System.Drawing.Size(36, 18);
            this.radLabel15.TabIndex = 10;
            this.radLabel15.Text = "Name";
            this.radLabel15.ThemeName = "VisualStudio2012Dark";
            // 
            // radTextBox18
            // 
            this.radTextBox18.Location = new System.Drawing.Point(0, 17);
            this.radTextBox18.Name = "radTextBox18";
            this.radTextBox18.Size = new System.Drawing.Size(358, 24);
            this.radTextBox18.TabIndex = 11;
            this.radTextBox18.ThemeName = "VisualStudio2012Dark";
            // 
            // radGroupBox3
            // 
            this.radGroupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox3.Controls.Add(this.txtStructuredBillInfo);
            this.radGroupBox3.Controls.Add(this.radLabel14);
            this.radGroupBox3.Controls.Add(this.txtAdditionalInfo);
            this.radGroupBox3.Controls.Add(this.radLabel13);
            this.radGroupBox3.Controls.Add(this.txtCreditorRef);
            this.radGroupBox3.Controls.Add(this.radLabel12);
            this.radGroupBox3.Controls.Add(this.txtAmount);
            this.radGroupBox3.Controls.Add(this.radLabel11);
            this.radGroupBox3.Controls.Add(this.radLabel4);
            this.radGroupBox3.Controls.Add(this.ddlCurrency);
            this.radGroupBox3.ForeColor = System.Drawing.Color.Red;
            this.radGroupBox3.HeaderText = "Payment details";
            this.radGroupBox3.Location = new System.Drawing.Point(298, 1);
            this.radGroupBox3.Name = "radGroupBox3";
            this.radGroupBox3.Size = new System.Drawing.Size(300, 240);
            this.radGroupBox3.TabIndex = 8;
            this.radGroupBox3.Text = "Payment details";
            this.radGroupBox3.ThemeName = "VisualStudio2012Dark";
            // 
            // txtStructuredBillInfo
            // 
            this.txtStructuredBillInfo.Location = new System.Drawing.Point(13, 207);
            this.txtStructuredBillInfo.Name = "txtStructuredBillInfo";
            this.txtStructuredBillInfo.Size = new System.Drawing.Size(270, 24);
            this.txtStructuredBillInfo.TabIndex = 19;
            this.txtStructuredBillInfo.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel14
            // 
            this.radLabel14.ForeColor = System.Drawing.Color.Silver;
            this.radLabel14.Location = new System.Drawing.Point(13, 186);
            this.radLabel14.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel14.Name = "radLabel14";
            this.radLabel14.Size = new System.Drawing.Size(141, 18);
            this.radLabel14.TabIndex = 18;
            this.radLabel14.Text = "Structured billl information";
            this.radLabel14.ThemeName = "VisualStudio2012Dark";
            // 
            // txtAdditionalInfo
            // 
            this.txtAdditionalInfo.Location = new System.Drawing.Point(13, 150);
            this.txtAdditionalInfo.Name = "txtAdditionalInfo";
            this.txtAdditionalInfo.Size = new System.Drawing.Size(270, 24);
            this.txtAdditionalInfo.TabIndex = 17;
            this.txtAdditionalInfo.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel13
            // 
            this.radLabel13.ForeColor = System.Drawing.Color.Silver;
            this.radLabel13.Location = new System.Drawing.Point(13, 133);
            this.radLabel13.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel13.Name = "radLabel13";
            this.radLabel13.Size = new System.Drawing.Size(119, 18);
            this.radLabel13.TabIndex = 16;
            this.radLabel13.Text = "Additional information";
            this.radLabel13.ThemeName = "VisualStudio2012Dark";
            // 
            // txtCreditorRef
            // 
            this.txtCreditorRef.Location = new System.Drawing.Point(13, 97);
            this.txtCreditorRef.Name = "txtCreditorRef";
            this.txtCreditorRef.Size = new System.Drawing.Size(270, 24);
            this.txtCreditorRef.TabIndex = 15;
            this.txtCreditorRef.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel12
            // 
            this.radLabel12.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel12.ForeColor = System.Drawing.Color.Silver;
            this.radLabel12.Location = new System.Drawing.Point(13, 80);
            this.radLabel12.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel12.Name = "radLabel12";
            this.radLabel12.Size = new System.Drawing.Size(240, 15);
            this.radLabel12.TabIndex = 14;
            this.radLabel12.Text = "Creditor reference RF... (for IBAN account without QR-IID)";
            this.radLabel12.ThemeName = "VisualStudio2012Dark";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(154, 44);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(129, 24);
            this.txtAmount.TabIndex = 13;
            this.txtAmount.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel11
            // 
            this.radLabel11.ForeColor = System.Drawing.Color.Silver;
            this.radLabel11.Location = new System.Drawing.Point(154, 25);
            this.radLabel11.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel11.Name = "radLabel11";
            this.radLabel11.Size = new System.Drawing.Size(47, 18);
            this.radLabel11.TabIndex = 12;
            this.radLabel11.Text = "Amount";
            this.radLabel11.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel4
            // 
            this.radLabel4.ForeColor = System.Drawing.Color.Silver;
            this.radLabel4.Location = new System.Drawing.Point(13, 25);
            this.radLabel4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(51, 18);
            this.radLabel4.TabIndex = 5;
            this.radLabel4.Text = "Currency";
            this.radLabel4.ThemeName = "VisualStudio2012Dark";
            // 
            // ddlCurrency
            // 
            this.ddlCurrency.DropDownHeight = 159;
            this.ddlCurrency.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlCurrency.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddlCurrency.Location = new System.Drawing.Point(13, 45);
            this.ddlCurrency.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ddlCurrency.Name = "ddlCurrency";
            this.ddlCurrency.RootElement.AutoSize = false;
            this.ddlCurrency.RootElement.ZIndex = 9999;
            this.ddlCurrency.Size = new System.Drawing.Size(102, 24);
            this.ddlCurrency.TabIndex = 6;
            this.ddlCurrency.ThemeName = "VisualStudio2012Dark";
            ((Telerik.WinControls.UI.RadDropDownListElement)(this.ddlCurrency.GetChildAt(0))).DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            ((Telerik.WinControls.UI.RadDropDownListElement)(this.ddlCurrency.GetChildAt(0))).Font = new System.Drawing.Font("Segoe UI", 8.25F);
            // 
            // radGroupBox4
            // 
            this.radGroupBox4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox4.Controls.Add(this.txtPayableToTown);
            this.radGroupBox4.Controls.Add(this.txtPayableToPostalCode);
            this.radGroupBox4.Controls.Add(this.txtPayableToCountry);
            this.radGroupBox4.Controls.Add(this.txtPayableToHouseNo);
            this.radGroupBox4.Controls.Add(this.radLabel10);
            this.radGroupBox4.Controls.Add(this.txtPayableToStreet);
            this.radGroupBox4.Controls.Add(this.radLabel9);
            this.radGroupBox4.Controls.Add(this.radLabel1);
            this.radGroupBox4.Controls.Add(this.txtPayableToAccount);
            this.radGroupBox4.Controls.Add(this.radLabel8);
            this.radGroupBox4.Controls.Add(this.txtPayableToName);
            this.radGroupBox4.Controls.Add(this.radLabel5);
            this.radGroupBox4.Controls.Add(this.radLabel7);
            this.radGroupBox4.Controls.Add(this.radLabel6);
            this.radGroupBox4.ForeColor = System.Drawing.Color.Red;
            this.radGroupBox4.HeaderText = "Account / Payable to";
            this.radGroupBox4.Location = new System.Drawing.Point(1, 1);
            this.radGroupBox4.Name = "radGroupBox4";
            this.radGroupBox4.Size = new System.Drawing.Size(295, 240);
            this.radGroupBox4.TabIndex = 8;
            this.radGroupBox4.Text = "Account / Payable to";
            this.radGroupBox4.ThemeName = "VisualStudio2012Dark";
            // 
            // txtPayableToTown
            // 
            this.txtPayableToTown.Location = new System.Drawing.Point(169, 207);
            this.txtPayableToTown.Name = "txtPayableToTown";
            this.txtPayableToTown.Size = new System.Drawing.Size(120, 24);
            this.txtPayableToTown.TabIndex = 14;
            this.txtPayableToTown.ThemeName = "VisualStudio2012Dark";
            // 
            // txtPayableToPostalCode
            // 
            this.txtPayableToPostalCode.Location = new System.Drawing.Point(93, 207);
            this.txtPayableToPostalCode.Name = "txtPayableToPostalCode";
            this.txtPayableToPostalCode.Size = new System.Drawing.Size(64, 24);
            this.txtPayableToPostalCode.TabIndex = 13;
            this.txtPayableToPostalCode.ThemeName = "VisualStudio2012Dark";
            // 
            // txtPayableToCountry
            // 
            this.txtPayableToCountry.Location = new System.Drawing.Point(13, 207);
            this.txtPayableToCountry.Name = "txtPayableToCountry";
            this.txtPayableToCountry.ReadOnly = true;
            this.txtPayableToCountry.Text = "CH";
            this.txtPayableToCountry.Size = new System.Drawing.Size(70, 24);
            this.txtPayableToCountry.TabIndex = 12;
            this.txtPayableToCountry.ThemeName = "VisualStudio2012Dark";
            // 
            // txtPayableToHouseNo
            // 
            this.txtPayableToHouseNo.Location = new System.Drawing.Point(166, 152);
            this.txtPayableToHouseNo.Name = "txtPayableToHouseNo";
            this.txtPayableToHouseNo.Size = new System.Drawing.Size(123, 24);
            this.txtPayableToHouseNo.TabIndex = 11;
            this.txtPayableToHouseNo.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel10
            // 
            this.radLabel10.ForeColor = System.Drawing.Color.Silver;
            this.radLabel10.Location = new System.Drawing.Point(169, 186);
            this.radLabel10.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel10.Name = "radLabel10";
            this.radLabel10.Size = new System.Drawing.Size(33, 18);
            this.radLabel10.TabIndex = 8;
            this.radLabel10.Text = "Town";
            this.radLabel10.ThemeName = "VisualStudio2012Dark";
            // 
            // txtPayableToStreet
            // 
            this.txtPayableToStreet.Location = new System.Drawing.Point(13, 152);
            this.txtPayableToStreet.Name = "txtPayableToStreet";
            this.txtPayableToStreet.Size = new System.Drawing.Size(137, 24);
            this.txtPayableToStreet.TabIndex = 10;
            this.txtPayableToStreet.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel9
            // 
            this.radLabel9.ForeColor = System.Drawing.Color.Silver;
            this.radLabel9.Location = new System.Drawing.Point(93, 186);
            this.radLabel9.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Size = new System.Drawing.Size(64, 18);
            this.radLabel9.TabIndex = 7;
            this.radLabel9.Text = "Postal code";
            this.radLabel9.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel1
            // 
            this.radLabel1.ForeColor = System.Drawing.Color.Silver;
            this.radLabel1.Location = new System.Drawing.Point(13, 25);
            this.radLabel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(47, 18);
            this.radLabel1.TabIndex = 2;
            this.radLabel1.Text = "Account";
            this.radLabel1.ThemeName = "VisualStudio2012Dark";
            // 
            // txtPayableToAccount
            // 
            this.txtPayableToAccount.Location = new System.Drawing.Point(13, 45);
            this.txtPayableToAccount.Name = "txtPayableToAccount";
            this.txtPayableToAccount.Size = new System.Drawing.Size(276, 24);
            this.txtPayableToAccount.TabIndex = 0;
            this.txtPayableToAccount.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel8
            // 
            this.radLabel8.ForeColor = System.Drawing.Color.Silver;
            this.radLabel8.Location = new System.Drawing.Point(13, 186);
            this.radLabel8.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(46, 18);
            this.radLabel8.TabIndex = 6;
            this.radLabel8.Text = "Country";
            this.radLabel8.ThemeName = "VisualStudio2012Dark";
            // 
            // txtPayableToName
            // 
            this.txtPayableToName.Location = new System.Drawing.Point(13, 97);
            this.txtPayableToName.Name = "txtPayableToName";
            this.txtPayableToName.Size = new System.Drawing.Size(276, 24);
            this.txtPayableToName.TabIndex = 9;
            this.txtPayableToName.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel5
            // 
            this.radLabel5.ForeColor = System.Drawing.Color.Silver;
            this.radLabel5.Location = new System.Drawing.Point(13, 80);
            this.radLabel5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(36, 18);
            this.radLabel5.TabIndex = 3;
            this.radLabel5.Text = "Name";
            this.radLabel5.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel7
            // 
            this.radLabel7.ForeColor = System.Drawing.Color.Silver;
            this.radLabel7.Location = new System.Drawing.Point(166, 133);
            this.radLabel7.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(80, 18);
            this.radLabel7.TabIndex = 5;
            this.radLabel7.Text = "House number";
            this.radLabel7.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel6
            // 
            this.radLabel6.ForeColor = System.Drawing.Color.Silver;
            this.radLabel6.Location = new System.Drawing.Point(13, 133);
            this.radLabel6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(36, 18);
            this.radLabel6.TabIndex = 4;
            this.radLabel6.Text = "Street";
            this.radLabel6.ThemeName = "VisualStudio2012Dark";
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.radLabel2);
            this.radGroupBox1.Controls.Add(this.ddlSeparatorLines);
            this.radGroupBox1.Controls.Add(this.radLabel3);
            this.radGroupBox1.Controls.Add(this.ddlLanguage);
            this.radGroupBox1.ForeColor = System.Drawing.Color.Red;
            this.radGroupBox1.HeaderText = "Bill format";
            this.radGroupBox1.Location = new System.Drawing.Point(1, 243);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(295, 160);
            this.radGroupBox1.TabIndex = 7;
            this.radGroupBox1.Text = "Bill format";
            this.radGroupBox1.ThemeName = "VisualStudio2012Dark";
            // 
            // ddlSeparatorLines
            // 
            this.ddlSeparatorLines.DropDownHeight = 159;
            this.ddlSeparatorLines.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlSeparatorLines.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddlSeparatorLines.Location = new System.Drawing.Point(13, 109);
            this.ddlSeparatorLines.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ddlSeparatorLines.Name = "ddlSeparatorLines";
            this.ddlSeparatorLines.RootElement.AutoSize = false;
            this.ddlSeparatorLines.RootElement.ZIndex = 9999;
            this.ddlSeparatorLines.Size = new System.Drawing.Size(188, 24);
            this.ddlSeparatorLines.TabIndex = 4;
            this.ddlSeparatorLines.ThemeName = "VisualStudio2012Dark";
            ((Telerik.WinControls.UI.RadDropDownListElement)(this.ddlSeparatorLines.GetChildAt(0))).DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            ((Telerik.WinControls.UI.RadDropDownListElement)(this.ddlSeparatorLines.GetChildAt(0))).Font = new System.Drawing.Font("Segoe UI", 8.25F);
            // 
            // radPanel2
            // 
            this.radPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.radPanel2.Controls.Add(this.btnFillSampleData);
            this.radPanel2.Controls.Add(this.btSave);
            this.radPanel2.Controls.Add(this.menuNavigation1);
            this.radPanel2.ForeColor = System.Drawing.Color.Black;
            this.radPanel2.Location = new System.Drawing.Point(0, 405);
            this.radPanel2.Name = "radPanel2";
            this.radPanel2.Size = new System.Drawing.Size(598, 48);
            this.radPanel2.TabIndex = 21;
            this.radPanel2.ThemeName = "VisualStudio2012Dark";
            // 
            // btSave
            // 
            this.btSave.Location = new System.Drawing.Point(14, 7);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(103, 35);
            this.btSave.TabIndex = 22;
            this.btSave.Text = "Save";
            this.btSave.ThemeName = "VisualStudio2012Dark";
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // menuNavigation1
            // 
            this.menuNavigation1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.menuNavigation1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuNavigation1.Location = new System.Drawing.Point(347, 7);
            this.menuNavigation1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.menuNavigation1.Name = "menuNavigation1";
            this.menuNavigation1.Size = new System.Drawing.Size(244, 39);
            this.menuNavigation1.TabIndex = 19;
            // 
            // btnFillSampleData
            // 
            this.btnFillSampleData.Location = new System.Drawing.Point(187, 7);
            this.btnFillSampleData.Name = "btnFillSampleData";
            this.btnFillSampleData.Size = new System.Drawing.Size(103, 35);
            this.btnFillSampleData.TabIndex = 23;
            this.btnFillSampleData.Text = "Fill Sample Data";
            this.btnFillSampleData.ThemeName = "VisualStudio2012Dark";
            this.btnFillSampleData.Click += new System.EventHandler(this.btnFillSampleData_Click);
            // 
            // AdvSwissQRBillControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.Controls.Add(this.radPanel1);
            this.Controls.Add(this.radPanel2);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "AdvSwissQRBillControl";
            this.Size = new System.Drawing.Size(621, 617);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlLanguage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.radGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayableByTown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayableByPostalCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayableByCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayableByHouseNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayableByStreet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayableByName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).EndInit();
            this.radLabel15.ResumeLayout(false);
            this.radLabel15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).EndInit();
            this.radGroupBox3.ResumeLayout(false);
            this.radGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStructuredBillInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdditionalInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditorRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCurrency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).EndInit();
            this.radGroupBox4.ResumeLayout(false);
            this.radGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayableToTown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayableToPostalCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayableToCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayableToHouseNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayableToStreet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayableToAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayableToName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlSeparatorLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).EndInit();
            this.radPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFillSampleData)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
