/*
 * Shows three drop-down lists, bound to enum values, for language, separator lines and currency,
 * and keeps them in step with the shared working-set QR-bill action. The constructor fills the
 * lists, copies the working-set values into them through InitValues, and only then attaches the
 * change handlers. Each handler parses the chosen item back to its enum, stores it on the
 * working-set action and saves the whole action as a user preference. SetAction loads a step's
 * stored configuration into the lists, and through those handlers this also updates and saves the
 * working-set action.
 */
using Newtonsoft.Json;
using System;
using System.Windows.Forms;
using Valbetra.Common.AiLogging;
using WelvoTec;
using System.Reflection;
using log4net;

namespace PdfApp
{
	public partial class SwissQRBillControl : UserControl
	{
		private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		private ActionForm _actionForm;

		private ValbetraAction _action;
		private SwissQrCreatorAction _swissQrCreatorAction;
		private JobFlow _jobConfig;

		public SwissQRBillControl(ActionForm actionForm)
		{
			try
			{
				InitializeComponent();
				_actionForm = actionForm;
				// Enum.GetValues lists every member of the enum, so SelectedValue holds the enum
				// member itself.
				ddlLanguage.DataSource = Enum.GetValues(typeof(SwissQrCreatorActionLanguageType));
				ddlSeparatorLines.DataSource = Enum.GetValues(typeof(SwissQrCreatorActionSeperatorLine));
				ddlCurrency.DataSource = Enum.GetValues(typeof(BillingDataCurrency));
				// Runs before the handlers are attached; otherwise the initial selection would
				// trigger saves.
				InitValues();
				ddlLanguage.SelectedIndexChanged += ddlLanguage_SelectedIndexChanged;
				ddlSeparatorLines.SelectedIndexChanged += ddlSeparatorLines_SelectedIndexChanged;
				ddlCurrency.SelectedIndexChanged += ddlCurrency_SelectedIndexChanged;
			}
			catch (Exception ex)
			{
				// Failures are logged and swallowed, so the control can still appear with unfilled
				// or unsynchronised lists.
				_logger.Error($"AdvSwissQRBillControl Exception  -> {ex}");
				AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec AdvSwissQRBillControl Exception " + ex.Message);
			}
		}

		private void SaveUserPreference()
		{
			// The whole working-set action is serialized, not only the changed field, so the
			// stored preference carries all three settings.
			// A local, not the field: SetAction is still reading the step's settings from the field
			// when the handlers it sets off call this.
			var swissQrCreatorAction = WorkingSet.Instance.SwissQrCreatorAction;

			string json = JsonConvert.SerializeObject(swissQrCreatorAction);

			Helper.SaveUserPref("WelvoTec_SwissQRBill", json);
		}

		private void ddlLanguage_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
		{
			try
			{
				// ToString gives the member's name and Enum.Parse maps it back to the enum. A null
				// SelectedValue throws here, and the exception is only logged, so the working-set
				// value stays unchanged.
				WorkingSet.Instance.SwissQrCreatorAction.LanguageType = (SwissQrCreatorActionLanguageType)(Enum.Parse(typeof(SwissQrCreatorActionLanguageType), ddlLanguage.SelectedValue.ToString()));
				SaveUserPreference();
			}
			catch (Exception ex)
			{
				_logger.Error($"ddlLanguage_SelectedIndexChanged Exception  -> {ex}");
				AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec AdvSwissQRBillControl ddlLanguage_SelectedIndexChanged " + ex.Message);
			}
		}

		private void ddlSeparatorLines_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
		{
			try
			{
				WorkingSet.Instance.SwissQrCreatorAction.SeperatorLine = (SwissQrCreatorActionSeperatorLine)(Enum.Parse(typeof(SwissQrCreatorActionSeperatorLine), ddlSeparatorLines.SelectedValue.ToString()));
				SaveUserPreference();
			}
			catch (Exception ex)
			{
				_logger.Error($"ddlSeparatorLines_SelectedIndexChanged Exception  -> {ex}");
				AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec AdvSwissQRBillControl ddlSeparatorLines_SelectedIndexChanged " + ex.Message);
			}
		}

		private void ddlCurrency_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
		{
			try
			{
				WorkingSet.Instance.SwissQrCreatorAction.BillingData.Currency = (BillingDataCurrency)(Enum.Parse(typeof(BillingDataCurrency), ddlCurrency.SelectedValue.ToString()));
				SaveUserPreference();
			}
			catch (Exception ex)
			{
				_logger.Error($"ddlCurrency_SelectedIndexChanged Exception  -> {ex}");
				AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec AdvSwissQRBillControl ddlCurrency_SelectedIndexChanged " + ex.Message);
			}
		}

		public void InitValues()
		{
			// Detaches the control from any step given earlier through SetAction.
			_action = null;
			_swissQrCreatorAction = null;
			var swissQrCreatorAction = WorkingSet.Instance.SwissQrCreatorAction;
			ddlLanguage.SelectedValue = swissQrCreatorAction.LanguageType;
			ddlCurrency.SelectedValue = swissQrCreatorAction.BillingData.Currency;
			ddlSeparatorLines.SelectedValue = swissQrCreatorAction.SeperatorLine;
		}

		public void SetAction(JobFlow jobConfig, ValbetraAction action)
		{
			// Initialize
			_jobConfig = jobConfig;
			_action = action;

			// With no stored configuration, the lists keep their current selections.
			if (!string.IsNullOrEmpty(action.ActionConfig))
			{
				_swissQrCreatorAction = JsonConvert.DeserializeObject<SwissQrCreatorAction>(action.ActionConfig);
				// An assignment that changes the selection fires its handler, which copies the
				// value into the working-set action and saves it.
				ddlLanguage.SelectedValue = _swissQrCreatorAction.LanguageType;
				ddlCurrency.SelectedValue = _swissQrCreatorAction.BillingData.Currency;
				ddlSeparatorLines.SelectedValue = _swissQrCreatorAction.SeperatorLine;
			}
		}
	}
}
