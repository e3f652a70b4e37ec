/*
 * Windows Forms tab that edits the Excel page setup values held in the inherited PageSetup store:
 * margins, color mode, draft quality, printing of comments, cell errors and gridlines, zoom or
 * fit-to-pages scaling, and paper size and orientation. LoadSettings fills the page setup combo
 * and picks the stored selection, then HandleSettings copies each stored value into its controls
 * and HandleEnableControls decides whether the user may edit them. On OK or Save Global,
 * HandleSelectExcelTypes writes the controls back; radio pairs with neither button checked, combos
 * without a selection and indeterminate checkboxes are not written. Margins and paper sizes are
 * stored in points and shown in inches, converted by a factor of 72. The m_bInUpdate flag mutes
 * the page setup combo's change handler while the code itself changes that combo.
 */
#region using directives

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Mirilix.SDK;
using Mirilix.SDK.GUI;
using TabExcelPageSetup.Properties;
using MSExcel = Microsoft.Office.Interop.Excel;

#endregion

namespace Mirilix.Tab
{
	public partial class ExcelPageSetupTab : Mirilix.SDK.GUI.PageSetupBase
	{
		#region Constant Data Fields

		/// <summary>
		///     Use Excel Page Setup object.
		/// </summary>  
		public const string USE_PAGE_SETUP = "UsePageSetup";
		// Excel PageSetup object data keys
		// Paper Margins
		/// <summary>
		///     Excel PageSetup paper margin: Top.
		/// </summary>  
		public const string PAPER_MARGIN_TOP = "PaperMarginTop";
		/// <summary>
		///     Excel PageSetup paper margin: Bottom.
		/// </summary>
		public const string PAPER_MARGIN_BOTTOM = "PaperMarginBottom";
		/// <summary>
		///     Excel PageSetup paper margin: left.
		/// </summary>
		public const string PAPER_MARGIN_LEFT = "PaperMarginLeft";
		/// <summary>
		///     Excel PageSetup paper margin: Right.
		/// </summary>
		public const string PAPER_MARGIN_RIGHT = "PaperMarginRight";
		/// <summary>
		///     Excel PageSetup paper margin: Header.
		/// </summary>
		public const string PAPER_MARGIN_HEADER = "PaperMarginHeader";
		/// <summary>
		///     Excel PageSetup paper margin: Footer.
		/// </summary>
		public const string PAPER_MARGIN_FOOTER = "PaperMarginFooter";
        /// <summary>
        ///     Use standard margins.
        /// </summary>  
		public const string USE_STANDARD_MARGINS = "UseStandardMargins";
		
		/// <summary>
        ///     Use zoom to determine scaling.
        /// </summary>  
		public const string USE_ZOOM = "UseZoom";

		/// <summary>
		///     Value for zoom whtn USE_ZOOM is true.
		/// </summary>
		public const string ZOOM = "Zoom";
		/// <summary>
		///      Value for zoom whtn USE_ZOOM is false.
		/// </summary>
		public const string FIT_TO_PAGES_TALL = "FitToPagesTall";
		/// <summary>
		///      Value for zoom whtn USE_ZOOM is false.
		/// </summary>
		public const string FIT_TO_PAGES_WIDE = "FitToPagesWide";
		/// <summary>
		///     Drawing color value: 0 = color, 1 = black and white
		/// </summary>
		public const string DRAWING_COLOR = "DrawingColor";
		/// <summary>
		///     Draft quality value. 0 = no, 1 = yes.
		/// </summary>
		public const string DRAFT_QUALITY = "DraftQuality";
		/// <summary>
		///     PrintComments value.
		/// </summary>
		public const string PRINT_COMMENTS = "PrintComments";
		/// <summary>
		///     PrintErrors (ErrorCells) value.
		/// </summary>
		public const string PRINT_CELL_ERRORS = "PrintCellErrors";
		/// <summary>
		///     PrintGridLines value.
		/// </summary>
		public const string PRINT_GRIDLINES = "PrintGridlines";
		/// <summary>
		///     ChartSize value: null = no setting, 0 = standard, 1 = Custom
		/// </summary>
		public const string CHART_SIZE = "ChartSize";
		/// <summary>
		///     PlotSizeType value: 0 = base on paper size, 1 = custom paper size
		/// </summary>
		public const string PLOT_SIZE_TYPE = "PlotSizeType";
		/// <summary>
		///     MediaName value
		/// </summary>
		public const string MEDIA_NAME = "MediaName";
		/// <summary>
		///     Medias object.
		/// </summary>
		public const string MEDIAS = "Medias";
		/// <summary>
		///     PaperWidth (aka plotsize width)
		/// </summary>
		public const string PAPER_WIDTH = "PaperWidth";
		/// <summary>
		///     PaperHeight (aka plotsize height)
		/// </summary>
		public const string PAPER_HEIGHT = "PaperHeight";
		/// <summary>
		///     PaperOrientation/OrientationType
		/// </summary>
		public const string PAGE_ORIENTATION = "PageOrientation";

        #endregion

        #region Data Members

