using System.Windows;

namespace Multiverse_Launcher
{
	public partial class App : Application
	{
	}
}
