// Stand-in for Microsoft.Office.Interop.Excel: only the two enums the tab stores, with Excel's own codes.
namespace Microsoft.Office.Interop.Excel
{
	public enum XlPrintLocation
	{
		xlPrintSheetEnd = 1,
		xlPrintInPlace = 16,
		xlPrintNoComments = -4142
	}

	public enum XlPrintErrors
	{
		xlPrintErrorsDisplayed = 0,
		xlPrintErrorsBlank = 1,
		xlPrintErrorsDash = 2,
		xlPrintErrorsNA = 3
	}
}