		/// <summary>
		/// Control fields are created and laid out by InitializeComponent in the designer part of
		/// this class.
		/// </summary>
		private ComboBox comboBoxPageSetup;
		private Label labelPageSetup;
		private GroupBox groupBoxPaperMargins;
		private GroupBox groupBoxColorSettings;
		private Label labelHeader;
		private Label labelFooter;
		private Label labelRight;
		private Label labelLeft;
		private Label labelBottom;
		private Label labelTop;
		private CheckBox checkBoxDraftQuality;
		private GroupBox groupBoxPaperSize;
		private ComboBox comboBoxPaperSize;
		private RadioButton radioButtonLandscape;
		private RadioButton radioButtonPortrait;
		/// <summary>
		/// Paper sizes read from PageSetup in LoadSettings; HandleSettings lists every entry whose
		/// Display is true in the paper size combo after a leading "Default" entry, so
		/// HandleSettings needs LoadSettings to run first.
		/// </summary>
		private System.Collections.Generic.List<Mirilix.SDK.Media> m_oMedias;
		private Label labelAdjustTo;
		private RadioButton radioButtonAdjustTo;
		private NumericUpDown numericUpDownAdjustTo;
		private Label label1;
		private RadioButton radioButtonFitTo;
		private Label label2;
		private Label labelWidth;
		private Label labelWidthInches;
		private Label labelHeightInches;
		private Label labelHeight;
		private NumericUpDown numericUpDownTop;
		private NumericUpDown numericUpDownBottom;
		private NumericUpDown numericUpDownLeft;
		private NumericUpDown numericUpDownRight;
		private NumericUpDown numericUpDownFooter;
		private NumericUpDown numericUpDownHeader;
		private CheckBox checkBoxUseStandardMargins;
		private NumericUpDown numericUpDownFitToPagesTall;
		private NumericUpDown numericUpDownFitToPagesWide;
		private CheckBox checkBoxGridlines;
		private RadioButton radioButtonBlackAndWhite;
		private RadioButton radioButtonColorGrayScale;
		private ComboBox comboBoxComments;
		private Label labelComments;
		private ComboBox comboBoxCellErrorsAs;
		private Label labelCellErrorsAs;
		private GroupBox groupBoxPrintWorksheet;
		private GroupBox groupBoxMiscSettings;
		private GroupBox groupBoxWorkseetScale;
		private TextBox textBoxWidth;
		private TextBox textBoxHeight;
		private Button buttonManage;
		/// <summary>
		/// True while code changes the page setup combo, so HandlePageSetupSelectionChanged ignores
		/// those changes.
		/// </summary>
		private bool m_bInUpdate;
		private Button buttonSaveGlobal;

		#endregion
      
        #region Public Constructor

        /// <summary>
        ///     Default constructor for the Tab inherits from ATabin
        /// </summary>
        public ExcelPageSetupTab()
        {
            // Must run first, because every other member works on the controls it creates.
            InitializeComponent();
            HelpContextID = 50;
            m_bInUpdate = false;

            // With this true, HandleEnableControls enables editing whenever a global page setup
            // (combo index 2 or higher) is selected.
            GlobalIsWritable = true;
        }
		#endregion
        
        #region Data Handling Code

		/// <summary>
		/// Reloads the tab from PageSetup: fetches the media list, refills the page setup combo,
		/// selects the entry matching USE_PAGE_SETUP, and then fills every other control through
		/// HandleSettings.
		/// </summary>
		public override void LoadSettings()
		{
			// get the list of sizes
			m_oMedias = (System.Collections.Generic.List<Media>)PageSetup.Get(MEDIAS);
			// Set before the combo is refilled and reselected, so that none of those changes run
			// the selection handler and its refresh.
			m_bInUpdate = true;
            
			HandleLoadPageSetups();

			// A neutral value leaves the combo without a selection; 0 and 1 map to the fixed first
			// two entries, and 2 means a named global page setup; any other value leaves the
			// selection as LoadPageSetups left it.
			if (PageSetup.IsNeutral(USE_PAGE_SETUP)) {
				this.comboBoxPageSetup.SelectedIndex = -1;
			} else {
				int iPaperTypeSetting = PageSetup.GetInt(USE_PAGE_SETUP);
				switch (iPaperTypeSetting) {
					case 0:
						// No Scaling
						this.comboBoxPageSetup.SelectedIndex = 0;
						break;
					case 1:
						// Printable Area
						this.comboBoxPageSetup.SelectedIndex = 1;
						break;
					case 2:
						// View area/Excel page setup selection
						bool bIsInList = false;
						string sGPSelected = PageSetup.GetString("GlobalPageSetupSelected");
						// The search starts at index 2 because indexes 0 and 1 are the fixed No
						// Scaling and Printable Area entries; every entry from 2 on is cast to
						// PageSetupListItem and compared by Name.
						for (int i = 2; i < this.comboBoxPageSetup.Items.Count; i++) {
							if (((PageSetupListItem)comboBoxPageSetup.Items[i]).Name == sGPSelected) {
								this.comboBoxPageSetup.SelectedIndex = i;
								bIsInList = true;
								break;
							}
						}
                        // A stored name that is no longer in the list falls back to No Scaling.
                        if (!bIsInList)
                        {
                            this.comboBoxPageSetup.SelectedIndex = 0;
                        }
						break;
				}
			}

			// Cleared only once the selection is final, so later user changes reach the handler
			// again.
			m_bInUpdate = false;
			HandleSettings();
		}

