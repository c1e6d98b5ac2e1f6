// Stand-in for the MahApps.Metro package's window and tab control (the package is not served by the registry): plain WPF ones.
using System.Windows;
using System.Windows.Controls;

namespace MahApps.Metro.Controls
{
	public class MetroWindow : Window
	{
	}

	public class MetroAnimatedTabControl : TabControl
	{
	}
}
