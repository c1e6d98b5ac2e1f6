using MahApps.Metro.Controls;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Multiverse_Launcher
{
	//The mod in Global.ModView: its details, and its settings controls as its mod.ini describes them
	public partial class ModView : MetroWindow
	{
		private Ini.IniFile ModIni;
		private Dictionary<string, Control> Controls = new Dictionary<string, Control>();

		public ModView()
		{
			InitializeComponent();
			MainWindow.ModInfo mod = Global.ModView;
			ModIni = new Ini.IniFile(mod.Path + "\\mod.ini");
			Title = mod.Title;
			ModTitle.Text = mod.Title;
			ModAuthor.Text = "Author: " + mod.Author;
			ModVersion.Text = "Version: " + mod.Version;
			ModDescription.Text = mod.FullDescription;

			foreach (string url in mod.Links)
			{
				Hyperlink link = new Hyperlink(new Run(url));
				link.Click += (s, e) => Process.Start(url);
				LinksPanel.Children.Add(new TextBlock(link));
			}

			for (int i = 0; i < mod.NumComboBoxes; i++)
			{
				ComboBox box = new ComboBox();
				foreach (string item in ModIni.Read("Items", "ComboBox" + i).Split(','))
				{ box.Items.Add(item.Trim()); }
				int index;
				int.TryParse(ModIni.Read("Value", "ComboBox" + i), out index);
				box.SelectedIndex = index;
				AddControl("ComboBox" + i, box);
			}
			for (int i = 0; i < mod.NumSliders; i++)
			{
				Slider slider = new Slider { IsSnapToTickEnabled = true, TickFrequency = 1, AutoToolTipPlacement = System.Windows.Controls.Primitives.AutoToolTipPlacement.TopLeft };
				slider.Minimum = ReadNumber("Min", "Slider" + i);
				slider.Maximum = ReadNumber("Max", "Slider" + i);
				slider.Value = ReadNumber("Value", "Slider" + i);
				AddControl("Slider" + i, slider);
			}
			for (int i = 0; i < mod.NumTextBoxes; i++)
			{
				AddControl("TextBox" + i, new TextBox { Text = ModIni.Read("Value", "TextBox" + i) });
			}
			for (int i = 0; i < mod.NumCheckBoxes; i++)
			{
				bool value = string.Equals(ModIni.Read("Value", "CheckBox" + i), "true", StringComparison.OrdinalIgnoreCase);
				AddControl("CheckBox" + i, new CheckBox { IsChecked = value });
			}
		}

		private double ReadNumber(string key, string section)
		{
			double number;
			double.TryParse(ModIni.Read(key, section), NumberStyles.Float, CultureInfo.InvariantCulture, out number);
			return number;
		}

		private void AddControl(string section, Control control)
		{
			ControlsPanel.Children.Add(new Label { Content = ModIni.Read("Label", section) });
			ControlsPanel.Children.Add(control);
			Controls.Add(section, control);
		}

		private void BtnSave_Click(object sender, RoutedEventArgs e)
		{
			foreach (KeyValuePair<string, Control> pair in Controls)
			{
				string value;
				if (pair.Value is ComboBox box)
				{ value = Convert.ToString(box.SelectedIndex); }
				else if (pair.Value is Slider slider)
				{ value = Convert.ToString(slider.Value, CultureInfo.InvariantCulture); }
				else if (pair.Value is TextBox text)
				{ value = text.Text; }
				else
				{ value = ((CheckBox)pair.Value).IsChecked == true ? "true" : "false"; }
				ModIni.Write("Value", value, pair.Key);
			}
			Close();
		}
	}
}