		private void HandleLoadPageSetups()
		{
			try
			{
				// Errors while loading the list are logged, which leaves the combo with
				// whatever items it had.
				LoadPageSetups(comboBoxPageSetup, buttonManage);
			}
			catch (Exception exc)
			{
				// Loading errors are logged, not rethrown, so LoadSettings goes on with whatever
				// the combo holds.
				PushbuttonPub.log.Err("Tab.ExcelPageSetupTab.HandleLoadPageSetups()", null, exc);
			}
		}

		public override void OnCancel(object sender, EventArgs e)
		{
			HandleOnCancel();
		}

        /// <summary>
        ///     Event handler for the Ok button
        /// </summary>
        /// <param name="sender">sender of event</param>
        /// <param name="e">event arguments</param>
        public override void OnOk(object sender, EventArgs e)
        {
            try
            {
                // The base HandleOnOk gets the combo and a callback to HandleSelectExcelTypes,
                // which writes the control values into PageSetup; any exception is logged and not
                // rethrown.
                HandleOnOk(comboBoxPageSetup, () => { HandleSelectExcelTypes(); });
            }
            catch (Exception exc)
            {
                PushbuttonPub.log.Err("Tab.ExcelPageSetupTab.buttonOK_Click()", null, exc);
            }
        }

		
		/// <summary>
		/// When the standard margins box becomes checked, the six margin spinners are reloaded from
		/// the stored values and locked; unchecking only unlocks them for editing.
		/// </summary>
		private void HandleCheckStdMargins(object sender, EventArgs e)
		{
			bool bEnableMargins;
			if (checkBoxUseStandardMargins.Checked) {
				bEnableMargins = false;
				// Stored margins are in points; dividing by 72 shows inches, e.g. 54 points
				// becomes 0.75.
				numericUpDownTop.Value = (decimal)(PageSetup.GetDouble(PAPER_MARGIN_TOP) / 72.0);
				numericUpDownBottom.Value = (decimal)(PageSetup.GetDouble(PAPER_MARGIN_BOTTOM) / 72.0);
				numericUpDownLeft.Value = (decimal)(PageSetup.GetDouble(PAPER_MARGIN_LEFT) / 72.0);
				numericUpDownRight.Value = (decimal)(PageSetup.GetDouble(PAPER_MARGIN_RIGHT) / 72.0);
				numericUpDownHeader.Value = (decimal)(PageSetup.GetDouble(PAPER_MARGIN_HEADER) / 72.0);
				numericUpDownFooter.Value = (decimal)(PageSetup.GetDouble(PAPER_MARGIN_FOOTER) / 72.0);
                // Reapplies the current page setup type after the reload; indexes above 2 and -1
                // match no case, so no call is made for them.
                switch (comboBoxPageSetup.SelectedIndex)
                {
                    // No Scaling
                    case 0:
                        HandlePageSetupSelection(pbPageSetupTypeEnu.NoScaling);
                        break;
                    // Printable Area
                    case 1:
                        HandlePageSetupSelection(pbPageSetupTypeEnu.PrintableArea);
                        break;
                    // View area/Excel page setup selection
                    case 2:
                        HandlePageSetupSelection(pbPageSetupTypeEnu.GlobalPageSetup);
                        break;
                }
			} else {
				bEnableMargins = true;
			}
			// Disabled while standard margins are checked, so the user can't change values that
			// come from the store.
			numericUpDownTop.Enabled = bEnableMargins;
			numericUpDownBottom.Enabled = bEnableMargins;
			numericUpDownLeft.Enabled = bEnableMargins;
			numericUpDownRight.Enabled = bEnableMargins;
			numericUpDownHeader.Enabled = bEnableMargins;
			numericUpDownFooter.Enabled = bEnableMargins;
		}

        /// <summary>
        ///     Event handler when the page setup combobox changes value
        /// </summary>
        /// <param name="sender">sender of event</param>
        /// <param name="e">event arguments</param>
		private void HandlePageSetupSelectionChanged(object sender, EventArgs e)
		{
            // Changes made while m_bInUpdate is set come from LoadSettings or HandleManageSettings
            // and are skipped.
            if (m_bInUpdate) { return; }
            // The base class applies the new selection, and HandleSettings then redisplays the
            // values for it.
            HandlePageSetupSelection(comboBoxPageSetup, () => { HandleSettings(); });
		}

		private void HandlePaperSizeSelectionChanged(object sender, EventArgs e)
		{
			// Refreshes orientation and size fields for the newly selected paper.
			HandlePaperSizeOptionsChanged();
		}
        
