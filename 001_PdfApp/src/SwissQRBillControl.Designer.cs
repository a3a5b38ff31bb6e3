using Telerik.WinControls;

namespace PdfApp
{
	partial class SwissQRBillControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ddlCurrency = new Telerik.WinControls.UI.RadDropDownList();
			radLabel4 = new Telerik.WinControls.UI.RadLabel();
			ddlSeparatorLines = new Telerik.WinControls.UI.RadDropDownList();
			radLabel2 = new Telerik.WinControls.UI.RadLabel();
			ddlLanguage = new Telerik.WinControls.UI.RadDropDownList();
			radLabel3 = new Telerik.WinControls.UI.RadLabel();
			((System.ComponentModel.ISupportInitialize)ddlCurrency).BeginInit();
			((System.ComponentModel.ISupportInitialize)radLabel4).BeginInit();
			((System.ComponentModel.ISupportInitialize)ddlSeparatorLines).BeginInit();
			((System.ComponentModel.ISupportInitialize)radLabel2).BeginInit();
			((System.ComponentModel.ISupportInitialize)ddlLanguage).BeginInit();
			((System.ComponentModel.ISupportInitialize)radLabel3).BeginInit();
			SuspendLayout();
			// 
			// ddlCurrency
			// 
			ddlCurrency.DropDownHeight = 159;
			ddlCurrency.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			ddlCurrency.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			ddlCurrency.Location = new System.Drawing.Point(469, 23);
			ddlCurrency.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			ddlCurrency.Name = "ddlCurrency";
			ddlCurrency.RootElement.AutoSize = false;
			ddlCurrency.RootElement.ZIndex = 9999;
			ddlCurrency.Size = new System.Drawing.Size(172, 24);
			ddlCurrency.TabIndex = 12;
			ddlCurrency.ThemeName = "VisualStudio2012Dark";
			((Telerik.WinControls.UI.RadDropDownListElement)ddlCurrency.GetChildAt(0)).DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			((Telerik.WinControls.UI.RadDropDownListElement)ddlCurrency.GetChildAt(0)).Font = new System.Drawing.Font("Segoe UI", 8.25F);
			// 
			// radLabel4
			// 
			radLabel4.ForeColor = System.Drawing.Color.White;
			radLabel4.Location = new System.Drawing.Point(395, 26);
			radLabel4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			radLabel4.Name = "radLabel4";
			radLabel4.Size = new System.Drawing.Size(51, 18);
			radLabel4.TabIndex = 11;
			radLabel4.Text = "Currency";
			radLabel4.ThemeName = "VisualStudio2012Dark";
			// 
			// ddlSeparatorLines
			// 
			ddlSeparatorLines.DropDownHeight = 159;
			ddlSeparatorLines.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			ddlSeparatorLines.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			ddlSeparatorLines.Location = new System.Drawing.Point(145, 63);
			ddlSeparatorLines.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			ddlSeparatorLines.Name = "ddlSeparatorLines";
			ddlSeparatorLines.RootElement.AutoSize = false;
			ddlSeparatorLines.RootElement.ZIndex = 9999;
			ddlSeparatorLines.Size = new System.Drawing.Size(188, 24);
			ddlSeparatorLines.TabIndex = 10;
			ddlSeparatorLines.ThemeName = "VisualStudio2012Dark";
			((Telerik.WinControls.UI.RadDropDownListElement)ddlSeparatorLines.GetChildAt(0)).DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			((Telerik.WinControls.UI.RadDropDownListElement)ddlSeparatorLines.GetChildAt(0)).Font = new System.Drawing.Font("Segoe UI", 8.25F);
			// 
			// radLabel2
			// 
			radLabel2.ForeColor = System.Drawing.Color.White;
			radLabel2.Location = new System.Drawing.Point(58, 23);
			radLabel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			radLabel2.Name = "radLabel2";
			radLabel2.Size = new System.Drawing.Size(55, 18);
			radLabel2.TabIndex = 7;
			radLabel2.Text = "Language";
			radLabel2.ThemeName = "VisualStudio2012Dark";
			// 
			// ddlLanguage
			// 
			ddlLanguage.DropDownHeight = 159;
			ddlLanguage.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			ddlLanguage.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			ddlLanguage.Location = new System.Drawing.Point(145, 20);
			ddlLanguage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			ddlLanguage.Name = "ddlLanguage";
			ddlLanguage.RootElement.AutoSize = false;
			ddlLanguage.RootElement.ZIndex = 9999;
			ddlLanguage.Size = new System.Drawing.Size(188, 24);
			ddlLanguage.TabIndex = 8;
			ddlLanguage.ThemeName = "VisualStudio2012Dark";
			((Telerik.WinControls.UI.RadDropDownListElement)ddlLanguage.GetChildAt(0)).DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			((Telerik.WinControls.UI.RadDropDownListElement)ddlLanguage.GetChildAt(0)).Font = new System.Drawing.Font("Segoe UI", 8.25F);
			// 
			// radLabel3
			// 
			radLabel3.ForeColor = System.Drawing.Color.White;
			radLabel3.Location = new System.Drawing.Point(58, 63);
			radLabel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			radLabel3.Name = "radLabel3";
			radLabel3.Size = new System.Drawing.Size(80, 18);
			radLabel3.TabIndex = 9;
			radLabel3.Text = "Separator lines";
			radLabel3.ThemeName = "VisualStudio2012Dark";
			// 
			// SwissQRBillControl
			// 
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			Controls.Add(ddlCurrency);
			Controls.Add(radLabel4);
			Controls.Add(ddlSeparatorLines);
			Controls.Add(radLabel2);
			Controls.Add(ddlLanguage);
			Controls.Add(radLabel3);
			Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			Name = "SwissQRBillControl";
			Size = new System.Drawing.Size(780, 106);
			((System.ComponentModel.ISupportInitialize)ddlCurrency).EndInit();
			((System.ComponentModel.ISupportInitialize)radLabel4).EndInit();
			((System.ComponentModel.ISupportInitialize)ddlSeparatorLines).EndInit();
			((System.ComponentModel.ISupportInitialize)radLabel2).EndInit();
			((System.ComponentModel.ISupportInitialize)ddlLanguage).EndInit();
			((System.ComponentModel.ISupportInitialize)radLabel3).EndInit();
			ResumeLayout(false);
			PerformLayout();

		}

		#endregion
		private Telerik.WinControls.UI.RadDropDownList ddlCurrency;
		private Telerik.WinControls.UI.RadLabel radLabel4;
		private Telerik.WinControls.UI.RadDropDownList ddlSeparatorLines;
		private Telerik.WinControls.UI.RadLabel radLabel2;
		private Telerik.WinControls.UI.RadDropDownList ddlLanguage;
		private Telerik.WinControls.UI.RadLabel radLabel3;
	}
}
