// Stand-in for the host's SDK (namespace Mirilix.SDK.GUI), which is not here: the base of the page setup
// tabs, its helpers and the page setup management dialog, with only the members the tab calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Mirilix.SDK.GUI
{
	public class PageSetupListItem
	{
		public PageSetupListItem(string sName)
		{
			Name = sName;
		}

		public string Name { get; private set; }

		public override string ToString()
		{
			return Name;
		}
	}

	/// <summary>
	///     Writes the tab's values into the page setup.
	/// </summary>
	public class DataUpdater
	{
		private readonly PageSetupStore m_oPageSetup;

		public DataUpdater(PageSetupStore oPageSetup)
		{
			m_oPageSetup = oPageSetup;
		}

		public void UpdateEntry(string sKey, object oValue)
		{
			m_oPageSetup.Set(sKey, oValue);
		}
	}

	public class TabPlugin
	{
		/// <summary>
		///     Rewrites the number in a TextBox with two decimals.
		/// </summary>
		public void OnTextFormat(object oSender)
		{
			TextBox oTextBox = (TextBox)oSender;
			double dValue;
			if (double.TryParse(oTextBox.Text, out dValue)) {
				oTextBox.Text = dValue.ToString("0.00");
			}
		}
	}

	public static class ControlUtilities
	{
		/// <summary>
		///     A neutral key leaves the box blank, else it shows the value.
		/// </summary>
		public static void UpdateNumericUpDown(NumericUpDown oBox, PageSetupStore oPageSetup, string sKey, Func<decimal> oValue)
		{
			if (oPageSetup.IsNeutral(sKey)) {
				// The box's own Text setter shows the value again, so its edit field is blanked.
				foreach (Control oEdit in oBox.Controls) {
					if (oEdit is TextBox) {
						oEdit.Text = "";
					}
				}
			} else {
				oBox.Value = oValue();
				// Setting an unchanged value leaves a blanked box blank, so the text is written too.
				oBox.Text = oBox.Value.ToString("F" + oBox.DecimalPlaces);
			}
		}

		/// <summary>
		///     A neutral key makes the box indeterminate, else it is checked from the value.
		/// </summary>
		public static void UpdateCheckbox(CheckBox oBox, PageSetupStore oPageSetup, string sKey)
		{
			if (oPageSetup.IsNeutral(sKey)) {
				oBox.CheckState = CheckState.Indeterminate;
			} else {
				oBox.CheckState = oPageSetup.GetBool(sKey) ? CheckState.Checked : CheckState.Unchecked;
			}
		}
	}

	/// <summary>
	///     Base of the page setup tabs. The host hands over the page setup of the print job, then calls
	///     LoadSettings, and OnOk or OnCancel when its dialog closes.
	/// </summary>
	public class PageSetupBase : UserControl
	{
		private const string GLOBAL_PAGE_SETUP_SELECTED = "GlobalPageSetupSelected";

		private PageSetupStore m_oPageSetup;
		private PageSetupStore m_oHandedOver;
		protected readonly TabPlugin m_oPlugin = new TabPlugin();

		public int HelpContextID { get; set; }

		public bool GlobalIsWritable { get; set; }

		public PageSetupStore PageSetup
		{
			get { return m_oPageSetup; }
			set
			{
				m_oPageSetup = value;
				m_oHandedOver = new PageSetupStore(value);
			}
		}

		protected DataUpdater DataUpdater
		{
			get { return new DataUpdater(m_oPageSetup); }
		}

		public virtual void LoadSettings() { }

		public virtual void OnOk(object sender, EventArgs e) { }

		public virtual void OnCancel(object sender, EventArgs e) { }

		/// <summary>
		///     Refills the combo: its first two entries (No Scaling, Printable Area), then the document's named
		///     page setups.
		/// </summary>
		protected void LoadPageSetups(ComboBox oComboBox, Button oButtonManage)
		{
			object[] oFixed = { new PageSetupListItem(oComboBox.Items[0].ToString()), new PageSetupListItem(oComboBox.Items[1].ToString()) };
			oComboBox.Items.Clear();
			oComboBox.Items.AddRange(oFixed);
			foreach (string sName in ApplicationAccess.Current.ActiveCoreDocument.PageSetups.Keys) {
				oComboBox.Items.Add(new PageSetupListItem(sName));
			}
			oButtonManage.Enabled = GlobalIsWritable;
		}

		/// <summary>
		///     Applies the type; a named page setup loads the values stored under its name.
		/// </summary>
		protected void HandlePageSetupSelection(pbPageSetupTypeEnu eType)
		{
			if (eType == pbPageSetupTypeEnu.GlobalPageSetup) {
				string sName = m_oPageSetup.GetString(GLOBAL_PAGE_SETUP_SELECTED);
				PageSetupStore oValues;
				if (ApplicationAccess.Current.ActiveCoreDocument.PageSetups.TryGetValue(sName, out oValues)) {
					foreach (KeyValuePair<string, object> oEntry in oValues) {
						m_oPageSetup[oEntry.Key] = oEntry.Value;
					}
				}
				m_oPageSetup.Set(GLOBAL_PAGE_SETUP_SELECTED, sName);
			}
			m_oPageSetup.Set("UsePageSetup", (int)eType);
		}

		protected void HandlePageSetupSelection(ComboBox oComboBox, Action oShow)
		{
			int iIndex = oComboBox.SelectedIndex;
			if (iIndex >= 2) {
				m_oPageSetup.Set(GLOBAL_PAGE_SETUP_SELECTED, ((PageSetupListItem)oComboBox.SelectedItem).Name);
			}
			if (iIndex >= 0) {
				HandlePageSetupSelection((pbPageSetupTypeEnu)Math.Min(iIndex, 2));
			}
			oShow();
		}

		/// <summary>
		///     Stores the tab's values, then saves them under the selected named page setup.
		/// </summary>
		protected void HandleOnOk(ComboBox oComboBox, Action oStore)
		{
			oStore();
			if (oComboBox.SelectedIndex >= 2 && GlobalIsWritable) {
				string sName = ((PageSetupListItem)oComboBox.SelectedItem).Name;
				ApplicationAccess.Current.ActiveCoreDocument.PageSetups[sName] = new PageSetupStore(m_oPageSetup);
			}
		}

		/// <summary>
		///     Puts back the values the page setup held when it was handed over.
		/// </summary>
		protected void HandleOnCancel()
		{
			m_oPageSetup.Clear();
			foreach (KeyValuePair<string, object> oEntry in m_oHandedOver) {
				m_oPageSetup[oEntry.Key] = oEntry.Value;
			}
		}
	}

	/// <summary>
	///     Lists the document's named page setups. Add saves the print job's page setup under the typed name,
	///     Delete removes the selected one; OK keeps the changes.
	/// </summary>
	public class PageSetupManagementForm : Form
	{
		private readonly CoreDocument m_oDocument;
		private readonly SortedDictionary<string, PageSetupStore> m_oPageSetups;
		private readonly ListBox listBoxPageSetups = new ListBox { Name = "listBoxPageSetups", Bounds = new Rectangle(8, 8, 200, 160) };
		private readonly TextBox textBoxName = new TextBox { Name = "textBoxName", Bounds = new Rectangle(8, 176, 200, 20) };

		public PageSetupManagementForm(CoreDocument oDocument)
		{
			m_oDocument = oDocument;
			m_oPageSetups = new SortedDictionary<string, PageSetupStore>(oDocument.PageSetups);
			Text = "Manage Page Setups";
			ClientSize = new Size(300, 210);
			Controls.Add(listBoxPageSetups);
			Controls.Add(textBoxName);
			AddButton("buttonAdd", "Add", 174, HandleAdd);
			AddButton("buttonDelete", "Delete", 8, HandleDelete);
			Button buttonOk = AddButton("buttonOk", "OK", 40, delegate { m_oDocument.PageSetups = m_oPageSetups; });
			Button buttonCancel = AddButton("buttonCancel", "Cancel", 70, null);
			buttonOk.DialogResult = DialogResult.OK;
			buttonCancel.DialogResult = DialogResult.Cancel;
			AcceptButton = buttonOk;
			CancelButton = buttonCancel;
			ShowPageSetups();
		}

		private Button AddButton(string sName, string sText, int iTop, EventHandler oClick)
		{
			Button oButton = new Button { Name = sName, Text = sText, Bounds = new Rectangle(216, iTop, 75, 23) };
			if (oClick != null) {
				oButton.Click += oClick;
			}
			Controls.Add(oButton);
			return oButton;
		}

		private void ShowPageSetups()
		{
			listBoxPageSetups.Items.Clear();
			listBoxPageSetups.Items.AddRange(m_oPageSetups.Keys.ToArray());
		}

		private void HandleAdd(object sender, EventArgs e)
		{
			if (textBoxName.Text.Trim().Length > 0) {
				m_oPageSetups[textBoxName.Text.Trim()] = new PageSetupStore(m_oDocument.PageSetup);
				ShowPageSetups();
			}
		}

		private void HandleDelete(object sender, EventArgs e)
		{
			if (listBoxPageSetups.SelectedItem != null) {
				m_oPageSetups.Remove((string)listBoxPageSetups.SelectedItem);
				ShowPageSetups();
			}
		}
	}
}
