#region Using directives

using System;
using System.ComponentModel;
using System.Windows.Forms;
using Mirilix.SDK;
using Mirilix.SDK.GUI;

#endregion

namespace Mirilix.Tab 
{
	public partial class ExcelPageSetupTab : Mirilix.SDK.GUI.PageSetupBase
	{
		private Container components;

		protected override void Dispose( bool disposing )
		{
            if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExcelPageSetupTab));
			this.comboBoxPageSetup = new System.Windows.Forms.ComboBox();
			this.labelPageSetup = new System.Windows.Forms.Label();
			this.groupBoxPaperMargins = new System.Windows.Forms.GroupBox();
			this.numericUpDownHeader = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownRight = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownFooter = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownLeft = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownBottom = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownTop = new System.Windows.Forms.NumericUpDown();
			this.labelHeader = new System.Windows.Forms.Label();
			this.labelFooter = new System.Windows.Forms.Label();
			this.labelRight = new System.Windows.Forms.Label();
			this.labelLeft = new System.Windows.Forms.Label();
			this.labelBottom = new System.Windows.Forms.Label();
			this.labelTop = new System.Windows.Forms.Label();
			this.checkBoxUseStandardMargins = new System.Windows.Forms.CheckBox();
			this.groupBoxColorSettings = new System.Windows.Forms.GroupBox();
			this.radioButtonBlackAndWhite = new System.Windows.Forms.RadioButton();
			this.radioButtonColorGrayScale = new System.Windows.Forms.RadioButton();
			this.checkBoxDraftQuality = new System.Windows.Forms.CheckBox();
			this.groupBoxPaperSize = new System.Windows.Forms.GroupBox();
			this.labelHeightInches = new System.Windows.Forms.Label();
			this.labelWidthInches = new System.Windows.Forms.Label();
			this.labelHeight = new System.Windows.Forms.Label();
			this.labelWidth = new System.Windows.Forms.Label();
			this.textBoxHeight = new System.Windows.Forms.TextBox();
			this.textBoxWidth = new System.Windows.Forms.TextBox();
			this.radioButtonLandscape = new System.Windows.Forms.RadioButton();
			this.radioButtonPortrait = new System.Windows.Forms.RadioButton();
			this.comboBoxPaperSize = new System.Windows.Forms.ComboBox();
			this.groupBoxWorkseetScale = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.numericUpDownFitToPagesTall = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDownFitToPagesWide = new System.Windows.Forms.NumericUpDown();
			this.radioButtonFitTo = new System.Windows.Forms.RadioButton();
			this.labelAdjustTo = new System.Windows.Forms.Label();
			this.numericUpDownAdjustTo = new System.Windows.Forms.NumericUpDown();
			this.radioButtonAdjustTo = new System.Windows.Forms.RadioButton();
			this.groupBoxPrintWorksheet = new System.Windows.Forms.GroupBox();
			this.comboBoxCellErrorsAs = new System.Windows.Forms.ComboBox();
			this.labelCellErrorsAs = new System.Windows.Forms.Label();
			this.labelComments = new System.Windows.Forms.Label();
			this.comboBoxComments = new System.Windows.Forms.ComboBox();
			this.checkBoxGridlines = new System.Windows.Forms.CheckBox();
			this.groupBoxMiscSettings = new System.Windows.Forms.GroupBox();
			this.buttonManage = new System.Windows.Forms.Button();
			this.buttonSaveGlobal = new System.Windows.Forms.Button();
			this.groupBoxPaperMargins.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeader)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFooter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBottom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTop)).BeginInit();
			this.groupBoxColorSettings.SuspendLayout();
			this.groupBoxPaperSize.SuspendLayout();
			this.groupBoxWorkseetScale.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFitToPagesTall)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFitToPagesWide)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAdjustTo)).BeginInit();
			this.groupBoxPrintWorksheet.SuspendLayout();
			this.groupBoxMiscSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// comboBoxPageSetup
			// 
			this.comboBoxPageSetup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPageSetup.Items.AddRange(new object[] {
				resources.GetString("comboBoxPageSetup.Items"),
				resources.GetString("comboBoxPageSetup.Items1"),
				resources.GetString("comboBoxPageSetup.Items2")});
			resources.ApplyResources(this.comboBoxPageSetup, "comboBoxPageSetup");
			this.comboBoxPageSetup.Name = "comboBoxPageSetup";
			this.comboBoxPageSetup.SelectedIndexChanged += new System.EventHandler(this.HandlePageSetupSelectionChanged);
			// 
			// labelPageSetup
			// 
			resources.ApplyResources(this.labelPageSetup, "labelPageSetup");
			this.labelPageSetup.Name = "labelPageSetup";
			// 
			// groupBoxPaperMargins
			// 
			this.groupBoxPaperMargins.Controls.Add(this.numericUpDownHeader);
			this.groupBoxPaperMargins.Controls.Add(this.numericUpDownRight);
			this.groupBoxPaperMargins.Controls.Add(this.numericUpDownFooter);
			this.groupBoxPaperMargins.Controls.Add(this.numericUpDownLeft);
			this.groupBoxPaperMargins.Controls.Add(this.numericUpDownBottom);
			this.groupBoxPaperMargins.Controls.Add(this.numericUpDownTop);
			this.groupBoxPaperMargins.Controls.Add(this.labelHeader);
			this.groupBoxPaperMargins.Controls.Add(this.labelFooter);
			this.groupBoxPaperMargins.Controls.Add(this.labelRight);
			this.groupBoxPaperMargins.Controls.Add(this.labelLeft);
			this.groupBoxPaperMargins.Controls.Add(this.labelBottom);
			this.groupBoxPaperMargins.Controls.Add(this.labelTop);
			this.groupBoxPaperMargins.Controls.Add(this.checkBoxUseStandardMargins);
			resources.ApplyResources(this.groupBoxPaperMargins, "groupBoxPaperMargins");
			this.groupBoxPaperMargins.Name = "groupBoxPaperMargins";
			this.groupBoxPaperMargins.TabStop = false;
			// 
			// numericUpDownHeader
			// 
			this.numericUpDownHeader.DecimalPlaces = 2;
			this.numericUpDownHeader.Increment = new decimal(new int[] {
				25,
				0,
				0,
				131072});
			resources.ApplyResources(this.numericUpDownHeader, "numericUpDownHeader");
			this.numericUpDownHeader.Name = "numericUpDownHeader";
			// 
			// numericUpDownRight
			// 
			this.numericUpDownRight.DecimalPlaces = 2;
			this.numericUpDownRight.Increment = new decimal(new int[] {
				25,
				0,
				0,
				131072});
			resources.ApplyResources(this.numericUpDownRight, "numericUpDownRight");
			this.numericUpDownRight.Name = "numericUpDownRight";
			// 
			// numericUpDownFooter
			// 
			this.numericUpDownFooter.DecimalPlaces = 2;
			this.numericUpDownFooter.Increment = new decimal(new int[] {
				25,
				0,
				0,
				131072});
			resources.ApplyResources(this.numericUpDownFooter, "numericUpDownFooter");
			this.numericUpDownFooter.Name = "numericUpDownFooter";
			// 
			// numericUpDownLeft
			// 
			this.numericUpDownLeft.DecimalPlaces = 2;
			this.numericUpDownLeft.Increment = new decimal(new int[] {
				25,
				0,
				0,
				131072});
			resources.ApplyResources(this.numericUpDownLeft, "numericUpDownLeft");
			this.numericUpDownLeft.Name = "numericUpDownLeft";
			// 
			// numericUpDownBottom
			// 
			this.numericUpDownBottom.DecimalPlaces = 2;
			this.numericUpDownBottom.Increment = new decimal(new int[] {
				25,
				0,
				0,
				131072});
			resources.ApplyResources(this.numericUpDownBottom, "numericUpDownBottom");
			this.numericUpDownBottom.Name = "numericUpDownBottom";
			// 
			// numericUpDownTop
			// 
			this.numericUpDownTop.DecimalPlaces = 2;
			this.numericUpDownTop.Increment = new decimal(new int[] {
				25,
				0,
				0,
				131072});
			resources.ApplyResources(this.numericUpDownTop, "numericUpDownTop");
			this.numericUpDownTop.Name = "numericUpDownTop";
			// 
			// labelHeader
			// 
			resources.ApplyResources(this.labelHeader, "labelHeader");
			this.labelHeader.Name = "labelHeader";
			// 
			// labelFooter
			// 
			resources.ApplyResources(this.labelFooter, "labelFooter");
			this.labelFooter.Name = "labelFooter";
			// 
			// labelRight
			// 
			resources.ApplyResources(this.labelRight, "labelRight");
			this.labelRight.Name = "labelRight";
			// 
			// labelLeft
			// 
			resources.ApplyResources(this.labelLeft, "labelLeft");
			this.labelLeft.Name = "labelLeft";
			// 
			// labelBottom
			// 
			resources.ApplyResources(this.labelBottom, "labelBottom");
			this.labelBottom.Name = "labelBottom";
			// 
			// labelTop
			// 
			resources.ApplyResources(this.labelTop, "labelTop");
			this.labelTop.Name = "labelTop";
			// 
			// checkBoxUseStandardMargins
			// 
			resources.ApplyResources(this.checkBoxUseStandardMargins, "checkBoxUseStandardMargins");
			this.checkBoxUseStandardMargins.Name = "checkBoxUseStandardMargins";
			this.checkBoxUseStandardMargins.CheckedChanged += new System.EventHandler(this.HandleCheckStdMargins);
			// 
			// groupBoxColorSettings
			// 
			this.groupBoxColorSettings.Controls.Add(this.radioButtonBlackAndWhite);
			this.groupBoxColorSettings.Controls.Add(this.radioButtonColorGrayScale);
			resources.ApplyResources(this.groupBoxColorSettings, "groupBoxColorSettings");
			this.groupBoxColorSettings.Name = "groupBoxColorSettings";
			this.groupBoxColorSettings.TabStop = false;
			// 
			// radioButtonBlackAndWhite
			// 
			resources.ApplyResources(this.radioButtonBlackAndWhite, "radioButtonBlackAndWhite");
			this.radioButtonBlackAndWhite.Name = "radioButtonBlackAndWhite";
			// 
			// radioButtonColorGrayScale
			// 
			resources.ApplyResources(this.radioButtonColorGrayScale, "radioButtonColorGrayScale");
			this.radioButtonColorGrayScale.Name = "radioButtonColorGrayScale";
			// 
			// checkBoxDraftQuality
			// 
			resources.ApplyResources(this.checkBoxDraftQuality, "checkBoxDraftQuality");
			this.checkBoxDraftQuality.Name = "checkBoxDraftQuality";
			// 
			// groupBoxPaperSize
			// 
			this.groupBoxPaperSize.Controls.Add(this.labelHeightInches);
			this.groupBoxPaperSize.Controls.Add(this.labelWidthInches);
			this.groupBoxPaperSize.Controls.Add(this.labelHeight);
			this.groupBoxPaperSize.Controls.Add(this.labelWidth);
			this.groupBoxPaperSize.Controls.Add(this.textBoxHeight);
			this.groupBoxPaperSize.Controls.Add(this.textBoxWidth);
			this.groupBoxPaperSize.Controls.Add(this.radioButtonLandscape);
			this.groupBoxPaperSize.Controls.Add(this.radioButtonPortrait);
			this.groupBoxPaperSize.Controls.Add(this.comboBoxPaperSize);
			resources.ApplyResources(this.groupBoxPaperSize, "groupBoxPaperSize");
			this.groupBoxPaperSize.Name = "groupBoxPaperSize";
			this.groupBoxPaperSize.TabStop = false;
			// 
			// labelHeightInches
			// 
			resources.ApplyResources(this.labelHeightInches, "labelHeightInches");
			this.labelHeightInches.Name = "labelHeightInches";
			// 
			// labelWidthInches
			// 
			resources.ApplyResources(this.labelWidthInches, "labelWidthInches");
			this.labelWidthInches.Name = "labelWidthInches";
			// 
			// labelHeight
			// 
			resources.ApplyResources(this.labelHeight, "labelHeight");
			this.labelHeight.Name = "labelHeight";
			// 
			// labelWidth
			// 
			resources.ApplyResources(this.labelWidth, "labelWidth");
			this.labelWidth.Name = "labelWidth";
			// 
			// textBoxHeight
			// 
			resources.ApplyResources(this.textBoxHeight, "textBoxHeight");
			this.textBoxHeight.Name = "textBoxHeight";
			this.textBoxHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormatChanged);
			// 
			// textBoxWidth
			// 
			resources.ApplyResources(this.textBoxWidth, "textBoxWidth");
			this.textBoxWidth.Name = "textBoxWidth";
			this.textBoxWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormatChanged);
			// 
			// radioButtonLandscape
			// 
			resources.ApplyResources(this.radioButtonLandscape, "radioButtonLandscape");
			this.radioButtonLandscape.Name = "radioButtonLandscape";
			// 
			// radioButtonPortrait
			// 
			resources.ApplyResources(this.radioButtonPortrait, "radioButtonPortrait");
			this.radioButtonPortrait.Name = "radioButtonPortrait";
			// 
			// comboBoxPaperSize
			// 
			this.comboBoxPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxPaperSize, "comboBoxPaperSize");
			this.comboBoxPaperSize.Name = "comboBoxPaperSize";
			this.comboBoxPaperSize.SelectedIndexChanged += new System.EventHandler(this.HandlePaperSizeSelectionChanged);
			// 
			// groupBoxWorkseetScale
			// 
			this.groupBoxWorkseetScale.Controls.Add(this.label2);
			this.groupBoxWorkseetScale.Controls.Add(this.numericUpDownFitToPagesTall);
			this.groupBoxWorkseetScale.Controls.Add(this.label1);
			this.groupBoxWorkseetScale.Controls.Add(this.numericUpDownFitToPagesWide);
			this.groupBoxWorkseetScale.Controls.Add(this.radioButtonFitTo);
			this.groupBoxWorkseetScale.Controls.Add(this.labelAdjustTo);
			this.groupBoxWorkseetScale.Controls.Add(this.numericUpDownAdjustTo);
			this.groupBoxWorkseetScale.Controls.Add(this.radioButtonAdjustTo);
			resources.ApplyResources(this.groupBoxWorkseetScale, "groupBoxWorkseetScale");
			this.groupBoxWorkseetScale.Name = "groupBoxWorkseetScale";
			this.groupBoxWorkseetScale.TabStop = false;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// numericUpDownFitToPagesTall
			// 
			resources.ApplyResources(this.numericUpDownFitToPagesTall, "numericUpDownFitToPagesTall");
			this.numericUpDownFitToPagesTall.Name = "numericUpDownFitToPagesTall";
			this.numericUpDownFitToPagesTall.Value = new decimal(new int[] {
				1,
				0,
				0,
				0});
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// numericUpDownFitToPagesWide
			// 
			resources.ApplyResources(this.numericUpDownFitToPagesWide, "numericUpDownFitToPagesWide");
			this.numericUpDownFitToPagesWide.Name = "numericUpDownFitToPagesWide";
			this.numericUpDownFitToPagesWide.Value = new decimal(new int[] {
				1,
				0,
				0,
				0});
			// 
			// radioButtonFitTo
			// 
			resources.ApplyResources(this.radioButtonFitTo, "radioButtonFitTo");
			this.radioButtonFitTo.Name = "radioButtonFitTo";
			// 
			// labelAdjustTo
			// 
			resources.ApplyResources(this.labelAdjustTo, "labelAdjustTo");
			this.labelAdjustTo.Name = "labelAdjustTo";
			// 
			// numericUpDownAdjustTo
			// 
			this.numericUpDownAdjustTo.Increment = new decimal(new int[] {
				10,
				0,
				0,
				0});
			resources.ApplyResources(this.numericUpDownAdjustTo, "numericUpDownAdjustTo");
			this.numericUpDownAdjustTo.Maximum = new decimal(new int[] {
				400,
				0,
				0,
				0});
			this.numericUpDownAdjustTo.Minimum = new decimal(new int[] {
				10,
				0,
				0,
				0});
			this.numericUpDownAdjustTo.Name = "numericUpDownAdjustTo";
			this.numericUpDownAdjustTo.Value = new decimal(new int[] {
				100,
				0,
				0,
				0});
			// 
			// radioButtonAdjustTo
			// 
			resources.ApplyResources(this.radioButtonAdjustTo, "radioButtonAdjustTo");
			this.radioButtonAdjustTo.Name = "radioButtonAdjustTo";
			// 
			// groupBoxPrintWorksheet
			// 
			this.groupBoxPrintWorksheet.Controls.Add(this.comboBoxCellErrorsAs);
			this.groupBoxPrintWorksheet.Controls.Add(this.labelCellErrorsAs);
			this.groupBoxPrintWorksheet.Controls.Add(this.labelComments);
			this.groupBoxPrintWorksheet.Controls.Add(this.comboBoxComments);
			resources.ApplyResources(this.groupBoxPrintWorksheet, "groupBoxPrintWorksheet");
			this.groupBoxPrintWorksheet.Name = "groupBoxPrintWorksheet";
			this.groupBoxPrintWorksheet.TabStop = false;
			// 
			// comboBoxCellErrorsAs
			// 
			this.comboBoxCellErrorsAs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCellErrorsAs.Items.AddRange(new object[] {
				resources.GetString("comboBoxCellErrorsAs.Items"),
				resources.GetString("comboBoxCellErrorsAs.Items1"),
				resources.GetString("comboBoxCellErrorsAs.Items2"),
				resources.GetString("comboBoxCellErrorsAs.Items3")});
			resources.ApplyResources(this.comboBoxCellErrorsAs, "comboBoxCellErrorsAs");
			this.comboBoxCellErrorsAs.Name = "comboBoxCellErrorsAs";
			// 
			// labelCellErrorsAs
			// 
			resources.ApplyResources(this.labelCellErrorsAs, "labelCellErrorsAs");
			this.labelCellErrorsAs.Name = "labelCellErrorsAs";
			// 
			// labelComments
			// 
			resources.ApplyResources(this.labelComments, "labelComments");
			this.labelComments.Name = "labelComments";
			// 
			// comboBoxComments
			// 
			this.comboBoxComments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxComments.Items.AddRange(new object[] {
				resources.GetString("comboBoxComments.Items"),
				resources.GetString("comboBoxComments.Items1"),
				resources.GetString("comboBoxComments.Items2")});
			resources.ApplyResources(this.comboBoxComments, "comboBoxComments");
			this.comboBoxComments.Name = "comboBoxComments";
			// 
			// checkBoxGridlines
			// 
			resources.ApplyResources(this.checkBoxGridlines, "checkBoxGridlines");
			this.checkBoxGridlines.Name = "checkBoxGridlines";
			// 
			// groupBoxMiscSettings
			// 
			this.groupBoxMiscSettings.Controls.Add(this.checkBoxGridlines);
			this.groupBoxMiscSettings.Controls.Add(this.checkBoxDraftQuality);
			resources.ApplyResources(this.groupBoxMiscSettings, "groupBoxMiscSettings");
			this.groupBoxMiscSettings.Name = "groupBoxMiscSettings";
			this.groupBoxMiscSettings.TabStop = false;
			// 
			// buttonManage
			// 
			resources.ApplyResources(this.buttonManage, "buttonManage");
			this.buttonManage.Name = "buttonManage";
			this.buttonManage.Click += new System.EventHandler(this.HandleManageSettings);
			// 
			// buttonSaveGlobal
			// 
			resources.ApplyResources(this.buttonSaveGlobal, "buttonSaveGlobal");
			this.buttonSaveGlobal.Name = "buttonSaveGlobal";
			this.buttonSaveGlobal.UseVisualStyleBackColor = true;
			this.buttonSaveGlobal.Click += new System.EventHandler(this.OnSaveGlobalClick);
			// 
			// ExcelPageSetupTab
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.buttonSaveGlobal);
			this.Controls.Add(this.buttonManage);
			this.Controls.Add(this.groupBoxMiscSettings);
			this.Controls.Add(this.groupBoxPrintWorksheet);
			this.Controls.Add(this.groupBoxWorkseetScale);
			this.Controls.Add(this.groupBoxPaperSize);
			this.Controls.Add(this.groupBoxPaperMargins);
			this.Controls.Add(this.labelPageSetup);
			this.Controls.Add(this.comboBoxPageSetup);
			this.Controls.Add(this.groupBoxColorSettings);
			this.Name = "ExcelPageSetupTab";
			this.groupBoxPaperMargins.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeader)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFooter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBottom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTop)).EndInit();
			this.groupBoxColorSettings.ResumeLayout(false);
			this.groupBoxPaperSize.ResumeLayout(false);
			this.groupBoxPaperSize.PerformLayout();
			this.groupBoxWorkseetScale.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFitToPagesTall)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFitToPagesWide)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAdjustTo)).EndInit();
			this.groupBoxPrintWorksheet.ResumeLayout(false);
			this.groupBoxMiscSettings.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
