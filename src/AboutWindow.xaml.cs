using MahApps.Metro.Controls;

namespace Multiverse_Launcher
{
	public partial class AboutWindow : MetroWindow
	{
		public AboutWindow()
		{
			InitializeComponent();
			VersionText.Text = string.Format("Version {0}.{1}.{2}", Global.VersionMajor, Global.VersionMinor, Global.VersionPatch);
		}
	}
}