		/// <summary>
		///     Show the values currently storage (without any selections)
		/// </summary>
		private void HandleSettings()
		{
			int iValue;
			MSExcel.XlPrintLocation oValue;
			MSExcel.XlPrintErrors oPrintErrors;

            // Each group of settings is filled inside its own try, so a failure in one group is
            // logged and the groups after it are still filled; the outer try only guards the log
            // Begin/End pairing.
            try {
                PushbuttonPub.log.Begin("ExcelPageSetupTab.HandleSettings()");

			    // Margins
			    try {
				    // Each margin is stored in points, and the delegate converts it to inches,
				    // e.g. 36 points shows as 0.50.
				    ControlUtilities.UpdateNumericUpDown(numericUpDownTop, PageSetup, PAPER_MARGIN_TOP, delegate() { return (decimal)(PageSetup.GetDouble(PAPER_MARGIN_TOP) / 72.0); });
				    ControlUtilities.UpdateNumericUpDown(numericUpDownBottom, PageSetup, PAPER_MARGIN_BOTTOM, delegate() { return (decimal)(PageSetup.GetDouble(PAPER_MARGIN_BOTTOM) / 72.0); });
				    ControlUtilities.UpdateNumericUpDown(numericUpDownLeft, PageSetup, PAPER_MARGIN_LEFT, delegate() { return (decimal)(PageSetup.GetDouble(PAPER_MARGIN_LEFT) / 72.0); });
				    ControlUtilities.UpdateNumericUpDown(numericUpDownRight, PageSetup, PAPER_MARGIN_RIGHT, delegate() { return (decimal)(PageSetup.GetDouble(PAPER_MARGIN_RIGHT) / 72.0); });
				    ControlUtilities.UpdateNumericUpDown(numericUpDownHeader, PageSetup, PAPER_MARGIN_HEADER, delegate() { return (decimal)(PageSetup.GetDouble(PAPER_MARGIN_HEADER) / 72.0); });
				    ControlUtilities.UpdateNumericUpDown(numericUpDownFooter, PageSetup, PAPER_MARGIN_FOOTER, delegate() { return (decimal)(PageSetup.GetDouble(PAPER_MARGIN_FOOTER) / 72.0); });
				    ControlUtilities.UpdateCheckbox(checkBoxUseStandardMargins, PageSetup, USE_STANDARD_MARGINS);
			    } catch (Exception exc) {
				    PushbuttonPub.log.Err(null, "Error Handling Margins", exc);
			    }

			    // Colors
			    try
			    {
				    // A neutral color value checks neither radio button, and
				    // HandleSelectExcelTypes then writes nothing for DRAWING_COLOR.
				    if (PageSetup.IsNeutral(DRAWING_COLOR))
				    {
					    radioButtonColorGrayScale.Checked = false;
					    radioButtonBlackAndWhite.Checked = false;
				    } else {
					    // 0 selects color/gray scale and 1 black and white; any other value falls
					    // back to color.
					    iValue = PageSetup.GetInt(DRAWING_COLOR); 
					    switch (iValue)
					    {
						    case 0:
							    radioButtonColorGrayScale.Checked = true;
							    break;
						    case 1:
							    radioButtonBlackAndWhite.Checked = true;
							    break;
						    default:
							    radioButtonColorGrayScale.Checked = true;
							    break;
					    }
				    }
			    } catch (Exception exc) {
				    PushbuttonPub.log.Err(null, "Error Handling Color", exc);
			    }

			    // Quality
			    try {
				    ControlUtilities.UpdateCheckbox(checkBoxDraftQuality, PageSetup, DRAFT_QUALITY);
			    } catch (Exception exc) {
				    PushbuttonPub.log.Err(null, "Error Handling Quality", exc);
			    }

			    // Comments
			    try
			    {
				    if (PageSetup.IsNeutral(PRINT_COMMENTS))
				    {
					    comboBoxComments.SelectedIndex = -1;
				    } else 
				    {
					    // Combo entries are ordered no comments, sheet end, in place, i.e. index
					    // 0, 1, 2; HandleSelectExcelTypes uses the same mapping when saving, and
					    // unknown values show as index 0.
					    oValue = (MSExcel.XlPrintLocation)PageSetup.GetInt(PRINT_COMMENTS);
					    switch (oValue)
					    {
						    case MSExcel.XlPrintLocation.xlPrintSheetEnd:
							    comboBoxComments.SelectedIndex = 1;
							    break;
						    case MSExcel.XlPrintLocation.xlPrintNoComments:
							    comboBoxComments.SelectedIndex = 0;
							    break;
						    case MSExcel.XlPrintLocation.xlPrintInPlace:
							    comboBoxComments.SelectedIndex = 2;
							    break;
						    default:
							    comboBoxComments.SelectedIndex = 0;
							    break;
					    }
				    }
			    } catch (Exception exc) {
				    // With no selection, HandleSelectExcelTypes leaves PRINT_COMMENTS unwritten
				    // instead of saving a guessed value.
				    comboBoxComments.SelectedIndex = -1;
				    PushbuttonPub.log.Err(null, "Error Handling Print Comments", exc);
			    }

			    // Cell Errors
			    try
			    {
				    if (PageSetup.IsNeutral(PRINT_CELL_ERRORS))
				    {
					    comboBoxCellErrorsAs.SelectedIndex = -1;
				    } else {
					    // Index order is displayed, blank, dash, #N/A (0 to 3), matching the save
					    // mapping; unknown values show as displayed.
					    oPrintErrors = (MSExcel.XlPrintErrors)PageSetup.GetInt(PRINT_CELL_ERRORS); 
					    switch (oPrintErrors)
					    {
						    case MSExcel.XlPrintErrors.xlPrintErrorsDisplayed:
							    comboBoxCellErrorsAs.SelectedIndex = 0;
							    break;
						    case MSExcel.XlPrintErrors.xlPrintErrorsBlank:
							    comboBoxCellErrorsAs.SelectedIndex = 1;
							    break;
						    case MSExcel.XlPrintErrors.xlPrintErrorsDash:
							    comboBoxCellErrorsAs.SelectedIndex = 2;
							    break;
						    case MSExcel.XlPrintErrors.xlPrintErrorsNA:
							    comboBoxCellErrorsAs.SelectedIndex = 3;
							    break;
						    default:
							    comboBoxCellErrorsAs.SelectedIndex = 0;
							    break;
					    }
				    }
			    } catch (Exception exc) {
				    // Cleared so the failed key is not written on save.
				    comboBoxCellErrorsAs.SelectedIndex = -1;
				    PushbuttonPub.log.Err(null, "Error Handling Print Cell Errors", exc);
			    }

			    // Gridlines
			    try {
				    ControlUtilities.UpdateCheckbox(checkBoxGridlines, PageSetup, PRINT_GRIDLINES);
			    } catch (Exception exc) {
				    PushbuttonPub.log.Err(null, "Error Handling Gridlines", exc);
			    }
        
			    // Scale		
			    try
			    {
				    // The designer limits the Adjust To spinner to 10..400 in steps of 10, and
				    // both fit-to spinners start at 1.
				    ControlUtilities.UpdateNumericUpDown(numericUpDownAdjustTo, PageSetup, ZOOM, delegate() { return (decimal)PageSetup.GetInt(ZOOM); });
				    ControlUtilities.UpdateNumericUpDown(numericUpDownFitToPagesTall, PageSetup, FIT_TO_PAGES_TALL, delegate() { return (decimal)PageSetup.GetInt(FIT_TO_PAGES_TALL); });
				    ControlUtilities.UpdateNumericUpDown(numericUpDownFitToPagesWide, PageSetup, FIT_TO_PAGES_WIDE, delegate() { return (decimal)PageSetup.GetInt(FIT_TO_PAGES_WIDE); });
				    // A neutral USE_ZOOM checks neither scaling radio; true picks Adjust To, false
				    // picks Fit To.
				    if (PageSetup.IsNeutral(USE_ZOOM)) {
					    radioButtonAdjustTo.Checked = false;
					    radioButtonFitTo.Checked = false;
				    } else {
					    if (PageSetup.GetBool(USE_ZOOM)) {
						    radioButtonAdjustTo.Checked = true;
					    } else {
						    radioButtonFitTo.Checked = true;
					    }
				    }
			    } catch (Exception exc) {
				    PushbuttonPub.log.Err(null, "Error Handling Scale", exc);
			    }

			    // Paper Size
			    try {
				    // The combo is rebuilt on each call, so index 0 is always "Default" and each
				    // later index holds a Media object.
				    comboBoxPaperSize.Items.Clear();
				    comboBoxPaperSize.Items.Add("Default");
				    foreach (Media oMedia in m_oMedias)
				    {
					    if (oMedia.Display == true) {
						    comboBoxPaperSize.Items.Add(oMedia);
					    }
				    }
				    // A neutral plot size type leaves no selection, which HandleSelectExcelTypes
				    // treats as "don't write paper settings".
				    if (PageSetup.IsNeutral(PLOT_SIZE_TYPE)) {
					    comboBoxPaperSize.SelectedIndex = -1;
				    } else {
					    // Preselects Default so that a type value with no matching case or no
					    // matching media still ends on index 0.
					    comboBoxPaperSize.SelectedIndex = 0;
					    iValue = PageSetup.GetInt(PLOT_SIZE_TYPE); 
					    switch (iValue)
					    {
						    case 0:		// standard size
							    comboBoxPaperSize.SelectedIndex = 0;
							    break;
						    case 1:		// custom size
							    // Custom sizes are found by MediaName from index 1 on; if the name
							    // is missing, the Default selection from above stays.
							    string sMediaName = PageSetup.GetString(MEDIA_NAME);
							    for (int i = 1; i < comboBoxPaperSize.Items.Count; i++)
							    {
								    if (sMediaName == ((Media)comboBoxPaperSize.Items[i]).MediaName) {
									    comboBoxPaperSize.SelectedIndex = i;
									    break;
								    }
							    }
							    break;
						    case 2:		// undefined
							    // Picks the first listed media and shows the stored width and
							    // height converted from points, e.g. 612 points shows as 8.5; with
							    // no displayed media, index 1 doesn't exist and the setter throws
							    // into this group's catch.
							    comboBoxPaperSize.SelectedIndex = 1; // Letter 8.5x11, portrait is default selection
							    textBoxWidth.Text = (PageSetup.GetDouble(PAPER_WIDTH) / 72.0).ToString();
							    m_oPlugin.OnTextFormat(textBoxWidth);
							    textBoxHeight.Text = (PageSetup.GetDouble(PAPER_HEIGHT) / 72.0).ToString();
							    m_oPlugin.OnTextFormat(textBoxHeight);
							    break;
					    }
				    }
				    // Puts Default back if nothing is selected, unless the setting itself is
				    // neutral.
				    if (comboBoxPaperSize.SelectedItem == null) {
					    if (!PageSetup.IsNeutral(PLOT_SIZE_TYPE)) comboBoxPaperSize.SelectedItem = comboBoxPaperSize.Items[0];
				    }

				    if (PageSetup.IsNeutral(PAGE_ORIENTATION)) {
					    radioButtonLandscape.Checked = false;
					    radioButtonPortrait.Checked = false;
				    } else {
					    int iPageOrientation = PageSetup.GetInt(PAGE_ORIENTATION);
					    // Only 2 means landscape; every other stored value shows as portrait.
					    if (iPageOrientation == 2) {
						    radioButtonLandscape.Checked = true;
					    } else {
						    radioButtonPortrait.Checked = true;
					    }
				    }
			    } catch (Exception exc) {
				    PushbuttonPub.log.Err(null, "Error Handling PaperSize", exc);
			    }
            				
			    // Enabling is decided before the paper fields are refreshed, because
			    // HandlePaperSizeOptionsChanged then locks or unlocks the orientation and size
			    // fields on its own.
			    HandleEnableControls();
			    HandlePaperSizeOptionsChanged();

			    // Must follow HandleEnableControls, which sets this button from GlobalIsWritable
			    // alone; this line limits it to global page setups at index 2 or higher.
			    buttonSaveGlobal.Enabled = (comboBoxPageSetup.SelectedIndex >= 2);
            } catch (Exception exc) {
                PushbuttonPub.log.Err(null, null, exc);
            } finally {
			    PushbuttonPub.log.End();
            }
		}

