/*
 * Drives the page setup tab through the same path the example program uses and checks both what
 * its controls show and what it stores back. Each test builds a fresh document and tab through
 * Program.CreateTab, sets controls or clicks buttons, then calls OnOk, OnCancel or the tab's
 * buttons and reads the page setup or the document's named page setups. Margins and paper sizes
 * are stored in points and shown in inches, so many expected values are the stored number divided
 * by 72. Values given as arguments arrive as strings, which the store's Get methods convert with
 * the invariant culture.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mirilix.SDK;
using Mirilix.SDK.GUI;
using Mirilix.Tab;
using Mirilix.Tab.Example;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TabExcelPageSetup.Tests
{
	/// <summary>
	///     Each test starts the tab as the example does: the stand-in document, the print job's page setup
	///     from Key=Value pairs, the tab created, handed the page setup and loaded.
	/// </summary>
	public class ExcelPageSetupTabTests
	{
		/// <summary>
		/// Selects the named page setup Standard and unlocks the margin boxes; the trailing space
		/// lets callers append more pairs.
		/// </summary>
		private const string NAMED = "UsePageSetup=2 GlobalPageSetupSelected=Standard UseStandardMargins=0 ";

		/// <summary>
		/// Splitting on spaces with empty entries removed lets an empty string or a trailing space
		/// add no pair.
		/// </summary>
		private static ExcelPageSetupTab Load(string sArgs)
		{
			return Program.CreateTab(sArgs.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
		}

		/// <summary>
		/// Searches nested controls too; a missing name throws on the [0] index rather than
		/// returning null.
		/// </summary>
		private static T Find<T>(Control oParent, string sName) where T : Control
		{
			return (T)oParent.Controls.Find(sName, true)[0];
		}

		/// <summary>
		/// An unknown text gives -1 from FindStringExact, which clears the selection.
		/// </summary>
		private static void Select(ComboBox oComboBox, string sText)
		{
			oComboBox.SelectedIndex = oComboBox.FindStringExact(sText);
		}

		/// <summary>
		/// Lists everything but the paper size list, sorted by key, so whole-store checks do not
		/// depend on dictionary order.
		/// </summary>
		private static string Stored(ExcelPageSetupTab oTab)
		{
			return string.Join(" ", oTab.PageSetup.Where(oEntry => oEntry.Key != ExcelPageSetupTab.MEDIAS).OrderBy(oEntry => oEntry.Key, StringComparer.Ordinal).Select(oEntry => oEntry.Key + "=" + oEntry.Value));
		}

		[Fact]
		public void LoadSettingsShowsTheStoredValues()
		{
			ExcelPageSetupTab oTab = Load(NAMED + "PaperMarginTop=54 DrawingColor=1 DraftQuality=1 PrintGridlines=0 UseZoom=0 FitToPagesWide=2 PlotSizeType=1 MediaName=A4 PageOrientation=2");
			ComboBox oPaperSize = Find<ComboBox>(oTab, "comboBoxPaperSize");
			Assert.Equal("Standard", Find<ComboBox>(oTab, "comboBoxPageSetup").SelectedItem.ToString());
			// Top margin 54 points divided by 72 is shown as 0.75 inches.
			Assert.Equal("0.75", Find<NumericUpDown>(oTab, "numericUpDownTop").Text);
			// DrawingColor=1 is shown as black and white.
			Assert.True(Find<RadioButton>(oTab, "radioButtonBlackAndWhite").Checked);
			Assert.Equal(CheckState.Checked, Find<CheckBox>(oTab, "checkBoxDraftQuality").CheckState);
			Assert.Equal(CheckState.Unchecked, Find<CheckBox>(oTab, "checkBoxGridlines").CheckState);
			// UseZoom=0 selects Fit To instead of Adjust To.
			Assert.True(Find<RadioButton>(oTab, "radioButtonFitTo").Checked);
			Assert.Equal(2, Find<NumericUpDown>(oTab, "numericUpDownFitToPagesWide").Value);
			// Tabloid is the only media without Display set, and it is the one left out after the
			// leading Default entry.
			Assert.Equal(new[] { "Default", "Letter", "Legal", "A4", "A3" }, oPaperSize.Items.Cast<object>().Select(oItem => oItem.ToString()));
			Assert.Equal("A4", oPaperSize.SelectedItem.ToString());
			Assert.True(Find<RadioButton>(oTab, "radioButtonLandscape").Checked);
			// Enabled here because the page setup type is named and standard margins are off; the
			// neutral test below sees it disabled.
			Assert.True(Find<GroupBox>(oTab, "groupBoxPaperMargins").Enabled);
		}

		[Theory]
		[InlineData("", -1)]
		[InlineData("UsePageSetup=1", 1)]
		public void NeutralValuesStayBlankAndOkWritesNothingForThem(string sType, int iType)
		{
			// Keys other than those given hold no value, so they are neutral; an empty sType
			// leaves UsePageSetup neutral as well and the combo has no selection.
			ExcelPageSetupTab oTab = Load("UseStandardMargins=0 " + sType);
			Assert.Equal(iType, Find<ComboBox>(oTab, "comboBoxPageSetup").SelectedIndex);
			Assert.Equal("", Find<NumericUpDown>(oTab, "numericUpDownTop").Text);
			Assert.Equal(CheckState.Indeterminate, Find<CheckBox>(oTab, "checkBoxGridlines").CheckState);
			Assert.Equal(CheckState.Indeterminate, Find<CheckBox>(oTab, "checkBoxDraftQuality").CheckState);
			foreach (string sName in new[] { "radioButtonColorGrayScale", "radioButtonBlackAndWhite", "radioButtonPortrait", "radioButtonLandscape", "radioButtonAdjustTo", "radioButtonFitTo" }) {
				Assert.False(Find<RadioButton>(oTab, sName).Checked, sName);
			}
			foreach (string sName in new[] { "comboBoxComments", "comboBoxCellErrorsAs", "comboBoxPaperSize" }) {
				Assert.Equal(-1, Find<ComboBox>(oTab, sName).SelectedIndex);
			}
			Assert.False(Find<GroupBox>(oTab, "groupBoxPaperMargins").Enabled);
			Assert.False(Find<Button>(oTab, "buttonSaveGlobal").Enabled);

			// OK must leave every neutral key neutral, so sheets that differ keep their own
			// values; only UsePageSetup changes when it was set to 1.
			oTab.OnOk(null, EventArgs.Empty);
			Assert.Equal(iType == -1, oTab.PageSetup.IsNeutral(ExcelPageSetupTab.USE_PAGE_SETUP));
			foreach (string sKey in new[] { "DrawingColor", "DraftQuality", "PrintGridlines", "PrintComments", "PrintCellErrors", "PlotSizeType", "MediaName", "PageOrientation" }) {
				Assert.True(oTab.PageSetup.IsNeutral(sKey), sKey);
			}
		}

		[Fact]
		public void ChoosingAPageSetupTypeAppliesAndShowsIt()
		{
			ExcelPageSetupTab oTab = Load("UsePageSetup=0");
			ComboBox oPageSetup = Find<ComboBox>(oTab, "comboBoxPageSetup");
			// Index 2 and beyond are named page setups, so the type becomes 2 and Standard's
			// stored values are copied into the print job's page setup.
			Select(oPageSetup, "Standard");
			Assert.Equal(2, oTab.PageSetup.GetInt(ExcelPageSetupTab.USE_PAGE_SETUP));
			Assert.Equal("0.75", Find<NumericUpDown>(oTab, "numericUpDownTop").Text);
			Assert.Equal("Letter", Find<ComboBox>(oTab, "comboBoxPaperSize").SelectedItem.ToString());
			Assert.True(Find<GroupBox>(oTab, "groupBoxPaperMargins").Enabled);
			Assert.True(Find<Button>(oTab, "buttonSaveGlobal").Enabled);

			// Printable Area is type 1 and turns the margin group and the save button off again.
			oPageSetup.SelectedIndex = 1;
			Assert.Equal(1, oTab.PageSetup.GetInt(ExcelPageSetupTab.USE_PAGE_SETUP));
			Assert.False(Find<GroupBox>(oTab, "groupBoxPaperMargins").Enabled);
			Assert.False(Find<Button>(oTab, "buttonSaveGlobal").Enabled);
		}

		[Fact]
		public void UnknownNamedPageSetupFallsBackToNoScalingWhichStoresOnlyItsType()
		{
			// Gone is not among the document's named page setups, so the combo falls back to No
			// Scaling at index 0.
			ExcelPageSetupTab oTab = Load("UsePageSetup=2 GlobalPageSetupSelected=Gone UseStandardMargins=0 Zoom=80");
			Assert.Equal(0, Find<ComboBox>(oTab, "comboBoxPageSetup").SelectedIndex);
			Find<NumericUpDown>(oTab, "numericUpDownAdjustTo").Value = 150;
			// Zoom stays 80 although the box was set to 150: under No Scaling OK writes only
			// UsePageSetup=0.
			oTab.OnOk(null, EventArgs.Empty);
			Assert.Equal("GlobalPageSetupSelected=Gone UsePageSetup=0 UseStandardMargins=0 Zoom=80", Stored(oTab));
		}

		[Fact]
		public void StandardMarginsFillAndLockTheMarginBoxes()
		{
			ExcelPageSetupTab oTab = Load(NAMED + "PaperMarginTop=36");
			NumericUpDown oTop = Find<NumericUpDown>(oTab, "numericUpDownTop");
			CheckBox oStandardMargins = Find<CheckBox>(oTab, "checkBoxUseStandardMargins");
			oTop.Value = 1;
			// Turning standard margins on overwrites the typed 1 inch with 0.5 inches and disables
			// the box.
			oStandardMargins.Checked = true;
			Assert.Equal(0.5m, oTop.Value);
			Assert.False(oTop.Enabled);
			oStandardMargins.Checked = false;
			Assert.True(oTop.Enabled);
		}

		[Fact]
		public void PaperSizeShowsTheMediaSizeInInches()
		{
			ExcelPageSetupTab oTab = Load(NAMED);
			ComboBox oPaperSize = Find<ComboBox>(oTab, "comboBoxPaperSize");
			TextBox oWidth = Find<TextBox>(oTab, "textBoxWidth");
			RadioButton oPortrait = Find<RadioButton>(oTab, "radioButtonPortrait");
			// A4 is stored in millimetres: 210 / 25.4 = 8.27 and 297 / 25.4 = 11.69 inches.
			Select(oPaperSize, "A4");
			Assert.Equal("8.27", oWidth.Text);
			Assert.Equal("11.69", Find<TextBox>(oTab, "textBoxHeight").Text);
			Assert.True(oPortrait.Enabled);

			// Index 0 is Default, which has no size, so the boxes are blanked and orientation is
			// locked.
			oPaperSize.SelectedIndex = 0;
			Assert.Equal("", oWidth.Text);
			Assert.False(oWidth.Enabled);
			Assert.False(oPortrait.Enabled);
		}

		[Fact]
		public void OkStoresWhatTheTabShowsInPoints()
		{
			ExcelPageSetupTab oTab = Load(NAMED + "PaperMarginTop=54");
			Find<NumericUpDown>(oTab, "numericUpDownLeft").Value = 0.5m;
			Find<RadioButton>(oTab, "radioButtonFitTo").Checked = true;
			Find<NumericUpDown>(oTab, "numericUpDownFitToPagesTall").Value = 3;
			Find<RadioButton>(oTab, "radioButtonBlackAndWhite").Checked = true;
			Find<CheckBox>(oTab, "checkBoxDraftQuality").Checked = true;
			Find<CheckBox>(oTab, "checkBoxGridlines").Checked = false;
			Select(Find<ComboBox>(oTab, "comboBoxPaperSize"), "A4");
			Find<RadioButton>(oTab, "radioButtonLandscape").Checked = true;
			oTab.OnOk(null, EventArgs.Empty);

			PageSetupStore oStored = oTab.PageSetup;
			// Top was not touched, so its 54 points come back unchanged.
			Assert.Equal(54, oStored.GetDouble(ExcelPageSetupTab.PAPER_MARGIN_TOP), 6);
			// 0.5 inches times 72 gives 36 points.
			Assert.Equal(36, oStored.GetDouble(ExcelPageSetupTab.PAPER_MARGIN_LEFT), 6);
			Assert.False(oStored.GetBool(ExcelPageSetupTab.USE_ZOOM));
			Assert.Equal(3, oStored.GetInt(ExcelPageSetupTab.FIT_TO_PAGES_TALL));
			Assert.Equal("1", oStored.GetString(ExcelPageSetupTab.DRAWING_COLOR));
			Assert.Equal("1", oStored.GetString(ExcelPageSetupTab.DRAFT_QUALITY));
			Assert.Equal("0", oStored.GetString(ExcelPageSetupTab.PRINT_GRIDLINES));
			Assert.Equal(1, oStored.GetInt(ExcelPageSetupTab.PLOT_SIZE_TYPE));
			Assert.Equal("A4", oStored.GetString(ExcelPageSetupTab.MEDIA_NAME));
			// A4 in points: 210 / 25.4 × 72 = 595.28 and 297 / 25.4 × 72 = 841.89.
			Assert.Equal(595.28, oStored.GetDouble(ExcelPageSetupTab.PAPER_WIDTH), 2);
			Assert.Equal(841.89, oStored.GetDouble(ExcelPageSetupTab.PAPER_HEIGHT), 2);
			Assert.Equal(2, oStored.GetInt(ExcelPageSetupTab.PAGE_ORIENTATION));
		}

		/// <summary>
		/// Comment codes map to entries -4142 → 0, 1 → 1, 16 → 2; cell error codes equal their
		/// entry index, 0 to 3.
		/// </summary>
		[Theory]
		[InlineData(-4142, 0, 0)]
		[InlineData(1, 1, 1)]
		[InlineData(16, 2, 2)]
		[InlineData(16, 2, 3)]
		public void CommentAndCellErrorCodesSelectTheirEntryAndAreStoredBack(int iComments, int iCommentsIndex, int iCellErrors)
		{
			ExcelPageSetupTab oTab = Load(NAMED + "PrintComments=" + iComments + " PrintCellErrors=" + iCellErrors);
			Assert.Equal(iCommentsIndex, Find<ComboBox>(oTab, "comboBoxComments").SelectedIndex);
			Assert.Equal(iCellErrors, Find<ComboBox>(oTab, "comboBoxCellErrorsAs").SelectedIndex);
			oTab.OnOk(null, EventArgs.Empty);
			Assert.Equal(iComments, oTab.PageSetup.GetInt(ExcelPageSetupTab.PRINT_COMMENTS));
			Assert.Equal(iCellErrors, oTab.PageSetup.GetInt(ExcelPageSetupTab.PRINT_CELL_ERRORS));
		}

		/// <summary>
		/// Only 2 is landscape; any other stored orientation shows portrait and OK writes 1.
		/// </summary>
		[Theory]
		[InlineData("2", true, 2)]
		[InlineData("5", false, 1)]
		public void OrientationTwoIsLandscapeAnythingElsePortraitStoredAsOne(string sStored, bool bLandscape, int iStoredBack)
		{
			ExcelPageSetupTab oTab = Load(NAMED + "PlotSizeType=1 MediaName=Legal PageOrientation=" + sStored);
			Assert.Equal(bLandscape, Find<RadioButton>(oTab, "radioButtonLandscape").Checked);
			Assert.Equal(!bLandscape, Find<RadioButton>(oTab, "radioButtonPortrait").Checked);
			oTab.OnOk(null, EventArgs.Empty);
			Assert.Equal(iStoredBack, oTab.PageSetup.GetInt(ExcelPageSetupTab.PAGE_ORIENTATION));
		}

		[Fact]
		public void SaveStoresUnderTheNamedPageSetup()
		{
			ExcelPageSetupTab oTab = Load(NAMED);
			Find<NumericUpDown>(oTab, "numericUpDownAdjustTo").Value = 150;
			Find<Button>(oTab, "buttonSaveGlobal").PerformClick();
			// The save button copies the tab's values under the selected name Standard, so the new
			// zoom of 150 is found there.
			Assert.Equal(150, ApplicationAccess.Current.ActiveCoreDocument.PageSetups["Standard"].GetInt(ExcelPageSetupTab.ZOOM));
		}

		[Fact]
		public void CancelKeepsTheHandedOverValues()
		{
			// The page setup handed over in CreateTab is snapshot by the PageSetup setter before
			// the tab loads.
			ExcelPageSetupTab oTab = Load("UsePageSetup=1 Zoom=80");
			// Choosing Standard copies its values into the page setup; Cancel must clear them and
			// restore only the snapshot.
			Select(Find<ComboBox>(oTab, "comboBoxPageSetup"), "Standard");
			oTab.OnCancel(null, EventArgs.Empty);
			Assert.Equal("UsePageSetup=1 Zoom=80", Stored(oTab));
		}

		/// <summary>
		/// Cases: nothing deleted keeps Standard; deleting the selected Wide falls back to the
		/// default Standard; deleting Standard, which is also the default, leaves No Scaling.
		/// </summary>
		[Theory]
		[InlineData("Standard", null, "Standard")]
		[InlineData("Wide", "Wide", "Standard")]
		[InlineData("Standard", "Standard", "No Scaling")]
		public void ManageReloadsAndKeepsThePreviousElseTheDefaultElseNoScaling(string sSelected, string sDeleted, string sExpected)
		{
			ExcelPageSetupTab oTab = Load(NAMED);
			// Adds a second named page setup and reloads so the combo lists Wide after Standard.
			ApplicationAccess.Current.ActiveCoreDocument.PageSetups["Wide"] = new PageSetupStore();
			oTab.LoadSettings();
			ComboBox oPageSetup = Find<ComboBox>(oTab, "comboBoxPageSetup");
			Select(oPageSetup, sSelected);

			// The management dialog is modal, so PerformClick on Manage blocks; this Windows Forms
			// timer ticks inside the dialog's message loop every 100 ms until the dialog is open.
			Timer oTimer = new Timer { Interval = 100 };
			oTimer.Tick += delegate {
				Form oDialog = Application.OpenForms.OfType<PageSetupManagementForm>().FirstOrDefault();
				if (oDialog != null) {
					// Stopped first so later ticks cannot click the buttons a second time.
					oTimer.Stop();
					// A null item selects nothing, so Delete then removes nothing.
					Find<ListBox>(oDialog, "listBoxPageSetups").SelectedItem = sDeleted;
					Find<Button>(oDialog, "buttonDelete").PerformClick();
					// OK replaces the document's named page setups with the edited copy and closes
					// the dialog, which returns control to the Manage click.
					Find<Button>(oDialog, "buttonOk").PerformClick();
				}
			};
			oTimer.Start();
			Find<Button>(oTab, "buttonManage").PerformClick();
			Assert.Equal(sExpected, oPageSetup.SelectedItem.ToString());
		}

		[Fact]
		public void EnterReformatsTheTypedSize()
		{
			ExcelPageSetupTab oTab = Load(NAMED);
			// OnKeyPress is protected, so reflection raises KeyPress without a real keyboard.
			MethodInfo oKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
			foreach (string sName in new[] { "textBoxWidth", "textBoxHeight" }) {
				TextBox oTextBox = Find<TextBox>(oTab, sName);
				oTextBox.Text = "8.5";
				// A key other than Enter leaves the typed text as it is.
				oKeyPress.Invoke(oTextBox, new object[] { new KeyPressEventArgs('5') });
				Assert.Equal("8.5", oTextBox.Text);
				// Enter rewrites the number with two decimals, so 8.5 becomes 8.50.
				oKeyPress.Invoke(oTextBox, new object[] { new KeyPressEventArgs('\r') });
				Assert.Equal("8.50", oTextBox.Text);
			}
		}
	}
}
