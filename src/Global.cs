using System;
using System.Security.Principal;
using System.Windows;

namespace Multiverse_Launcher
{
	public static class Global
	{
		//The launcher's version, compared with the update XML and handed to the game through launcher.ini
		public const int VersionMajor = 1;
		public const int VersionMinor = 0;
		public const int VersionPatch = 0;

		public static string LogHistory = "";

		//The mod whose settings the ModView window shows
		public static MainWindow.ModInfo ModView;

		private static ResourceDictionary LanguageDictionary;

		public static string CreateLog()
		{
			string log = string.Format("Multiverse Launcher log, {0}\n", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
			log += string.Format("Launcher version: {0}.{1}.{2}\n", VersionMajor, VersionMinor, VersionPatch);
			log += string.Format("OS: {0}\n", Environment.OSVersion);
			return log + LogHistory + "\n";
		}

		public static bool IsAdministrator()
		{
			using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
			{
				return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
			}
		}

		//Loads the language's texts into the application's resources, in place of the ones loaded before
		public static void SetLanguageDictionary(string lang)
		{
			if (lang != "pt" && lang != "es")
				lang = "en";
			ResourceDictionary dict = new ResourceDictionary();
			dict.Source = new Uri("/MultiverseLauncher;component/Lang/" + lang + ".xaml", UriKind.Relative);
			if (LanguageDictionary != null)
				Application.Current.Resources.MergedDictionaries.Remove(LanguageDictionary);
			Application.Current.Resources.MergedDictionaries.Add(dict);
			LanguageDictionary = dict;
		}
	}
}