		/// <summary>
		/// Editing is allowed only for a global page setup (index 2 or higher) when
		/// GlobalIsWritable is set; no selection, No Scaling and Printable Area leave the settings
		/// read-only.
		/// </summary>
		private void HandleEnableControls()
		{
			bool bControlsEnabled = false;
			if (comboBoxPageSetup.SelectedIndex != -1)
			{
				switch (comboBoxPageSetup.SelectedIndex) {
					// No Scaling, Printable Area
					case 0:
					case 1:
						bControlsEnabled = false;
						break;
					default:
						bControlsEnabled = GlobalIsWritable;
						break;
				}
			}
            // Only the tab's direct children are changed, mostly the group boxes, and disabling a
            // group box also disables the controls inside it in Windows Forms.
            foreach(Control control in this.Controls)
            {
                control.Visible = true;
                control.Enabled = bControlsEnabled;
            }
            // Turned back on after the loop so the user can always switch to another page setup.
            comboBoxPageSetup.Enabled = true;
			buttonSaveGlobal.Enabled = GlobalIsWritable;

			// The group box title is changed only when editing is enabled and is not reset here
			// when it is disabled.
			if (bControlsEnabled) {
				this.groupBoxMiscSettings.Text = Resources.ManageSettingsLabel;
			}
		}

