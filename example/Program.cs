#region using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Mirilix.SDK;

#endregion

namespace Mirilix.Tab.Example
{
	/// <summary>
	///     Does the host's part: opens the stand-in document, hands the print job's page setup to the tab and
	///     shows it in a page setup dialog. Arguments are Key=Value pairs of the print job's page setup; keys
	///     that are not given stay neutral. After the dialog closes, the page setup is printed, a key a line.
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			ExcelPageSetupTab oTab = CreateTab(args);
			using (Form oDialog = new Form { Text = "Page Setup", ClientSize = new Size(550, 420) })
			{
				Button buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(380, 388) };
				Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(465, 388) };
				oDialog.Controls.AddRange(new Control[] { oTab, buttonOk, buttonCancel });
				oDialog.AcceptButton = buttonOk;
				oDialog.CancelButton = buttonCancel;
				if (oDialog.ShowDialog() == DialogResult.OK) {
					oTab.OnOk(buttonOk, EventArgs.Empty);
				} else {
					oTab.OnCancel(buttonCancel, EventArgs.Empty);
				}
			}
			foreach (KeyValuePair<string, object> oEntry in oTab.PageSetup.OrderBy(oEntry => oEntry.Key, StringComparer.Ordinal))
			{
				if (oEntry.Key != ExcelPageSetupTab.MEDIAS) {
					Console.WriteLine("{0}={1}", oEntry.Key, Convert.ToString(oEntry.Value, CultureInfo.InvariantCulture));
				}
			}
		}

		/// <summary>
		///     Opens the document with the printer's paper sizes and the default named page setup "Standard",
		///     fills the print job's page setup from the arguments, then creates the tab and loads it.
		/// </summary>
		public static ExcelPageSetupTab CreateTab(params string[] args)
		{
			CoreDocument oDocument = new CoreDocument();
			oDocument.PageSetup.Set(ExcelPageSetupTab.MEDIAS, new List<Media> {
				new Media { MediaName = "Letter", Width = 8.5, Height = 11, Display = true },
				new Media { MediaName = "Legal", Width = 8.5, Height = 14, Display = true },
				new Media { MediaName = "A4", Width = 210, Height = 297, Units = MediaUnits.Metric, Display = true },
				new Media { MediaName = "A3", Width = 297, Height = 420, Units = MediaUnits.Metric, Display = true },
				new Media { MediaName = "Tabloid", Width = 11, Height = 17 } });
			oDocument.PageSetups["Standard"] = new PageSetupStore {
				{ ExcelPageSetupTab.PAPER_MARGIN_TOP, 54.0 }, { ExcelPageSetupTab.PAPER_MARGIN_BOTTOM, 54.0 },
				{ ExcelPageSetupTab.PAPER_MARGIN_LEFT, 50.4 }, { ExcelPageSetupTab.PAPER_MARGIN_RIGHT, 50.4 },
				{ ExcelPageSetupTab.PAPER_MARGIN_HEADER, 21.6 }, { ExcelPageSetupTab.PAPER_MARGIN_FOOTER, 21.6 },
				{ ExcelPageSetupTab.USE_STANDARD_MARGINS, "0" }, { ExcelPageSetupTab.USE_ZOOM, true },
				{ ExcelPageSetupTab.ZOOM, 100 }, { ExcelPageSetupTab.FIT_TO_PAGES_TALL, 1 },
				{ ExcelPageSetupTab.FIT_TO_PAGES_WIDE, 1 }, { ExcelPageSetupTab.DRAWING_COLOR, "0" },
				{ ExcelPageSetupTab.DRAFT_QUALITY, "0" }, { ExcelPageSetupTab.PRINT_COMMENTS, -4142 },
				{ ExcelPageSetupTab.PRINT_CELL_ERRORS, 0 }, { ExcelPageSetupTab.PRINT_GRIDLINES, "0" },
				{ ExcelPageSetupTab.PLOT_SIZE_TYPE, 1 }, { ExcelPageSetupTab.MEDIA_NAME, "Letter" },
				{ ExcelPageSetupTab.PAPER_WIDTH, 612.0 }, { ExcelPageSetupTab.PAPER_HEIGHT, 792.0 },
				{ ExcelPageSetupTab.PAGE_ORIENTATION, 1 } };
			oDocument.PageSetup.DefaultPageSetup = "Standard";
			foreach (string sArg in args)
			{
				int iEquals = sArg.IndexOf('=');
				if (iEquals > 0 && iEquals < sArg.Length - 1) {
					oDocument.PageSetup.Set(sArg.Substring(0, iEquals), sArg.Substring(iEquals + 1));
				}
			}
			ApplicationAccess.Current.ActiveCoreDocument = oDocument;

			ExcelPageSetupTab oTab = new ExcelPageSetupTab();
			oTab.PageSetup = oDocument.PageSetup;
			oTab.LoadSettings();
			return oTab;
		}
	}
}
