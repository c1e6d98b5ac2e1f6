using MahApps.Metro.Controls;
using Microsoft.Win32;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace Multiverse_Launcher
{
	//The launcher's own settings: its language, read by InitLanguage at the next start
	public partial class LauncherWindow : MetroWindow
	{
		private const string KeyPath = @"SOFTWARE\MultiverseLauncher";

		public LauncherWindow()
		{
			InitializeComponent();
			string lang = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
			using (RegistryKey mlkey = Registry.CurrentUser.OpenSubKey(KeyPath))
			{
				if (mlkey != null && mlkey.GetValue("Language") != null)
					lang = mlkey.GetValue("Language").ToString();
			}
			foreach (ComboBoxItem item in LanguageBox.Items)
			{
				if ((string)item.Tag == lang)
					LanguageBox.SelectedItem = item;
			}
		}

		private void BtnSave_Click(object sender, RoutedEventArgs e)
		{
			using (RegistryKey mlkey = Registry.CurrentUser.CreateSubKey(KeyPath))
			{
				mlkey.SetValue("Language", (string)((ComboBoxItem)LanguageBox.SelectedItem).Tag, RegistryValueKind.String);
			}
			Close();
		}
	}
}