		private void HandlePaperSizeOptionsChanged()
		{
			// Index 0 means default paper, so orientation and size can't be set and the size boxes
			// are cleared; with no selection (-1) nothing here changes.
			if (comboBoxPaperSize.SelectedIndex == 0)	// default, ie let revu use the printer settings.
			{
				radioButtonPortrait.Enabled = false;
				radioButtonLandscape.Enabled = false;
				textBoxWidth.Text = "";
				textBoxHeight.Text = "";
				textBoxWidth.Enabled = false;
				textBoxHeight.Enabled = false;
			} else {
				if(comboBoxPaperSize.SelectedIndex > 0)
				{
					radioButtonPortrait.Enabled = true;
					radioButtonLandscape.Enabled = true;
					// The orientation radios are reset from the stored PAGE_ORIENTATION on each
					// paper change, 2 meaning landscape.
					int iPaperOrientation = PageSetup.GetInt(PAGE_ORIENTATION);
					if(iPaperOrientation==2) {
						radioButtonLandscape.Checked = true;
					} else {
						radioButtonPortrait.Checked = true;
					}
					double dWidth = 0;
					double dHeight = 0;

					// Metric media sizes are treated as millimetres and converted to inches, e.g.
					// 210 becomes 8.27 and 297 becomes 11.69.
					dWidth = ((Media)comboBoxPaperSize.SelectedItem).Width;
					if(((Media)comboBoxPaperSize.SelectedItem).Units == MediaUnits.Metric ) {
						dWidth = dWidth * 0.0393701;
					}
					dHeight = ((Media)comboBoxPaperSize.SelectedItem).Height;
					if(((Media)comboBoxPaperSize.SelectedItem).Units == MediaUnits.Metric ) {
						dHeight = dHeight * 0.0393701;
					}
					// "0.##" keeps at most two decimals and drops trailing zeros, so 8.5 stays
					// "8.5" and 11.0 shows as "11".
					textBoxWidth.Text=dWidth.ToString("0.##");
					m_oPlugin.OnTextFormat(textBoxWidth);
					textBoxHeight.Text=dHeight.ToString("0.##");
					m_oPlugin.OnTextFormat(textBoxHeight);
					// The size boxes only display the media size, so they stay disabled.
					textBoxWidth.Enabled = false;
					textBoxHeight.Enabled = false;
				}
			}
		}

		/// <summary>
		///     Store the values set in the tab to the Excel Print Options
		/// </summary>
		private void HandleSelectExcelTypes()
		{
			// Writes the control values into PageSetup; this runs as the OK callback passed to
			// HandleOnOk and also when Save Global is clicked.
			int iSelectedIndex = comboBoxPageSetup.SelectedIndex;
			// No Scaling
			int iPaperOrientation;
			Media oMedia;
			double dMediaWidth;
			double dMediaHeight;
			int iPaperType;
			switch (iSelectedIndex) {
				// No Scaling stores only the setup type and returns, so none of the other settings
				// are written.
				case 0:
					PageSetup.Set(USE_PAGE_SETUP, 0);
					return;
				// Printable Area
				case 1:
					PageSetup.Set(USE_PAGE_SETUP, 1);
					// 1 = printable area OR viewarea, 2 = a page setting
					break;
				default:
					// With no selection the setup type is left unwritten, but the settings below
					// are still written.
					if (iSelectedIndex != -1)
					{
						PageSetup.Set(USE_PAGE_SETUP, 2);
						// 1 = printable area OR viewarea, 2 = a page setting
						PageSetup.Set("GlobalPageSetupSelected", ((PageSetupListItem)comboBoxPageSetup.SelectedItem).Name);
					}
					break;
			}
			// Margins go back from inches to points, e.g. 0.75 becomes 54.
			DataUpdater.UpdateEntry(PAPER_MARGIN_BOTTOM, (decimal.ToDouble(this.numericUpDownBottom.Value) * 72.0));
			DataUpdater.UpdateEntry(PAPER_MARGIN_TOP, (decimal.ToDouble(this.numericUpDownTop.Value) * 72.0));
			DataUpdater.UpdateEntry(PAPER_MARGIN_RIGHT, (decimal.ToDouble(this.numericUpDownRight.Value) * 72.0));
			DataUpdater.UpdateEntry(PAPER_MARGIN_LEFT, (decimal.ToDouble(this.numericUpDownLeft.Value) * 72.0));
			DataUpdater.UpdateEntry(PAPER_MARGIN_HEADER, (decimal.ToDouble(this.numericUpDownHeader.Value) * 72.0));
			DataUpdater.UpdateEntry(PAPER_MARGIN_FOOTER, (decimal.ToDouble(this.numericUpDownFooter.Value) * 72.0));
            // An indeterminate checkbox leaves its key unwritten; the same rule holds for draft
            // quality and gridlines below.
            if (this.checkBoxUseStandardMargins.CheckState != CheckState.Indeterminate)
            {
                PageSetup.Set(USE_STANDARD_MARGINS, (checkBoxUseStandardMargins.Checked) ? "1" : "0");
            }
			DataUpdater.UpdateEntry(USE_ZOOM, radioButtonAdjustTo.Checked);
			DataUpdater.UpdateEntry(ZOOM, decimal.ToInt32(this.numericUpDownAdjustTo.Value));
			DataUpdater.UpdateEntry(FIT_TO_PAGES_TALL, decimal.ToInt32(this.numericUpDownFitToPagesTall.Value));
			DataUpdater.UpdateEntry(FIT_TO_PAGES_WIDE, decimal.ToInt32(this.numericUpDownFitToPagesWide.Value));
			// Color is written only if one of the two radios is checked: "1" for black and white,
			// "0" for color.
			if (radioButtonColorGrayScale.Checked || radioButtonBlackAndWhite.Checked)
			{
				PageSetup.Set(DRAWING_COLOR, (radioButtonBlackAndWhite.Checked) ? "1" : "0" );
			}
            if (this.checkBoxDraftQuality.CheckState != CheckState.Indeterminate)
            {
                PageSetup.Set(DRAFT_QUALITY, (checkBoxDraftQuality.Checked) ? "1" : "0");
            }
			
			// Uses the same index order as HandleSettings; -1 leaves the key unwritten.
			switch (comboBoxCellErrorsAs.SelectedIndex) {
				case 0:
					PageSetup.Set(PRINT_CELL_ERRORS, (int)MSExcel.XlPrintErrors.xlPrintErrorsDisplayed);
					break;
				case 1:
					PageSetup.Set(PRINT_CELL_ERRORS, (int)MSExcel.XlPrintErrors.xlPrintErrorsBlank);
					break;
				case 2:
					PageSetup.Set(PRINT_CELL_ERRORS, (int)MSExcel.XlPrintErrors.xlPrintErrorsDash);
					break;
				case 3:
					PageSetup.Set(PRINT_CELL_ERRORS, (int)MSExcel.XlPrintErrors.xlPrintErrorsNA);
					break;
				default:
					if(comboBoxCellErrorsAs.SelectedIndex != -1) {
						PageSetup.Set(PRINT_CELL_ERRORS, (int)MSExcel.XlPrintErrors.xlPrintErrorsDisplayed);
					}
					break;
			}
			// Index 0 is no comments, 1 sheet end, 2 in place; -1 leaves the key unwritten.
			switch (comboBoxComments.SelectedIndex) {
				case 0:
					PageSetup.Set(PRINT_COMMENTS, (int)MSExcel.XlPrintLocation.xlPrintNoComments);
					break;
				case 1:
					PageSetup.Set(PRINT_COMMENTS, (int)MSExcel.XlPrintLocation.xlPrintSheetEnd);
					break;
				case 2:
					PageSetup.Set(PRINT_COMMENTS, (int)MSExcel.XlPrintLocation.xlPrintInPlace);
					break;
				default:
					if (comboBoxComments.SelectedIndex != -1) {
						PageSetup.Set(PRINT_COMMENTS, (int)MSExcel.XlPrintLocation.xlPrintNoComments);
					}
					break;
			}
			if (this.checkBoxGridlines.CheckState != CheckState.Indeterminate)
			{
				PageSetup.Set(PRINT_GRIDLINES, (checkBoxGridlines.Checked) ? "1" : "0" );
			}

			// The type stays 0 when nothing is selected, so the paper switch below writes nothing,
			// and neither does the PLOT_SIZE_TYPE write, which needs a selection.
			iPaperType = 0;
			
			// Default (index 0) is stored as type 0; any listed media is type 1, which
			// HandleSettings finds again by MediaName.
			if(this.comboBoxPaperSize.SelectedIndex != -1)
			{
				if(this.comboBoxPaperSize.SelectedIndex == 0)
				{
					iPaperType = 0;
				} else {
					iPaperType = 1;
				}
				PageSetup.Set(PLOT_SIZE_TYPE, iPaperType);
			}

			switch(iPaperType)
			{
				case 0:
					break;
				case 1:
					// Sizes are stored in points; a metric 210 by 297 sheet gives about 595.3 by
					// 841.9.
					oMedia = (Media)comboBoxPaperSize.SelectedItem;
					dMediaWidth = oMedia.Width;
					if(oMedia.Units == MediaUnits.Metric) {
						dMediaWidth = dMediaWidth * 0.0393701;
					}
					dMediaHeight = oMedia.Height;
					if(oMedia.Units == MediaUnits.Metric) 
					{
						dMediaHeight = dMediaHeight * 0.0393701;
					}
					PageSetup.Set(MEDIA_NAME, oMedia.MediaName);
					PageSetup.Set(PAPER_HEIGHT, dMediaHeight*72);
					PageSetup.Set(PAPER_WIDTH, dMediaWidth*72);

					// Orientation is stored as 1 for portrait and 2 for landscape, the values
					// HandleSettings reads back.
					if(this.radioButtonPortrait.Checked) {
						iPaperOrientation = 1;
					} else {
						iPaperOrientation = 2;
					}

					PageSetup.Set(PAGE_ORIENTATION, iPaperOrientation);
					break;
			} 
		}

		private void FormatChanged(object sender, KeyPressEventArgs e)
		{
			// Only the Enter key ('\r') makes the plugin format the text box; other keys pass
			// through.
			if (e.KeyChar == '\r') {
				m_oPlugin.OnTextFormat(sender);
			}
		}
		
		#endregion
        
        #region Page Setup Management

		private void HandleManageSettings(object sender, EventArgs e)
		{
			try
			{
                // Opens the management dialog for the active document; only an OK result reloads
                // the list.
                PageSetupManagementForm displaypages = new PageSetupManagementForm(ApplicationAccess.Current.ActiveCoreDocument);
				if(displaypages.ShowDialog(this) == DialogResult.OK)
				{
					m_bInUpdate = true;

					// The old selection is remembered by its text; with no selection this call
					// throws, and the catch below logs it without reloading.
					string sSelectedPageSetup = comboBoxPageSetup.SelectedItem.ToString();
                    string sDefaultPageSetup = PageSetup.DefaultPageSetup;

					// The reload runs with m_bInUpdate set, so refilling the combo doesn't run the
					// selection handler.
					LoadPageSetups(comboBoxPageSetup, buttonManage);

					// see if the item is still in the list
					bool bIsInList = false;
					// Reselects the same setup by its text while changes are still muted.
					foreach (PageSetupListItem item in comboBoxPageSetup.Items) 
					{
						if (item.ToString() == sSelectedPageSetup) 
						{
                            comboBoxPageSetup.SelectedItem = item;
							bIsInList = true;
							break;
						}
					}
					m_bInUpdate = false;
					// This fallback runs after the flag is cleared, so moving to index 0 runs the
					// selection handler.
					if (!bIsInList) {
						comboBoxPageSetup.SelectedIndex = 0;
					}

					// The second pass repeats the text match and also notes the entry named as the
					// document's default.
					PageSetupListItem oDefaultPageSetupListItem = null;
                    foreach (PageSetupListItem item in comboBoxPageSetup.Items)
                    {
                        string sCompPageSetup = item.ToString();
                        if (sCompPageSetup == sSelectedPageSetup)
                        {
                            comboBoxPageSetup.SelectedItem = item;
                            bIsInList = true;
                            break;
                        }
                        else
                        {
                            if (sCompPageSetup == sDefaultPageSetup)
                            {
                                oDefaultPageSetupListItem = item;
                            }
                        }
                    }
                    m_bInUpdate = false;
                    // If the old setup is gone, the document's default setup is chosen when it is
                    // listed, otherwise No Scaling.
                    if (!bIsInList)
                    {
                        if (oDefaultPageSetupListItem != null)
                        {
                            comboBoxPageSetup.SelectedItem = oDefaultPageSetupListItem;
                        }
                        else
                        {
                            comboBoxPageSetup.SelectedIndex = 0;
                        }
                    }
				}
			}
			catch (Exception exc)
			{
				PushbuttonPub.log.Err("Tab.ExcelPageSetupTab.buttonManage_Click()", null, exc);
			}
		}

		#endregion

		private void OnSaveGlobalClick(object sender, EventArgs e)
		{
            // Save Global runs the same save path as OK.
            OnOk(null, null);
		}
    }
}
