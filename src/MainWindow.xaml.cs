/*
 * Code-behind for the launcher's main window. The constructor pins the working directory to the
 * executable's folder, records the launcher in the current user's registry hive, creates the
 * Multiverse folder tree, loads or creates launcher.ini and ddraw.ini, and fills the campaign
 * library from numbered GameData folders before handling command-line pack installs or downloads.
 * Library holds two lists kept index-aligned with LibraryList's items, and Campaign holds the
 * entry currently shown, so most Play and uninstall paths depend on those three staying in step.
 * Playing writes settings, starts the game executable, injects the DLL, resumes it and polls the
 * process every two seconds. The mods tab scans Mods subfolders for mod.ini, fills the fixed
 * ModCardN cards by index, and enables mods listed in mods.cfg.
 */
using CE;
using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;
using Microsoft.Win32;
using SharpCompress.Archives;
using SharpCompress.Common;
using SharpCompress.Readers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Xml;

namespace Multiverse_Launcher
{
	public partial class MainWindow : MetroWindow
	{
		/// <summary>
		/// Name suffix for the machine-wide mutex created in CheckMutex.
		/// </summary>
		static string appGuid = "H9234-AS41024J-DKW41MSD-ZXCMRM23453-2JT2JSDK3";
		private static Mutex mutex;
		/// <summary>
		/// Campaign shown on the Play tab, set by LoadCampaign from a folder's info.json. While it
		/// is null, GameStatus and the play button fall back to the "browse packs" mode.
		/// </summary>
		private CampaignInfo Campaign;
		/// <summary>
		/// Shared across the window. Entries are appended in AddToLibrary and removed in
		/// UninstallCampaign, always at the same position in both lists and in LibraryList.Items.
		/// </summary>
		private static CLibrary Library = new CLibrary();
		/// <summary>
		/// Two parallel lists: position i describes LibraryList item i, and RealSlot[i] is the
		/// numeric GameData folder holding it. For example, folders 0 and 3 give RealSlot [0, 3] in
		/// enumeration order, so list index 1 loads folder 3.
		/// </summary>
		public class CLibrary
		{
			public List<int> RealSlot = new List<int>();
			public List<CampaignInfo> Campaign = new List<CampaignInfo>();
		};
		/// <summary>
		/// Shape of a campaign's info.json, read with System.Text.Json. Property names must match
		/// the JSON keys, because the default deserializer options are used and matching is
		/// case-sensitive.
		/// </summary>
		public class CampaignInfo
		{
			public string Title { get; set; }
			public string Description { get; set; }
			public string Credits { get; set; }
			public string Packer { get; set; }
			public string Download { get; set; }
			public List<string> Youtube { get; set; }
			public List<string> Images { get; set; }
			public int Difficulty { get; set; }
			public string Version { get; set; }
			public string ReleaseDate { get; set; }
			public int Levels { get; set; }
			public bool Lua { get; set; }
			public bool SoundEngine { get; set; }
			public int Future1 { get; set; }
			public int Future2 { get; set; }
			public string Future3 { get; set; }
		};
		/// <summary>
		/// Title read from launcher.ini at startup. AddToLibrary selects the entry whose title
		/// equals it, so the last-played campaign is reselected.
		/// </summary>
		string LastCampaign;
		/// <summary>
		/// user.ini in the profile folder. It holds play time and last-played date per campaign,
		/// using the campaign title as the section, plus the date of the last update check.
		/// </summary>
		private Ini.IniFile UserIni;
		/// <summary>
		/// launcher.ini next to the executable, holding launcher, game, sound, graphics and tribe
		/// settings under the section names below.
		/// </summary>
		Ini.IniFile SettingsIni;
		/// <summary>
		/// ddraw.ini next to the executable. Every value the launcher touches lives under the
		/// "poptbm" section.
		/// </summary>
		Ini.IniFile DDrawIni;
		private const string _l = "Launcher";
		private const string _g = "Game";
		private const string _s = "Sound";
		private const string _gr = "Graphics";
		private const string _sa = "Spell Arranger";
		private const string _te = "Terrain Editor";
		private const string _dev = "Develop";
		/// <summary>
		/// Per-user data folder under the profile directory, holding user.ini, crash_dumps and the
		/// Installers download cache.
		/// </summary>
		private string UserPath;
		/// <summary>
		/// Recreated by InitGameStatusTimer on each launch. Its tick handler unsubscribes itself
		/// once the play button no longer shows the running label.
		/// </summary>
		private DispatcherTimer GameStatusTimer;
		/// <summary>
		/// Ceiling for the backdrop rectangle's opacity during LibraryFadeIn. The list itself fades
		/// up to 1.
		/// </summary>
		private float RectMaxOpacity = 0.75f;
		/// <summary>
		/// Set while LibraryFadeOut runs, so that any LibraryFadeIn loop already in progress stops
		/// instead of fighting the fade-out.
		/// </summary>
		private bool LibraryFading = false;
		/// <summary>
		/// One context menu shared by every mod cog button. Items are added once in
		/// BtnModsManager_Click, and ModCogButtonDown relabels Items[0], so the toggle entry must
		/// stay first.
		/// </summary>
		ContextMenu ModCM = new ContextMenu();
		/// <summary>
		/// LibraryList index of the most recent right-click, read by the library context menu
		/// handlers. A value of -1 means no item has been right-clicked yet.
		/// </summary>
		private static int LastLibraryContextIndex = -1;
		/// <summary>
		/// True while a right-click on a library item is pending, so LibraryFadeOut leaves the list
		/// visible while its context menu is open.
		/// </summary>
		private static bool RightClickedLibrary = false;
		/// <summary>
		/// Guards the one-time context menu build and mod scan in BtnModsManager_Click.
		/// </summary>
		private bool ModsListInited = false;

		public MainWindow()
		{
			// Every relative path in this class depends on this, including
			// File.Create("launcher.ini") in CheckSettings and the Resource/DefaultBG.png image
			// URIs, so it must run first.
			Directory.SetCurrentDirectory(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
			// Both ini objects are created before InitializeComponent because CheckSettings reads
			// and writes them and then pushes their values into the controls.
			SettingsIni = new Ini.IniFile(Environment.CurrentDirectory + "\\launcher.ini");
			DDrawIni = new Ini.IniFile(Environment.CurrentDirectory + "\\ddraw.ini");
			try
			{
				// Named controls stay null until this call connects them, so nothing below may run
				// before it.
				InitializeComponent();

				//check if another launcher process exists, and kill it
				Process[] procs = Process.GetProcessesByName(AppDomain.CurrentDomain.FriendlyName.Remove(AppDomain.CurrentDomain.FriendlyName.Length - 4));
				// The process name is the domain's friendly name minus its last four characters,
				// so "MultiverseLauncher.exe" becomes "MultiverseLauncher". With more than one
				// match, the first one that is not this process is killed, so the newest launcher
				// is the one that keeps running.
				if (procs.Length > 1)
				{
					procs.Where(p => p.Id != Process.GetCurrentProcess().Id).First().Kill(); //force kill prev proc
				}

				// Opened writable and created when missing, so the values below can be written on
				// a first run.
				RegistryKey mlkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\MultiverseLauncher", true);
				if (mlkey == null)
					mlkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\MultiverseLauncher");
				mlkey.SetValue("FName", AppDomain.CurrentDomain.FriendlyName, RegistryValueKind.String); //sets general key, for getting from registry, regardless of launcher name filename
				mlkey.SetValue("EXE", Process.GetCurrentProcess().ProcessName, RegistryValueKind.String);
				mlkey.SetValue("Path", Environment.CurrentDirectory, RegistryValueKind.String);
				// CheckVersion later reads this value back from the registry to find the version
				// document.
				mlkey.SetValue("UpdateXML", "https://launcher-hub.example/wp-content/multiverse/version.xml", RegistryValueKind.String);
				// CreateProtocol does nothing unless the process runs as administrator.
				CreateProtocol(Environment.CurrentDirectory);
				mlkey.Close();

				// The language dictionary must be loaded before any FindResource text lookup,
				// including the error message in LoadSettings, which CheckSettings can reach.
				InitLanguage();

				// CreateDirectory does nothing for folders that already exist, so this is safe to
				// repeat on every start.
				Directory.CreateDirectory(Environment.CurrentDirectory + "\\Multiverse");
				Directory.CreateDirectory(Environment.CurrentDirectory + "\\Multiverse\\GameData");
				Directory.CreateDirectory(Environment.CurrentDirectory + "\\Multiverse\\Logs");
				Directory.CreateDirectory(Environment.CurrentDirectory + "\\Multiverse\\Temp");
				Directory.CreateDirectory(Environment.CurrentDirectory + "\\Multiverse\\Replays");
				Directory.CreateDirectory(Environment.CurrentDirectory + "\\Multiverse\\Mods");
				Directory.CreateDirectory(Environment.CurrentDirectory + "\\Multiverse\\Data");
				// File.Create truncates, so dummy.lua is reset to an empty file on every start.
				File.Create(Environment.CurrentDirectory + "\\Multiverse\\dummy.lua").Close();

				// Loads or creates both ini files and fills the settings controls before any
				// campaign can be launched.
				CheckSettings();
				// DebugText stays hidden but keeps collecting trace lines below.
				DebugText.Visibility = System.Windows.Visibility.Hidden;

				UserPath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "\\.Multiverse";
				Directory.CreateDirectory(UserPath);

				// Stores where the launcher lives under the General section of user.ini.
				UserIni = new Ini.IniFile(UserPath + "\\user.ini");
				UserIni.Write("LauncherPath", Environment.CurrentDirectory, "General");

				Directory.CreateDirectory(UserPath + "\\crash_dumps");
				Directory.CreateDirectory(UserPath + "\\Installers");

				// Registers Windows Error Reporting local dumps for the game executable. The
				// registry view is chosen from the OS bitness, so a 64-bit OS gets the 64-bit hive
				// even from a 32-bit process. DumpCount limits the folder to five dumps. This runs
				// only as administrator, because it writes to the local machine hive.
				if (Global.IsAdministrator() == true)
				{
					//create crash-dumps folder key
					RegistryView registryView = RegistryView.Registry64;
					if (Environment.Is64BitOperatingSystem == false)
					{
						registryView = RegistryView.Registry32;
					}
					using (RegistryKey hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, registryView))
					using (RegistryKey key = hklm.CreateSubKey(@"SOFTWARE\Microsoft\Windows\Windows Error Reporting\LocalDumps\popTBM.exe", true))
					{
						key.SetValue("DumpFolder", UserPath + "\\crash_dumps");
						key.SetValue("DumpCount", 5);
						key.SetValue("DumpType", 1);
					}
				}

				MainTab.SelectedIndex = 0;
				LauncherBackgroundImage.Source = new BitmapImage(new Uri(@"Resource/DefaultBG.png", UriKind.Relative));
				// Runs as async void, so its dialogs appear later while the constructor carries
				// on. Exceptions raised after its first await do not reach the catch below.
				AsyncValidation();
				// Must run before ResolveArguments, because ExtractZIP's duplicate check selects
				// the matching LibraryList entry.
				InitLibrary();

				//process arguments
				(ArgResolveResult argResult, string argFilepath) = ResolveArguments();

				// Only PathNotFound can be produced by ResolveArguments. The message dialog is
				// shown without blocking the constructor.
				if (argResult == ArgResolveResult.PathNotFound)
				{ AsyncArgsError("Could not find file:\n" + argFilepath); }
				else if (argResult == ArgResolveResult.InvalidInstaller)
				{ AsyncArgsError("This is not a valid Multiverse Installer!\n" + argFilepath); }

				// AddToLibrary may already have selected the last-played campaign. Otherwise list
				// index 0 is used, translated to its folder through RealSlot.
				if (LibraryList.Items.Count > 0)
				{
					int index = (LibraryList.SelectedIndex >= 0) ? LibraryList.SelectedIndex : 0;
					DebugText.Text += "LoadCampaign(" + index + ")\n";
					LoadCampaign(Library.RealSlot[index]);
					// Setting SelectedIndex raises LibraryList_SelectionChanged, which calls
					// LoadCampaign a second time for the same folder.
					if (LibraryList.SelectedIndex == -1) { LibraryList.SelectedIndex = 0; }
				}
				else
				{
					InitEmptyLibrary();
				}
				// Performs the network check at most once per calendar day.
				CheckVersion();
				for (int i = 0; i < LibraryList.Items.Count; i++)
				{
					DebugText.Text += "Library Index: " + i + " , Real Slot: " + Library.RealSlot[i] + "\n";
				}
			}
			catch (Exception ex)
			{
				// Any startup failure writes the crash log to the desktop, shows the exception
				// text, and ends the process with exit code 0.
				CreateCrashLog(ex.ToString());
				MessageBox.Show(ex.ToString());
				Environment.Exit(0);
			}
		}

		/// <summary>
		/// Prepends Global.CreateLog's header to the error text, overwrites MLCrashLog.log on the
		/// desktop, and opens it with the shell's default handler.
		/// </summary>
		private void CreateCrashLog(string error)
		{
			string clog = Global.CreateLog();
			clog += error;
			File.WriteAllText(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\MLCrashLog.log", clog);
			Process.Start(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\MLCrashLog.log");
		}

		//Protocol to launch Multiverse from the browser
		private void CreateProtocol(string path)
		{
			// Registers a MultiverseLauncher: URL scheme under HKEY_CLASSES_ROOT, which needs
			// administrator rights. The command passes the whole URL as %1, and ResolveArguments
			// strips the scheme prefix from it again. The executable name in the command is fixed,
			// not taken from this process.
			if (Global.IsAdministrator())
			{
				RegistryKey rk = Registry.ClassesRoot; //"MultiverseLauncher"
				RegistryKey sk1 = rk.OpenSubKey("MultiverseLauncher", true);
				if (sk1 == null)
					sk1 = rk.CreateSubKey("MultiverseLauncher");
				if (sk1 != null)
				{
					// The empty "URL Protocol" value is what marks the key as a URL scheme
					// handler.
					sk1.SetValue("", "URL: MultiverseLauncher Protocol"); //Default value
					sk1.SetValue("URL Protocol", "");
					sk1 = sk1.CreateSubKey(@"shell\open\command");
					sk1.SetValue("", path + "\\MultiverseLauncher.exe %1");
				}
				sk1.Close();
			}
		}

		/// <summary>
		/// Resets attributes to Normal on the root, on its direct entries, and on every entry of
		/// every subdirectory before a recursive delete. Read-only entries would otherwise make
		/// Directory.Delete throw.
		/// </summary>
		public static void DirectoryDeleteAll(string directoryPath)
		{
			var directory = new DirectoryInfo(directoryPath) { Attributes = FileAttributes.Normal };

			foreach (var info in directory.GetFileSystemInfos())
			{
				info.Attributes = FileAttributes.Normal;
			}
			foreach (string f in Directory.GetDirectories(directoryPath, "*", SearchOption.AllDirectories))
			{
				DirectoryInfo di = new DirectoryInfo(f);
				di.Attributes = FileAttributes.Normal;
				foreach (System.IO.FileSystemInfo fsi in di.GetFileSystemInfos())
				{
					fsi.Attributes = FileAttributes.Normal;
				}
			}
			Directory.Delete(directoryPath, true);
		}

		/// <summary>
		/// Recurses into children first, so each subtree is cleared by its own DirectoryDeleteAll
		/// call before the parent's. On IOException or UnauthorizedAccessException it retries
		/// exactly once, and a second failure propagates to the caller.
		/// </summary>
		private static void DeleteDirectory(string path)
		{
			foreach (string directory in Directory.GetDirectories(path))
			{
				DeleteDirectory(directory);
			}
			try
			{
				DirectoryDeleteAll(path);
			}
			catch (IOException)
			{
				DirectoryDeleteAll(path);
			}
			catch (UnauthorizedAccessException)
			{
				DirectoryDeleteAll(path);
			}
		}

		/// <summary>
		/// Missing files are ignored. The read-only attribute is cleared first, because File.Delete
		/// refuses read-only files.
		/// </summary>
		private void DeleteFile(string filePath)
		{
			if (File.Exists(filePath))
			{
				File.SetAttributes(filePath, FileAttributes.Normal);
				File.Delete(filePath);
			}
		}

		/// <summary>
		/// Tries an exclusive read open. Any IOException, such as a sharing violation, counts as
		/// locked. Other exceptions, such as UnauthorizedAccessException, propagate to the caller.
		/// </summary>
		protected virtual bool IsFileLocked(FileInfo file)
		{
			try
			{
				using (FileStream stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None))
				{
					stream.Close();
				}
			}
			catch (IOException)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Fire-and-forget message dialog. Callers return immediately without waiting for the user
		/// to close it.
		/// </summary>
		private async void Error(string error)
		{
			await DialogManager.ShowMessageAsync(this, "Multiverse", error);
		}

		/// <summary>
		/// Injects the DLL from the launcher folder into the named process and reduces the result
		/// to a bool. displayError decides whether each failure kind shows its localized message,
		/// and any unlisted result counts as failure.
		/// </summary>
		private bool InjectProcess(string process, bool displayError)
		{
			DllInjectionResult result = Injector.GetInstance.Inject(process, Environment.CurrentDirectory + "\\Populous.dll");
			switch (result)
			{
				case DllInjectionResult.DllNotFound:
					{
						if (displayError)
						{
							Error(FindResource("lngDLLNotFound").ToString());
						}
						return false;
					}
				case DllInjectionResult.GameProcessNotFound:
					{
						if (displayError)
						{
							Error(FindResource("lngProcessNotFound").ToString());
						}
						return false;
					}
				case DllInjectionResult.InjectionFailed:
					{
						if (displayError)
						{
							Error(FindResource("lngInjectionFailed").ToString());
						}
						return false;
					}
				case DllInjectionResult.Success:
					{
						return true;
					}
				default:
					{
						return false;
					}
			}
		}

		/// <summary>
		/// The play button's label doubles as state. Other methods compare it with the lngRunning
		/// text to decide whether the game is running.
		/// </summary>
		private void GameStatus()
		{
			if (Campaign != null)
			{
				// Any process with this name counts, including one started outside the launcher.
				Process[] procs = Process.GetProcessesByName("popTBM");
				if (procs.Length != 0)
				{
					btnPlay.Content = FindResource("lngRunning").ToString();
				}
				else
				{
					if (btnPlay.Content.ToString() == FindResource("lngRunning").ToString())
					{ GetPlayCount(); } //This process was just closed, so we update some countdown values
					// Re-enables the button in both idle modes, because a launch attempt may have
					// left it disabled.
					btnPlay.IsEnabled = true;
					btnPlay.Content = FindResource("lngPlay").ToString();
				}
			}
			else
			{
				btnPlay.IsEnabled = true;
				btnPlay.Content = FindResource("lngBrowsePacks").ToString();
			}
		}

		/// <summary>
		/// Keeps polling every tick while the label reads running. Once it does not, the handler
		/// unsubscribes itself, so later ticks call nothing.
		/// </summary>
		private void GameStatusTick(object sender, EventArgs e)
		{
			if (btnPlay.Content.ToString() == FindResource("lngRunning").ToString()) //check if we can stop the timer
			{
				GameStatus();
			}
			else
			{ GameStatusTimer.Tick -= GameStatusTick; }
		}

		/// <summary>
		/// Two-second polling interval. A new timer is created on every launch.
		/// </summary>
		public void InitGameStatusTimer()
		{
			GameStatusTimer = new DispatcherTimer();
			GameStatusTimer.Tick += new EventHandler(GameStatusTick);
			GameStatusTimer.Interval = new TimeSpan(0, 0, 2); //update every 2 seconds
			GameStatusTimer.Start();
		}

		/// <summary>
		/// Precondition: a library item is selected. With SelectedIndex -1, the list indexer throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		private int CurrentSlot()
		{
			return Library.RealSlot[LibraryList.SelectedIndex];
		}

		/// <summary>
		/// Resets both labels first, so values from the previously shown campaign never carry over,
		/// even when nothing is recorded. Keys are read from the section named after the campaign
		/// title, and an empty string means the key is absent.
		/// </summary>
		private void GetPlayCount()
		{
			CITimePlayed.Content = "N/A";
			CILastPlayed.Content = FindResource("lngNever").ToString();
			if (Campaign == null) { return; }

			string day = UserIni.Read("LastPlayedDay", Campaign.Title);
			string month = UserIni.Read("LastPlayedMonth", Campaign.Title);
			string year = UserIni.Read("LastPlayedYear", Campaign.Title);

			string seconds = UserIni.Read("Seconds", Campaign.Title);
			string minutes = UserIni.Read("Minutes", Campaign.Title);
			string hours = UserIni.Read("Hours", Campaign.Title);
			// With hours above zero, 1, 5 and 3 give "1h 5m 3s.". Otherwise the hours are dropped:
			// "5m 3s.".
			if (hours != "" && minutes != "" && seconds != "")
			{
				if (Convert.ToInt32(hours) > 0)
				{
					CITimePlayed.Content = string.Format("{0}h {1}m {2}s.", hours, minutes, seconds);
				}
				else
				{
					CITimePlayed.Content = string.Format("{0}m {1}s.", minutes, seconds);
				}

			}
			// All three date parts must be present. The stored month is 0-based and the year is
			// stored as an offset from 1900.
			if (day != "" && month != "" && year != "")
			{
				int d = Convert.ToInt32(day);
				int m = Convert.ToInt32(month);
				int y = Convert.ToInt32(year);
				m++;        //Months start from 0
				y += 1900;  //stored year is 2019-1900 = 119, fix that
				DateTime lastPlayed = new DateTime(y, m, d);
				DateTime today = DateTime.Now;
				// lastPlayed is midnight and now is later the same day, so the span is under one
				// day and Days is 0, which shows "Today". Months are counted as whole 30-day
				// blocks, truncated: 45 days gives "1 Month Ago" and 65 gives "2 Months Ago".
				int elapsedDays = (lastPlayed - today).Days;
				elapsedDays *= -1;  //number will be negative, so reverse it
				if (elapsedDays >= 30)
				{
					int mon = elapsedDays / 30;
					if (mon == 1)
					{ CILastPlayed.Content = "1 Month Ago"; }
					else
					{ CILastPlayed.Content = string.Format("{0} Months Ago", mon); }
				}
				else if (elapsedDays == 0)
				{
					CILastPlayed.Content = FindResource("lngToday").ToString();
				}
				else if (elapsedDays == 1)
				{
					CILastPlayed.Content = FindResource("lngYesterday").ToString();
				}
				else
				{
					CILastPlayed.Content = string.Format("{0} Days Ago", elapsedDays);
				}
				// The suffix uses the corrected values, so it shows a 1-based month and a
				// four-digit year.
				CILastPlayed.Content += string.Format(" ({0}.{1}.{2})", d, m, y);
			}

		}

		/// <summary>
		/// index is the GameData folder number (a RealSlot value), not a LibraryList index. When
		/// info.json is missing, it returns early and leaves the previous Campaign and the UI
		/// unchanged.
		/// </summary>
		private void LoadCampaign(int index)
		{
			string savePath = Environment.CurrentDirectory + "\\Multiverse\\GameData\\" + index + "\\info.json";
			if (!File.Exists(savePath))
				return;
			string data = File.ReadAllText(savePath);
			Campaign = JsonSerializer.Deserialize<CampaignInfo>(data);

			if (Campaign.Images.Count > 0 && Directory.Exists(Environment.CurrentDirectory + "\\Multiverse\\GameData\\" + index + "\\Images"))
			{
				// Random.Next's upper bound is exclusive, so the pick is always a valid position
				// in Images.
				int pickNum = new Random().Next(0, Campaign.Images.Count);
				BitmapImage bsource = new BitmapImage();
				bsource.BeginInit();
				// OnLoad decodes the whole image at EndInit and releases the file, so the campaign
				// folder can later be deleted without this image holding it open.
				bsource.CacheOption = BitmapCacheOption.OnLoad;
				// Entries in Images are file names without extension, and .png is appended here.
				bsource.UriSource = new Uri(Environment.CurrentDirectory + "\\Multiverse\\GameData\\" + index + "\\Images" + "\\" + Campaign.Images[pickNum] + ".png", UriKind.Absolute);
				bsource.EndInit();
				LauncherBackgroundImage.Source = bsource;
			}
			else
			{
				LauncherBackgroundImage.Source = new BitmapImage(new Uri(@"Resource/DefaultBG.png", UriKind.Relative));
			}

			CITitle.Text = Campaign.Title;
			CIStory.Text = Campaign.Description;
			CIVersion.Content = Campaign.Version;
			CIReleaseDate.Content = Campaign.ReleaseDate;
			CIPacker.Content = Campaign.Packer;
			CICredits.Content = Campaign.Credits;
			CIDifficulty.Value = Campaign.Difficulty;

			// Re-enables the controls that InitEmptyLibrary disables, so switching from an empty
			// library to an installed campaign restores them.
			btnPlay.Content = FindResource("lngPlay").ToString();
			btnPlay.IsEnabled = true;
			btnPlayUninstall.IsEnabled = true;
			btnPlayWatchYoutube.IsEnabled = true;

			PlayOverview.IsExpanded = true;
			PlayOverview.Visibility = System.Windows.Visibility.Visible;
			StoryOverview.Header = FindResource("lngStory").ToString();

			GetPlayCount();
		}

		/// <summary>
		/// path must be a numbered GameData folder. The slot is parsed from its last segment, so a
		/// path ending in "\GameData\3" gives 3, and a non-numeric name leaves the slot at 0.
		/// Folders without info.json are rejected without touching any list.
		/// </summary>
		private bool AddToLibrary(string path)
		{
			string info = path + "\\info.json";
			if (!File.Exists(info))
			{
				return false;
			}

			int slot = 0;
			string data = File.ReadAllText(info);
			int nameStart = path.LastIndexOf(@"\") + 1;
			Int32.TryParse(path.Substring(nameStart, path.Length - nameStart), out slot);


			// The three appends below must stay together and in this order, so that index i means
			// the same campaign in RealSlot, Campaign and LibraryList.
			Library.RealSlot.Add(slot);
			Library.Campaign.Add(JsonSerializer.Deserialize<CampaignInfo>(data));
			LibraryList.Items.Add(Library.Campaign.Last().Title);
			// If several titles match LastCampaign, the last one added stays selected.
			if (Library.Campaign.Last().Title == LastCampaign) { LibraryList.SelectedIndex = LibraryList.Items.Count - 1; }
			//Log lines
			Global.LogHistory += string.Format("\nAdded campaign: {0}\n", Library.Campaign.Last().Title);
			Global.LogHistory += string.Format("LibraryListIndex: {0}, RealSlot: {1}\n", LibraryList.Items.Count - 1, slot);
			return true;
		}

		private void InitLibrary()
		{
			// Read before the scan, because AddToLibrary compares each title with it.
			LastCampaign = SettingsIni.Read("LastCampaign", _l);
			//loop gamedata directory for all folders with numbers, and init the game library
			foreach (string s in Directory.GetDirectories(Environment.CurrentDirectory + "\\Multiverse\\GameData\\", "*", SearchOption.AllDirectories).Where(f => Regex.IsMatch(f, @"[\\\/]\d+$")).ToList())
			{
				// The scan uses AllDirectories, so any folder at any depth whose name is all
				// digits matches, including one inside an Images folder. AddToLibrary rejects
				// those that lack an info.json.
				AddToLibrary(s); //s = folder path
			}
		}

		/// <summary>
		/// Placeholder state for an empty library. The "browse packs" label switches
		/// BtnPlayGame_Click and GameStatus into their website mode.
		/// </summary>
		private void InitEmptyLibrary()
		{
			CITitle.Text = "Populous: The Beginning";
			CILastPlayed.Content = FindResource("lngNever").ToString();
			CITimePlayed.Content = "N/A";
			StoryOverview.Header = "";
			CIStory.Text = FindResource("lngEmptyLibrary").ToString() + "\n\n" + FindResource("lngToStartPlaying");
			btnPlay.Content = FindResource("lngBrowsePacks").ToString();
			btnPlayUninstall.IsEnabled = false;
			btnPlayWatchYoutube.IsEnabled = false;
			PlayOverview.IsExpanded = false;
			PlayOverview.Visibility = System.Windows.Visibility.Hidden;
			LauncherBackgroundImage.Source = new BitmapImage(new Uri(@"Resource/DefaultBG.png", UriKind.Relative));
		}

		/// <summary>
		/// Resolves an archive entry key under baseDirectory and returns null if the normalized
		/// result lies outside it. With base C:\L\Mods and key "a/../../x", the target is C:\L\x,
		/// which lacks the "C:\L\Mods\" prefix, so null is returned. The separator appended to root
		/// also stops a sibling folder such as Mods2 from passing the prefix test.
		/// </summary>
		private static string GetExtractionPath(string baseDirectory, string entryKey)
		{
			string root = Path.GetFullPath(baseDirectory).TrimEnd('\\', '/') + "\\";
			string target = Path.GetFullPath(root + entryKey);
			return target.StartsWith(root, StringComparison.OrdinalIgnoreCase) ? target : null;
		}

		private async Task<bool> ExtractFinal(string zipPath, string newDirectory)
		{
			int progress = 0;
			using (var archive = ArchiveFactory.Open(zipPath))
			{
				// The async lambda is a Func<Task>, so Dispatcher.Invoke returns that task and the
				// await waits for the whole dialog and extraction sequence on the UI thread.
				await this.Dispatcher.Invoke(async () =>
				{
					ProgressDialogController controller = await this.ShowProgressAsync(FindResource("lngInstallingPack").ToString(), FindResource("lngPleaseWait").ToString());
					// The maximum is the total entry count, and every entry, including skipped
					// ones, advances progress, so the bar reaches the end.
					controller.Maximum = archive.Entries.Count();
					controller.Minimum = 0;
					// Extraction runs on the thread pool while the UI thread keeps the dialog
					// responsive. The controller's setters are called from this worker.
					Task extraction = Task.Run(() =>
					{
						var reader = archive.ExtractAllEntries();
						while (reader.MoveToNextEntry())
						{
							string entryPath = GetExtractionPath(newDirectory, reader.Entry.Key);
							// Entries that would land outside newDirectory are counted but not
							// written.
							if (entryPath == null)
							{
								controller.SetProgress(++progress);
								continue;
							}
							if (!reader.Entry.IsDirectory)
							{
								controller.SetMessage(FindResource("lngExtractingFile").ToString() + ":\n" + reader.Entry.Key);
								// entryPath is already a full file path, so ExtractFullPath is
								// false, and Overwrite replaces files that already exist.
								reader.WriteEntryToFile(entryPath, new ExtractionOptions()
								{
									ExtractFullPath = false,
									Overwrite = true
								});
							}
							else
							{
								controller.SetMessage(FindResource("lngCreatingDirectory").ToString() + ":\n" + reader.Entry.Key);
								Directory.CreateDirectory(entryPath);
							}
							controller.SetProgress(++progress);
						}
					});
					await Task.WhenAny(extraction); //waits without throwing, so that the dialog closes when the extraction fails too
					await controller.CloseAsync();
					// Awaiting the finished task again rethrows an extraction exception.
					// ExtractZIP's continuation sees this as a faulted task.
					await extraction;
				});
			}
			return true;
		}

		/// <summary>
		/// Validates a pack and picks its folder synchronously, then starts the extraction in the
		/// background and returns OK before the extraction finishes. The caller sees any later
		/// failure only through the crash log.
		/// </summary>
		private ZIPResult ExtractZIP(string zipPath)
		{
			// The regex removes a double quote that is followed by a non-whitespace character, so
			// a leading quote as in "C:\x.pack" is stripped while a trailing quote is kept.
			zipPath = Regex.Replace(zipPath, "\\\"(?=\\S)", "");
			// Only top-level folders named with digits are taken here, unlike the recursive scan
			// in InitLibrary.
			var gamedata = Directory.GetDirectories(Environment.CurrentDirectory + "\\Multiverse\\GameData\\", "*", SearchOption.TopDirectoryOnly).Where(f => Regex.IsMatch(f, @"[\\\/]\d+$")).ToList();
			Directory.CreateDirectory(Environment.CurrentDirectory + "\\Multiverse\\Temp");
			// Removes a leftover tmp.json, so a stale copy cannot make the result below true.
			DeleteFile(Environment.CurrentDirectory + "\\Multiverse\\Temp\\tmp.json");
			if (!File.Exists(zipPath))
			{
				Global.LogHistory += "[ExtractZIP] Cannot find file @ path\n" + zipPath + "\n";
				return ZIPResult.ZipNotFound;
			}

			bool result = false;
			string name = "";
			using (var archive = ArchiveFactory.Open(zipPath))
			{
				var reader = archive.ExtractAllEntries();
				while (reader.MoveToNextEntry())
				{
					// Only an info.json at the archive root matches, because the key must equal
					// "info.json" exactly. A nested copy does not count.
					if (!reader.Entry.IsDirectory && reader.Entry.Key == "info.json")
					{
						reader.WriteEntryToFile(Environment.CurrentDirectory + "\\Multiverse\\Temp\\tmp.json", null);
						result = true;
						break;
					}
				}
			}
			if (result == false)
			{ return ZIPResult.MissingJSON; }

			List<int> nodes = new List<int>();
			// The duplicate check runs only when numbered folders exist. A pack counts as
			// installed when both its title and its version equal those of an existing folder, so
			// a new version of the same title installs beside the old one.
			if (gamedata.Count != 0)
			{
				string data = File.ReadAllText(Environment.CurrentDirectory + "\\Multiverse\\Temp\\tmp.json");
				DeleteFile(Environment.CurrentDirectory + "\\Multiverse\\Temp\\tmp.json");
				CampaignInfo tinfo = JsonSerializer.Deserialize<CampaignInfo>(data);
				name = tinfo.Title;
				string version = tinfo.Version;

				int slot = 0;
				int nameStart;
				foreach (string s in gamedata)
				{
					nameStart = s.LastIndexOf(@"\") + 1;
					if (Int32.TryParse(s.Substring(nameStart, s.Length - nameStart), out slot))
					{
						nodes.Add(slot);
						// Each numbered folder's info.json is read directly. A missing one throws,
						// and InstallPack's catch receives the exception.
						CampaignInfo info = JsonSerializer.Deserialize<CampaignInfo>(File.ReadAllText(s + "\\info.json"));
						if (info.Title == name && info.Version == version)
						{
							result = false;
							break;
						}
					}
				}
				if (result == false)//campaign is already installed!
				{
					// Selecting the matching title lets InstallPack's reinstall prompt uninstall
					// the right entry, since it uses LibraryList.SelectedIndex.
					for (int i = 0; i < Library.Campaign.Count; i++)
					{
						if (Library.Campaign[i].Title == tinfo.Title)
						{
							LibraryList.SelectedIndex = i;
						}
					}
					return ZIPResult.AlreadyInstalled;
				}
				nodes.Sort();
			}
			else
			{ nodes.Add(-1); }

			//new directory to create
			int newFolderIndex = nodes.Last() + 1;
			// Takes the first free folder number in the sorted list. [0,1,3] gives 2. [0,1,2] has
			// no gap and keeps Last()+1 = 3. For an empty GameData, nodes is [-1] and i = 0
			// differs, giving 0.
			for (int i = 0; i < nodes.Count; i++)
			{
				if (i != nodes[i])
				{
					newFolderIndex = i;
					break;
				}
			}
			string newDirectory = Environment.CurrentDirectory + "\\Multiverse\\GameData\\" + newFolderIndex.ToString();
			// The folder is created before extraction starts. The continuation deletes it again if
			// extraction fails.
			Directory.CreateDirectory(newDirectory);

			// Task.Run unwraps the returned Task<bool>, so the continuation sees the real
			// extraction outcome.
			Task.Run(() =>
			{
				return ExtractFinal(zipPath, newDirectory);
			})
			.ContinueWith((r) =>
			{
				// On failure, the partly filled folder is removed, so a later scan does not find
				// an incomplete campaign.
				if (r.IsFaulted)
				{
					CreateCrashLog(r.Exception.ToString());
					DeleteDirectory(newDirectory);
				}
				else if (r.Result == true)
				{
					// The continuation runs on a thread-pool thread, so library and UI changes are
					// marshalled to the dispatcher.
					this.Dispatcher.Invoke(() =>
					{
						AddToLibrary(newDirectory);
						LibraryList.SelectedIndex = LibraryList.Items.Count - 1;
					});
				}
			});

			return ZIPResult.OK;
		}

		/// <summary>
		/// arg is a download URL with a "?h=" suffix holding a SHA-1 hex digest. For a URL ending
		/// in "x.pack?h=ABC", the hash is "ABC", the URL loses the suffix, and the target becomes
		/// Installers\x.pack in the user folder.
		/// </summary>
		private async Task DownloadFile(string arg)
		{
			try
			{
				bool dodwnload = true;
				string installerPath = UserPath + "\\Installers";
				Directory.CreateDirectory(installerPath);
				string key = "?h=";
				string str = arg;
				string checkHASH = str.Substring(str.IndexOf(key) + key.Length);
				str = str.Replace(key + checkHASH, "");
				string url = str;

				str = Path.GetFileName(str);
				installerPath += @"\" + str;
				// A cached installer whose SHA-1 matches the expected digest is installed directly
				// without downloading again.
				if (File.Exists(installerPath))
				{
					using (var stream = File.OpenRead(installerPath))
					{
						using (var sha = new SHA1Managed())
						{
							// BitConverter gives uppercase pairs joined by dashes. The dashes are
							// removed and the comparison ignores case, so a lowercase digest still
							// matches.
							if (BitConverter.ToString(sha.ComputeHash(stream)).Replace("-", string.Empty).Equals(checkHASH, StringComparison.CurrentCultureIgnoreCase))
							{
								dodwnload = false;
							}
						}
					}
				}

				Global.LogHistory += "Begin Download & Install block\n";
				Global.LogHistory += "Line: " + arg + "\n";
				Global.LogHistory += "SHA1 checksum: " + checkHASH + "\n";
				Global.LogHistory += "EXE: " + str + "\n";
				Global.LogHistory += "DoDownload: " + dodwnload.ToString() + "\n";
				if (dodwnload)
				{
					DownloadTracker tracker = new DownloadTracker(10000, TimeSpan.FromMilliseconds(10));
					double bytesToReceive = 0;
					bool isCancel = false;

					ProgressDialogController controller = null;
					// The cancellable progress dialog must be created on the UI thread, and the
					// handlers below capture the controller once it has been assigned.
					await this.Dispatcher.Invoke(async () =>
					{
						controller = await this.ShowProgressAsync("Downloading", FindResource("lngPleaseWait").ToString(), true);
					});

					using (WebClient client = new WebClient())
					{
						// Cancelling sets the flag before aborting the request, so the completion
						// handler skips the install.
						controller.Canceled += (s, e) =>
						{
							isCancel = true;
							client.CancelAsync();
						};

						// Each progress event refreshes the dialog's range, bar and message,
						// including the speed reported by the tracker.
						client.DownloadProgressChanged += (s, e) =>
						{
							bytesToReceive = e.TotalBytesToReceive;
							controller.Minimum = 0;
							controller.Maximum = bytesToReceive;
							controller.SetProgress(e.BytesReceived);
							tracker.SetProgress(e.BytesReceived, e.TotalBytesToReceive);
							controller.SetMessage(string.Format("Downloading file: {0}\nProgress: {1}%\nSpeed: {2}", installerPath, e.ProgressPercentage, tracker.GetBytesPerSecondString()));
						};

						// Also fires after a cancel. It closes the dialog if it is still open and
						// installs only when no cancel happened.
						client.DownloadFileCompleted += async (s, e) =>
						{
							controller.SetProgress(bytesToReceive);
							if (controller.IsOpen)
							{
								await controller.CloseAsync();
							}
							if (!isCancel)
							{
								InstallPack(installerPath, false);
							}
						};
						// Not awaited, so DownloadFile returns while the transfer continues and
						// all further work happens in the event handlers.
						client.DownloadFileTaskAsync(url, installerPath);
					}
				}
				else
				{
					InstallPack(installerPath, false);
				}
			}
			catch (Exception ex)
			{
				// Any failure while preparing the download logs the exception, shows it and ends
				// the process.
				CreateCrashLog(ex.ToString());
				MessageBox.Show(ex.ToString());
				Environment.Exit(0);
			}
		}

		/// <summary>
		/// async void wrapper, so ResolveArguments can start a download without waiting for it.
		/// </summary>
		private async void AsyncDownload(string arg)
		{
			await DownloadFile(arg);
		}

		public enum ArgResolveResult { OK = 0, PathNotFound = 1, InvalidInstaller = 2, AlreadyDownloaded = 3 };
		/// <summary>
		/// Returns early with PathNotFound on the first missing local .pack, so arguments after it
		/// are not processed. Element 0, the executable path, matches no branch.
		/// </summary>
		private (ArgResolveResult, string) ResolveArguments()
		{
			string[] arguments = Environment.GetCommandLineArgs();

			//log the provided arguments
			Global.LogHistory += "\n";
			for (int i = 0; i < arguments.Length; i++) { Global.LogHistory += "Argument: " + arguments[i] + "\n"; }
			Global.LogHistory += "\n";


			for (int i = 0; i < arguments.Length; i++)
			{
				// Protocol launches pass the whole URL, so the scheme prefix is removed in either
				// casing. Non-breaking spaces become normal spaces before matching.
				if (arguments[i].Contains("multiverselauncher:"))
					arguments[i] = arguments[i].Replace("multiverselauncher:", string.Empty);
				if (arguments[i].Contains("MultiverseLauncher:"))
					arguments[i] = arguments[i].Replace("MultiverseLauncher:", string.Empty);
				if (arguments[i].Contains("\u00A0"))
					arguments[i] = arguments[i].Replace("\u00A0", " ");
				DebugText.Text += string.Format("args[{0}] == {1}\n\n", i, arguments[i]);
				if (arguments[i] == "-h")
				{
					// "-h" and "-w" take the next argument as the window height or width, parsed
					// as a 16-bit integer.
					Application.Current.MainWindow.Height = Convert.ToInt16(arguments[i + 1]);
				}
				else if (arguments[i] == "-w")
				{
					Application.Current.MainWindow.Width = Convert.ToInt16(arguments[i + 1]);
				}
				else if (arguments[i] == "-resize")
				{
					Application.Current.MainWindow.ResizeMode = ResizeMode.CanResize;
				}
				else if (arguments[i].EndsWith(".pack"))
				{
					// A local pack installs immediately, showing dialogs for a duplicate install.
					if (File.Exists(arguments[i]))
					{ InstallPack(arguments[i], true); }
					else
					{ return (ArgResolveResult.PathNotFound, arguments[i]); }
				}
				else if (arguments[i].StartsWith("https://") && arguments[i].Contains(".pack") && !arguments[i].Contains("MultiverseLauncher"))
				{
					AsyncDownload(arguments[i]);
				}
			}
			return (ArgResolveResult.OK, "");
		}

		/// <summary>
		/// Handles numbered GameData folders without an info.json. A folder with no files at any
		/// depth is deleted silently. If any file is locked, the user is told and confirming exits
		/// the launcher. Otherwise the user may delete the folder, and declining leads to a message
		/// whose confirmation exits.
		/// </summary>
		private async Task ValidateLibraryDirs()
		{
			List<string> nodes = Directory.GetDirectories(Environment.CurrentDirectory + "\\Multiverse\\GameData\\", "*", SearchOption.TopDirectoryOnly).Where(f => Regex.IsMatch(f, @"[\\\/]\d+$")).ToList();
			foreach (string s in nodes)
			{
				if (!File.Exists(s + "\\info.json"))
				{
					DirectoryInfo info = new DirectoryInfo(s);
					FileInfo[] files = info.GetFiles("*", SearchOption.AllDirectories);
					if (files.Count() == 0) //if directory is empty, just continue
					{
						DeleteDirectory(s);
						continue;
					} //no point in checking further

					int error = 0;
					foreach (FileInfo file in files) { if (IsFileLocked(file)) { error++; } }
					if (error != 0)
					{
						if (await DialogManager.ShowMessageAsync(this, "Multiverse", string.Format(FindResource("lngErrorDeleteInUse").ToString(), "\n", s)) == MessageDialogResult.Affirmative)
						{
							Environment.Exit(0);
							return;
						}
					}
					else
					{
						if (await DialogManager.ShowMessageAsync(this, "Multiverse", string.Format(FindResource("lngErrorDeleteCorruptFiles").ToString(), Environment.NewLine, Environment.NewLine, s), MessageDialogStyle.AffirmativeAndNegative) == MessageDialogResult.Affirmative)
						{
							DeleteDirectory(s);
						}
						else
						{
							if (await DialogManager.ShowMessageAsync(this, "Multiverse", FindResource("lngCannotContinueCorrupt").ToString()) == MessageDialogResult.Affirmative)
							{
								Environment.Exit(0);
								return;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Counts multiverse_*.log files against the MaxLogs setting. Accepting the prompt deletes
		/// them all and sets the limit to 50. Declining raises the limit by 50, so 100 becomes 150
		/// and the prompt returns only when that many logs exist.
		/// </summary>
		private async Task CheckLogFiles()
		{
			if (Directory.Exists(Environment.CurrentDirectory + "\\Multiverse\\Logs"))
			{
				int max = Convert.ToInt32(SettingsIni.Read("MaxLogs", _l));
				string[] files = Directory.GetFiles(Environment.CurrentDirectory + "\\Multiverse\\Logs", "multiverse_*.log", SearchOption.TopDirectoryOnly);
				if (files.Length >= max)
				{
					if (await DialogManager.ShowMessageAsync(this, "Multiverse", string.Format(FindResource("lngTooManyLogs").ToString(), files.Length), MessageDialogStyle.AffirmativeAndNegative) == MessageDialogResult.Affirmative)
					{
						SettingsIni.Write("MaxLogs", Convert.ToString(50), _l);
						foreach (string s in files)
						{ DeleteFile(s); }
					}
					else
					{
						SettingsIni.Write("MaxLogs", Convert.ToString(max + 50), _l);
					}
				}
			}
		}

		/// <summary>
		/// Runs the two checks in order, so their dialogs never overlap.
		/// </summary>
		private async void AsyncValidation()
		{
			await ValidateLibraryDirs();
			await CheckLogFiles();
		}

		private async Task AsyncErrorDialog(string msg)
		{
			await DialogManager.ShowMessageAsync(this, "Multiverse", msg);
		}

		private async void AsyncArgsError(string msg)
		{
			await AsyncErrorDialog(msg);
		}

		/// <summary>
		/// A Language value in the registry takes priority. Otherwise the UI culture's two-letter
		/// code is used if it is en, pt or es, and en is used for any other culture.
		/// </summary>
		private void InitLanguage()
		{
			RegistryKey mlkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\MultiverseLauncher", true);
			object lngSet = null;
			if (mlkey != null)
				lngSet = mlkey.GetValue("Language");
			if (lngSet == null)
			{
				CultureInfo ci = CultureInfo.CurrentUICulture;
				bool check = false;
				if (ci.TwoLetterISOLanguageName == "en" || ci.TwoLetterISOLanguageName == "pt" || ci.TwoLetterISOLanguageName == "es")
				{ check = true; }
				if (check == true)
				{
					Global.SetLanguageDictionary(ci.TwoLetterISOLanguageName);
				}
				else
				{ Global.SetLanguageDictionary("en"); }
			}
			else
			{ Global.SetLanguageDictionary(lngSet.ToString()); }
		}

		/// <summary>
		/// Checks at most once per calendar day. Missing stored values leave the day, month and
		/// year at 0, which never equal today's, so the first run always checks. Today's date is
		/// saved before the fetch, so a failed check is not repeated that day.
		/// </summary>
		private async void CheckVersion()
		{
			DateTime today = DateTime.Now;
			string storedDay = UserIni.Read("CheckDay", "Version");
			string storedMonth = UserIni.Read("CheckMonth", "Version");
			string storedYear = UserIni.Read("CheckYear", "Version");
			int checkDay = 0;
			int checkMonth = 0;
			int checkYear = 0;
			if (storedDay != "") //empty values mean no 'Check' ini file, so no check is required in this case
			{
				checkDay = Convert.ToInt32(storedDay);
				checkMonth = Convert.ToInt32(storedMonth);
				checkYear = Convert.ToInt32(storedYear);
			}
			if (today.Day != checkDay || today.Month != checkMonth || today.Year != checkYear)
			{
				Global.LogHistory += "Checking for available updates\n";
				UserIni.Write("CheckDay", Convert.ToString(today.Day), "Version");
				UserIni.Write("CheckMonth", Convert.ToString(today.Month), "Version");
				UserIni.Write("CheckYear", Convert.ToString(today.Year), "Version");
				RegistryKey mlkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\MultiverseLauncher", true);
				if (mlkey != null)
				{
					object updateXml = mlkey.GetValue("UpdateXML");
					if (updateXml != null)
					{
						XmlDocument xmldoc = new XmlDocument();
						try
						{
							xmldoc.Load(updateXml.ToString());
							XmlNodeList majorList = xmldoc.GetElementsByTagName("major");
							XmlNodeList minorList = xmldoc.GetElementsByTagName("minor");
							XmlNodeList patchList = xmldoc.GetElementsByTagName("patch");
							int major = int.Parse(majorList[0].InnerText);
							int minor = int.Parse(minorList[0].InnerText);
							int patch = int.Parse(patchList[0].InnerText);
							// Any difference from the published major, minor or patch number
							// prompts, whether the published version is newer or older. Network,
							// XML and parse errors are swallowed by the empty catch.
							if (Global.VersionMajor != major || Global.VersionMinor != minor || Global.VersionPatch != patch)
							{
								if (await DialogManager.ShowMessageAsync(this, "Multiverse", FindResource("lngNewUpdate").ToString(), MessageDialogStyle.AffirmativeAndNegative) == MessageDialogResult.Affirmative)
								{ Process.Start("https://launcher-hub.example/multiverse/"); }
							}
						}
						catch (Exception) { }
					}
				}
			}
			else
			{ Global.LogHistory += "Skipped new version check\n"; }
		}

		/// <summary>
		/// SelectionChanged is a routed event, so selection changes inside the tabs' own controls
		/// also reach this handler. Every call refreshes the play button, and the library list
		/// fades back in unless the selected tab is named Library.
		/// </summary>
		private void OnTabChange(object sender, SelectionChangedEventArgs e)
		{
			TabControl tab = sender as TabControl;
			if (tab != null)
			{
				TabItem item = tab.SelectedItem as TabItem;
				if (item != null)
				{
					GameStatus();
					if (item.Name != "Library")
					{ LibraryFadeIn(null, null); }
				}
			}
		}

		/// <summary>
		/// Waits 400 ms after the pointer leaves the window, then makes the library list fully
		/// visible again.
		/// </summary>
		private async void MetroWindow_MouseLeave(object sender, MouseEventArgs e)
		{
			await Task.Delay(400);
			LibraryFadeIn(null, null);
		}

		private void BtnHome_Click(object sender, RoutedEventArgs e)
		{
			MainTab.SelectedIndex = 0;
		}

		/// <summary>
		/// Opens the campaign site in the default browser.
		/// </summary>
		private void BtnDiscover_Click(object sender, RoutedEventArgs e)
		{
			Process.Start("https://launcher-hub.example/campaigns");
		}

		private void BtnVisitHub_Click(object sender, RoutedEventArgs e)
		{
			Process.Start("https://launcher-hub.example/multiverse");
		}

		private void BtnPlay_Click(object sender, RoutedEventArgs e)
		{
			MainTab.SelectedIndex = 0;
		}

		/// <summary>
		/// On first use it builds the shared mod menu and scans the mods folder. Later visits only
		/// switch to the mods tab, so new mod folders appear only after InstallMod or DeleteMod
		/// rescans.
		/// </summary>
		private void BtnModsManager_Click(object sender, RoutedEventArgs e)
		{
			if (!ModsListInited)
			{
				//Set context menu items now that we have found all the mods
				MenuItem ToggleState = new MenuItem { Header = "Toggle Status" };
				ToggleState.Click += ToggleModStatus;

				MenuItem Settings = new MenuItem { Header = "Settings" };
				Settings.Click += OpenModViewer;

				MenuItem OpenDir = new MenuItem { Header = "Open Directory" };
				OpenDir.Click += OpenModDirectory;

				MenuItem Uninstall = new MenuItem { Header = "Delete" };
				Uninstall.Click += DeleteMod;

				ModCM.Items.Add(ToggleState);
				ModCM.Items.Add(Settings);
				ModCM.Items.Add(OpenDir);
				ModCM.Items.Add(Uninstall);

				InitializeModsList();

				ModsListInited = true;
			}
			MainTab.SelectedIndex = 2;
		}

		private void BtnSettings_Click(object sender, RoutedEventArgs e)
		{
			MainTab.SelectedIndex = 1;
		}

		/// <summary>
		/// Shows the launcher settings window modally, blocking this window until it closes.
		/// </summary>
		private void BtnLauncher_Click(object sender, RoutedEventArgs e)
		{
			LauncherWindow set = new LauncherWindow();
			set.ShowDialog();
		}

		private void BtnAbout_Click(object sender, RoutedEventArgs e)
		{
			AboutWindow about = new AboutWindow();
			about.ShowDialog();
		}

		enum ZIPResult : int { OK = 0, MissingJSON, AlreadyInstalled, CorruptInstall, ZipNotFound };

		/// <summary>
		/// ExtractZIP returns before the extraction finishes, so only the synchronous outcomes get
		/// a dialog here. OK and CorruptInstall show nothing.
		/// </summary>
		private async void InstallPack(string path, bool show_error)
		{
			try
			{
				ZIPResult result = ExtractZIP(path);
				// Kills every running P3MLHelper process before any dialog is shown.
				Process[] procs = Process.GetProcessesByName("P3MLHelper");
				foreach (Process p in procs)
					p.Kill();
				switch (result)
				{
					case ZIPResult.AlreadyInstalled:
						{
							// The duplicate prompt appears only when show_error is set. Accepting
							// uninstalls the entry that ExtractZIP selected, then reinstalls the
							// same pack recursively.
							if (show_error && await DialogManager.ShowMessageAsync(this, "Multiverse", FindResource("lngAlreadyInstalledAsk").ToString(), MessageDialogStyle.AffirmativeAndNegative) == MessageDialogResult.Affirmative)
							{
								if (await UninstallCampaign(LibraryList.SelectedIndex))
								{ InstallPack(path, true); }
							}
							break;
						}
					case ZIPResult.MissingJSON:
						{
							await DialogManager.ShowMessageAsync(this, "Multiverse", FindResource("lngNotPack").ToString());
							break;
						}
					case ZIPResult.ZipNotFound:
						{
							await DialogManager.ShowMessageAsync(this, "Multiverse", string.Format(FindResource("lngPackNotFound").ToString(), Environment.NewLine, path));
							break;
						}
				}
			}
			catch (Exception ex)
			{
				// A downloaded installer in the user folder that fails is deleted, so the next
				// attempt downloads it again instead of reusing a bad copy.
				if (path.EndsWith(".pack") && path.Contains(UserPath)) { DeleteFile(path); }
				CreateCrashLog(ex.ToString());
			}

		}

		private void LibraryList_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// SelectedIndex is -1 while the list is cleared or an item is removed, and nothing is
			// loaded then.
			if (LibraryList.SelectedIndex != -1)
			{
				LoadCampaign(Library.RealSlot[LibraryList.SelectedIndex]);
			}
		}

		/// <summary>
		/// The button's label picks the action. While running, it kills the first game process
		/// found. In browse mode, it opens the site. Otherwise it launches after checking, in
		/// order, ddraw.dll, a loaded campaign, that the game is not already running, the
		/// executable and the DLL.
		/// </summary>
		private async void BtnPlayGame_Click(object sender, RoutedEventArgs e)
		{
			if (btnPlay.Content.ToString() == FindResource("lngRunning").ToString())
			{
				Process[] procs = Process.GetProcessesByName("popTBM");
				if (procs.Length != 0)
				{
					procs[0].Kill();
					Thread.Sleep(100);
				}
				GameStatus();
				return;
			}
			else if (btnPlay.Content.ToString() == FindResource("lngBrowsePacks").ToString())
			{
				Process.Start("https://launcher-hub.example/campaigns");
				return;
			}

			if (!File.Exists(Environment.CurrentDirectory + "\\ddraw.dll"))
			{
				Error(FindResource("lngDDRAWError").ToString());
				return;
			}
			if (Campaign == null) { Error(FindResource("lngNoCampaignInstalled").ToString()); return; }
			Process[] procs2 = Process.GetProcessesByName("popTBM");
			if (procs2.Length != 0)
			{
				btnPlay.Content = FindResource("lngRunning").ToString();
				Error(FindResource("lngAlreadyRunning").ToString());
				return;
			}
			if (!File.Exists(Environment.CurrentDirectory + "\\popTBM.exe")) { Error(FindResource("lngNoExecutable").ToString()); return; }
			if (!File.Exists(Environment.CurrentDirectory + "\\Populous.dll")) { Error(FindResource("lngDLLNotFound").ToString()); return; }
			//Write to ini
			SettingsIni.Write("Slot", Convert.ToString(CurrentSlot()), _g);
			SettingsIni.Write("LastCampaign", Campaign.Title, _l);
			SettingsIni.Write("Levels", Convert.ToString(Campaign.Levels), _g);
			SettingsIni.Write("Lua", Convert.ToString(Campaign.Lua), _g);
			SettingsIni.Write("SoundEngine", Convert.ToString(Campaign.SoundEngine), _g);
			SaveSettings(null, null);

			string xRes = "0";
			string yRes = "0";
			// Resolution items read "W x H" with optional spaces. "1920 x 1080" splits on 'x' into
			// "1920 " and " 1080", and the spaces are then removed. ComboBoxItem derives from
			// ListBoxItem, so the cast succeeds.
			string res = (screen_resolution.SelectedItem as ListBoxItem).Content.ToString();
			xRes = res.Split(new char[] { 'x' }).First();
			yRes = res.Split(new char[] { 'x' }).Last();
			xRes = xRes.Replace(" ", string.Empty);
			yRes = yRes.Replace(" ", string.Empty);
			DDrawIni.Write("width", xRes, "poptbm");
			DDrawIni.Write("height", yRes, "poptbm");

			Launch.PROCESS_INFORMATION pi;
			try
			{
				 // The command line is the executable path followed by the user's extra arguments
				 // from the settings tab.
				 pi = Launch.OpenSuspendedProcess(Environment.CurrentDirectory + "\\popTBM.exe " + arguments.Text);
			}
			catch (Exception)
			{
				Error(FindResource("lngFailedToLaunch").ToString());
				return;
			}

			ProgressDialogController controller = await this.ShowProgressAsync(FindResource("lngPreparingPopulous").ToString(), FindResource("lngPleaseWait").ToString());
			// The loop below sets 0 to 290 of 300 in steps of 10, taking about 0.9 s in total
			// before the process is resumed.
			controller.Maximum = 300;
			controller.Minimum = 0;
			controller.SetProgress(0);
			SettingsIni.Write("Campaign", CITitle.Text, _g); //For title bar only
			SettingsIni.Write("VersionMajor", Global.VersionMajor.ToString(), _l);
			SettingsIni.Write("VersionMinor", Global.VersionMinor.ToString(), _l);
			SettingsIni.Write("VersionPatch", Global.VersionPatch.ToString(), _l);

			// Tries both casings of the process name, and shows an error only if the second
			// attempt fails too.
			if (InjectProcess("popTBM", false) == false)
			{ InjectProcess("poptbm", true); }

			CILastPlayed.Content = FindResource("lngToday").ToString();

			GameStatus();
			await Task.Run(() =>
			{
				for (int i = 0; i < 30; i++)
				{
					Thread.Sleep(30);
					controller.SetProgress(i * 10);
				}
			}).ContinueWith(async task =>
			{
				controller.SetMessage(FindResource("lngReady").ToString());
			}, CancellationToken.None, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());

			// The game is resumed only after injection, and status polling starts right after.
			Launch.ResumeProcess(pi);
			InitGameStatusTimer();
			await controller.CloseAsync();
		}

		/// <summary>
		/// Remembers the shown campaign and saves all settings on close. Nothing is written while
		/// no campaign is loaded.
		/// </summary>
		private void MetroWindow_Closing(object sender, CancelEventArgs e)
		{
			if (Campaign != null)
			{
				SettingsIni.Write("LastCampaign", Campaign.Title, _l);
				SaveSettings(null, null);
			}
		}

		/// <summary>
		/// index is a LibraryList index. It returns false if the user declines, if the folder no
		/// longer exists (the list entry stays), or if any file inside is locked, naming the first
		/// locked file.
		/// </summary>
		private async Task<bool> UninstallCampaign(int index)
		{
			string path = Environment.CurrentDirectory + "\\Multiverse\\GameData\\" + Library.RealSlot[index];
			if (await DialogManager.ShowMessageAsync(this, "Multiverse", string.Format(FindResource("lngUninstallConfirm").ToString(), Library.Campaign[index].Title, path, "\n"), MessageDialogStyle.AffirmativeAndNegative) == MessageDialogResult.Affirmative)
			{
				if (Directory.Exists(path))
				{
					bool FileLocked = false;
					string flFile = "";
					DirectoryInfo info = new DirectoryInfo(path);
					FileInfo[] files = info.GetFiles("*", SearchOption.AllDirectories);
					foreach (FileInfo file in files)
					{
						if (IsFileLocked(file))
						{
							flFile = file.Name;
							FileLocked = true;
							break;
						}
					}
					if (FileLocked == true)
					{
						await DialogManager.ShowMessageAsync(this, "Multiverse", string.Format(FindResource("lngCannotUninstall").ToString(), "\n", flFile));
						return false;
					}

					// Removes from all three lists at the same index to keep them aligned.
					// RemoveAt raises SelectionChanged, and selection then moves to item 0 or to
					// the empty-library state.
					DeleteDirectory(path);
					Library.Campaign.RemoveAt(index);
					Library.RealSlot.RemoveAt(index);
					LibraryList.Items.RemoveAt(index);
					if (LibraryList.Items.Count > 0)
					{ LibraryList.SelectedIndex = 0; }
					else
					{ InitEmptyLibrary(); }
					return true;
				}
			}
			return false;
		}

		private void BtnPlayUninstall_Click(object sender, RoutedEventArgs e)
		{
			// Does nothing unless a library item is selected and a campaign is loaded. The
			// uninstall task is started without awaiting it.
			if (LibraryList.SelectedIndex == -1 || Campaign == null) { return; }
			UninstallCampaign(LibraryList.SelectedIndex);
		}

		/// <summary>
		/// Opens every video link that starts with the watch URL prefix and ignores any other
		/// entry. A message is shown only when none qualifies.
		/// </summary>
		private void BtnPlayWatchYoutube_Click(object sender, RoutedEventArgs e)
		{
            bool found = false;
            foreach (string url in Campaign.Youtube)
            {
                if (url.StartsWith("https://www.youtube.com/watch?v="))
                {
                    found = true;
                    Process.Start(url);
				}
            }
            if(!found)
			{
                Error(FindResource("lngNoPlaythroughs").ToString());
            }
		}

		private void BtnInstallPack_Click(object sender, RoutedEventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			// The file dialog starts in the download cache, where DownloadFile stores installers.
			ofd.InitialDirectory = UserPath + "\\Installers";
			ofd.Filter = "Pack files (*.pack)|*.pack";
			if (ofd.ShowDialog() == true)
			{
				InstallPack(ofd.FileName, true);
			}
		}

		/// <summary>
		/// A right press is marked handled, so it does not change the selection. It records the
		/// item under the pointer for the context menu handlers. Every press clears
		/// RightClickedLibrary, and only a right press on an item sets it.
		/// </summary>
		private void LibraryList_PreviewMouseDown(object sender, MouseButtonEventArgs e)
		{
			RightClickedLibrary = false;
			if (e.RightButton == MouseButtonState.Pressed)
			{
				e.Handled = true;
				ListBoxItem item = ItemsControl.ContainerFromElement(LibraryList, e.OriginalSource as DependencyObject) as ListBoxItem;
				if (item != null)
				{
					LastLibraryContextIndex = LibraryList.ItemContainerGenerator.IndexFromContainer(item);
					RightClickedLibrary = true;
				}
			}
		}

		/// <summary>
		/// Opens the folder of the most recently right-clicked entry in the shell.
		/// </summary>
		private void LibraryListOpenDirectory_Click(object sender, RoutedEventArgs e)
		{ Process.Start(Environment.CurrentDirectory + "\\Multiverse\\GameData\\" + Library.RealSlot[LastLibraryContextIndex]); }


		/// <summary>
		/// Ensures ddraw.ini exists and writes default poptbm values when no "[poptbm]" line is
		/// found. createDefaultDDraw starts true, so that scan always runs. A missing launcher.ini
		/// is created with MaxLogs 100 and seeded from the controls' current values. Otherwise the
		/// stored values are loaded.
		/// </summary>
		private void CheckSettings()
		{
			bool createDefaultDDraw = true;
			string dpath = Environment.CurrentDirectory + "\\ddraw.ini";
			if (!File.Exists(dpath))
			{
				File.Create(dpath).Close();
			}
			if (createDefaultDDraw)
			{
				using (System.IO.StreamReader file = new System.IO.StreamReader(dpath))
				{
					string line;
					while ((line = file.ReadLine()) != null)
					{
						if (line.Contains("[poptbm]")) { createDefaultDDraw = false; break; }
					}
				}
				if (createDefaultDDraw == true)
				{
					DDrawIni.Write("singlecpu", "false", "poptbm");
					DDrawIni.Write("accuratetimers", "false", "poptbm");
					DDrawIni.Write("maxgameticks", "0", "poptbm");
					DDrawIni.Write("noactivateapp", "false", "poptbm");
					DDrawIni.Write("vhack", "false", "poptbm");
					DDrawIni.Write("bpp", "0", "poptbm");
					DDrawIni.Write("border", "true", "poptbm");
					DDrawIni.Write("devmode", "false", "poptbm");
					DDrawIni.Write("adjmouse", "false", "poptbm");
					DDrawIni.Write("maxfps", "120", "poptbm");
					DDrawIni.Write("boxing", "false", "poptbm");
				}
			}
			if (!File.Exists(Environment.CurrentDirectory + "\\launcher.ini"))
			{
				File.Create("launcher.ini").Dispose();
				SettingsIni.Write("MaxLogs", "100", _l);
				SaveSettings(null, new RoutedEventArgs());
			}
			else
			{
				LoadSettings(null, new RoutedEventArgs());
			}
		}

		/// <summary>
		/// Every key is the control's Name in its group's section, and combo boxes store
		/// SelectedIndex as an integer. ddraw booleans map to an index: "true" gives 1 and "false"
		/// gives 0.
		/// </summary>
		private void LoadSettings(object sender, RoutedEventArgs e)
		{
			try
			{
				//Applying settings
				develop_mode.SelectedIndex = Convert.ToInt32(SettingsIni.Read(develop_mode.Name, _l)); //general
				tooltips.SelectedIndex = Convert.ToInt32(SettingsIni.Read(tooltips.Name, _g));
				rotation.SelectedIndex = Convert.ToInt32(SettingsIni.Read(rotation.Name, _g));
				flip_rotation.SelectedIndex = Convert.ToInt32(SettingsIni.Read(flip_rotation.Name, _g));
				stay_selected.SelectedIndex = Convert.ToInt32(SettingsIni.Read(stay_selected.Name, _g));
				autocast_spell.SelectedIndex = Convert.ToInt32(SettingsIni.Read(autocast_spell.Name, _g));
				hotkey.SelectedIndex = Convert.ToInt32(SettingsIni.Read(hotkey.Name, _g));
				arguments.Text = SettingsIni.Read(arguments.Name, _g);
				player_sounds.SelectedIndex = Convert.ToInt32(SettingsIni.Read(player_sounds.Name, _g));
				AI_sounds.SelectedIndex = Convert.ToInt32(SettingsIni.Read(AI_sounds.Name, _g));
				input_type.SelectedIndex = Convert.ToInt32(SettingsIni.Read(input_type.Name, _g));
				show_console.SelectedIndex = Convert.ToInt32(SettingsIni.Read(show_console.Name, _g));
				difficulty_selector.SelectedIndex = Convert.ToInt32(SettingsIni.Read(difficulty_selector.Name, _g));

				sound.SelectedIndex = Convert.ToInt32(SettingsIni.Read(sound.Name, _s));
				music.SelectedIndex = Convert.ToInt32(SettingsIni.Read(music.Name, _s));
				sound_quality.SelectedIndex = Convert.ToInt32(SettingsIni.Read(sound_quality.Name, _s));
				sound_volume.Value = Convert.ToInt32(SettingsIni.Read(sound_volume.Name, _s));
				music_volume.Value = Convert.ToInt32(SettingsIni.Read(music_volume.Name, _s));

				screen_resolution.SelectedIndex = Convert.ToInt32(SettingsIni.Read(screen_resolution.Name, _gr));
				sky.SelectedIndex = Convert.ToInt32(SettingsIni.Read(sky.Name, _gr));
				footsteps.SelectedIndex = Convert.ToInt32(SettingsIni.Read(footsteps.Name, _gr));
				landscape_details.SelectedIndex = Convert.ToInt32(SettingsIni.Read(landscape_details.Name, _gr));
				fullscreen.SelectedIndex = Convert.ToInt32(Convert.ToBoolean(DDrawIni.Read(fullscreen.Name, "poptbm")));
				windowed.SelectedIndex = Convert.ToInt32(Convert.ToBoolean(DDrawIni.Read(windowed.Name, "poptbm")));
				maintas.SelectedIndex = Convert.ToInt32(Convert.ToBoolean(DDrawIni.Read(maintas.Name, "poptbm")));
				vsync.SelectedIndex = Convert.ToInt32(Convert.ToBoolean(DDrawIni.Read(vsync.Name, "poptbm")));

				TribeIndex.SelectedIndex = Convert.ToInt32(SettingsIni.Read(TribeIndex.Name, "Tribe"));
			}
			catch (Exception ex) //If anything went wrong, reset and delete the ini file
			{
				CreateCrashLog(ex.ToString());
				MessageBox.Show(Convert.ToString(ex), "Exception caught. " + FindResource("lngSettingsReset").ToString());
				try
				{
					if (File.Exists(Environment.CurrentDirectory + "\\launcher.ini"))
					{
						DeleteFile(Environment.CurrentDirectory + "\\launcher.ini");
						CheckSettings();
					}
					else { Environment.Exit(0); }
				}
				catch (Exception ex2)
				{
					MessageBox.Show(Convert.ToString(ex2), "Exception caught while trying to reset settings.");
					Environment.Exit(0);
				}
			}
		}

		/// <summary>
		/// Mirrors LoadSettings key by key, so a control added to one method must be added to the
		/// other.
		/// </summary>
		private void SaveSettings(object sender, RoutedEventArgs e)
		{
			//Writing settings
			SettingsIni.Write(develop_mode.Name, Convert.ToString(develop_mode.SelectedIndex), _l);
			SettingsIni.Write(tooltips.Name, Convert.ToString(tooltips.SelectedIndex), _g);
			SettingsIni.Write(rotation.Name, Convert.ToString(rotation.SelectedIndex), _g);
			SettingsIni.Write(flip_rotation.Name, Convert.ToString(flip_rotation.SelectedIndex), _g);
			SettingsIni.Write(stay_selected.Name, Convert.ToString(stay_selected.SelectedIndex), _g);
			SettingsIni.Write(autocast_spell.Name, Convert.ToString(autocast_spell.SelectedIndex), _g);
			SettingsIni.Write(hotkey.Name, Convert.ToString(hotkey.SelectedIndex), _g);
			SettingsIni.Write(arguments.Name, arguments.Text, _g);
			SettingsIni.Write(player_sounds.Name, Convert.ToString(player_sounds.SelectedIndex), _g);
			SettingsIni.Write(AI_sounds.Name, Convert.ToString(AI_sounds.SelectedIndex), _g);
			SettingsIni.Write(input_type.Name, Convert.ToString(input_type.SelectedIndex), _g);
			SettingsIni.Write(show_console.Name, Convert.ToString(show_console.SelectedIndex), _g);
			SettingsIni.Write(difficulty_selector.Name, Convert.ToString(difficulty_selector.SelectedIndex), _g);

			SettingsIni.Write(sound.Name, Convert.ToString(sound.SelectedIndex), _s);
			SettingsIni.Write(music.Name, Convert.ToString(music.SelectedIndex), _s);
			SettingsIni.Write(sound_quality.Name, Convert.ToString(sound_quality.SelectedIndex), _s);
			SettingsIni.Write(sound_volume.Name, Convert.ToString(Convert.ToInt32(sound_volume.Value)), _s);
			SettingsIni.Write(music_volume.Name, Convert.ToString(Convert.ToInt32(music_volume.Value)), _s);

			SettingsIni.Write(screen_resolution.Name, Convert.ToString(screen_resolution.SelectedIndex), _gr);
			SettingsIni.Write(sky.Name, Convert.ToString(sky.SelectedIndex), _gr);
			SettingsIni.Write(footsteps.Name, Convert.ToString(footsteps.SelectedIndex), _gr);
			SettingsIni.Write(landscape_details.Name, Convert.ToString(landscape_details.SelectedIndex), _gr);
			DDrawIni.WriteBoolean(fullscreen.Name, Convert.ToString(fullscreen.SelectedIndex), "poptbm");
			DDrawIni.WriteBoolean(windowed.Name, Convert.ToString(windowed.SelectedIndex), "poptbm");
			DDrawIni.WriteBoolean(maintas.Name, Convert.ToString(maintas.SelectedIndex), "poptbm");
			DDrawIni.WriteBoolean(vsync.Name, Convert.ToString(vsync.SelectedIndex), "poptbm");
			// The renderer value is always direct3d9, whatever is selected in the renderer box.
			DDrawIni.Write(renderer.Name, "direct3d9", "poptbm");
			// handlemouse follows the maintas selection: "true" only at index 1.
			if (maintas.SelectedIndex == 1)
			{
				DDrawIni.Write("handlemouse", "true", "poptbm");
			}
			else
			{
				DDrawIni.Write("handlemouse", "false", "poptbm");
			}

			SettingsIni.Write(TribeIndex.Name, Convert.ToString(TribeIndex.SelectedIndex), "Tribe");
		}

		/// <summary>
		/// The mutex name uses the "Global\" prefix, so it is shared across sessions. If the mutex
		/// already existed, the application shuts down. When this call created it, it is released
		/// right away, but the static field keeps the handle alive.
		/// </summary>
		private void CheckMutex()
		{
			mutex = new Mutex(true, "Global\\" + appGuid, out var createdNew);
			if (createdNew)
			{
				mutex.ReleaseMutex();
			}
			if (!createdNew)
			{
				Application.Current.Shutdown();
			}
		}

		/// <summary>
		/// Refreshes the play button whenever the window regains focus, catching a game that exited
		/// meanwhile.
		/// </summary>
		private void MetroWindow_Activated(object sender, EventArgs e)
		{
			GameStatus();
		}

		private void LibraryListUninstall_Click(object sender, RoutedEventArgs e)
		{
			// Skips the uninstall if no library item has been right-clicked yet.
			if (LastLibraryContextIndex == -1) { return; }
			UninstallCampaign(LastLibraryContextIndex);
		}

		/// <summary>
		/// Raises the list's opacity by 0.05 every 25 ms until it reaches 1, about 20 steps, and
		/// caps the backdrop at RectMaxOpacity. It exits early once a fade-out has begun.
		/// </summary>
		private async void LibraryFadeIn(object sender, MouseEventArgs e)
		{
			while (LibraryList.Opacity < 1)
			{
				await Task.Delay(25);
				if (LibraryFading == true) { break; }
				if (LibraryList.Opacity < 1) { LibraryList.Opacity += 0.05f; }
				if (rectLibraryList.Opacity < RectMaxOpacity) { rectLibraryList.Opacity += 0.05f; }
			}
		}

		/// <summary>
		/// Skipped while a right-clicked item's menu may be open. Otherwise it lowers both
		/// opacities in 0.05 steps every 25 ms until the list reaches 0.
		/// </summary>
		private async void LibraryFadeOut(object sender, MouseEventArgs e)
		{
			if (RightClickedLibrary == true) { return; }
			LibraryFading = true;
			while (LibraryList.Opacity > 0)
			{
				await Task.Delay(25);
				if (LibraryList.Opacity > 0) { LibraryList.Opacity -= 0.05f; }
				if (rectLibraryList.Opacity > 0) { rectLibraryList.Opacity -= 0.05f; }
			}
			LibraryFading = false;
		}

		/// <summary>
		/// One mod parsed from its mod.ini. Index is its position in ModsList, which is also the
		/// number of its ModCard, CBtn, CTitle, CDescription and CImg controls. Valid becomes false
		/// after deletion, and Load means enabled.
		/// </summary>
		public class ModInfo
		{
			public string Title { get; set; }
			public string GameDescription { get; set; }
			public string PreviewDescription { get; set; }
			public string FullDescription { get; set; }
			public string Author { get; set; }
			public string Version { get; set; }
			public bool Lua { get; set; }
			public string Script { get; set; }
			public List<string> Links { get; set; }
			public string Path { get; set; }
			public bool Valid { get; set; }
			public string DirectoryName { get; set; }
			public bool Load { get; set; }
			public int Index { get; set; }
			public int UniqueID { get; set; }
			public bool Internal { get; set; }
			public bool State { get; set; }
			public int NumComboBoxes { get; set; }
			public int NumSliders { get; set; }
			public int NumTextBoxes { get; set; }
			public int NumCheckBoxes { get; set; }
		};

		/// <summary>
		/// Position i in this list pairs with the controls whose names end in i.
		/// </summary>
		private List<ModInfo> ModsList = new List<ModInfo>();

		private static string EncodeNonAsciiCharacters(string value)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in value)
			{
				if (c > 127)
				{
					string encodedValue = "\\u" + ((int)c).ToString("x4");
					sb.Append(encodedValue);
				}
				else
				{
					sb.Append(c);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Rebuilds ModsList from Mods subfolders in name order. It skips folders without a
		/// top-level mod.ini, folders with any required field empty, and folders with an active
		/// script but no script file. It then fills the cards and applies mods.cfg. Any exception
		/// logs only the message and exits.
		/// </summary>
		private void InitializeModsList()
		{
			ModsList.Clear();

			try
			{
				//Find all mods
				foreach (string d in Directory.GetDirectories(Environment.CurrentDirectory + "\\Multiverse\\Mods\\", "*", SearchOption.TopDirectoryOnly).OrderBy(f => f).ToList())
				{
					//Check if mod has mod.ini
					string file = Directory.GetFiles(d, "mod.ini", SearchOption.TopDirectoryOnly).FirstOrDefault();
					if (file != null)
					{
						//We have now found a valid mod, so store it in a list
						Ini.IniFile ini = new Ini.IniFile(file);
						ModInfo mod = new ModInfo();
						mod.Path = d;
						// The name of the folder holding mod.ini, the same folder as d. InstallMod
						// compares it with an archive's root entry.
						mod.DirectoryName = Path.GetFileName(Path.GetDirectoryName(file));
						mod.Valid = true;

						mod.Title = ini.Read("Title", "General");
						mod.GameDescription = ini.Read("GameDescription", "General");
						mod.PreviewDescription = ini.Read("PreviewDescription", "General");
						//FullDescription is multiline
						mod.FullDescription = ini.ReadBlock("FullDescription", "General");
						mod.Author = ini.Read("Author", "General");
						mod.UniqueID = -1;
						string uid = ini.Read("UniqueID", "General");
						if (uid != "")
						{ mod.UniqueID = Convert.ToInt32(uid); }
						mod.Version = ini.Read("Version", "General");

						string lua = ini.Read("Active", "Script");
						mod.Script = ini.Read("File", "Script");
						mod.Load = false;

						string intern = ini.Read("Internal", "General");
						if (intern != "")
						{ mod.Internal = Convert.ToBoolean(intern); }
						string state = ini.Read("Value", "State");
						if (state != "")
						{ mod.State = Convert.ToBoolean(state); }

						//Load external links
						mod.Links = new List<string>();
						// Reads Link0 to Link4 and stops at the first empty one, so later links
						// after a gap are ignored.
						for (int i = 0; i < 5; i++)
						{
							string lnk = ini.Read("Link" + i, "General");
							if (lnk == "") { break; }
							mod.Links.Add(lnk);
						}

						string comboBoxes = ini.Read("ComboBoxes", "Controls");
						string sliders = ini.Read("Sliders", "Controls");
						string textBoxes = ini.Read("TextBoxes", "Controls");
						string checkBoxes = ini.Read("CheckBoxes", "Controls");

						//All fields must have data, except for the optional script command key
						if (string.IsNullOrEmpty(mod.Title) || string.IsNullOrEmpty(mod.GameDescription) || string.IsNullOrEmpty(mod.PreviewDescription)
							|| string.IsNullOrEmpty(mod.FullDescription) || string.IsNullOrEmpty(mod.Author) || string.IsNullOrEmpty(mod.Version)
							|| string.IsNullOrEmpty(lua) || string.IsNullOrEmpty(comboBoxes) || string.IsNullOrEmpty(sliders)
							|| string.IsNullOrEmpty(textBoxes) || string.IsNullOrEmpty(checkBoxes))
						{
							//This means that we have missing values in the file, so we skip this mod
							continue;
						}
						mod.Lua = Convert.ToBoolean(lua);
						if (mod.Lua == true && string.IsNullOrEmpty(mod.Script))
						{
							//We have invalid file, skip it
							continue;
						}

						mod.NumComboBoxes = Convert.ToInt32(comboBoxes);
						mod.NumSliders = Convert.ToInt32(sliders);
						mod.NumTextBoxes = Convert.ToInt32(textBoxes);
						mod.NumCheckBoxes = Convert.ToInt32(checkBoxes);

						// Assigned after the skips, so indexes are dense and match the card
						// numbers.
						mod.Index = ModsList.Count;
						ModsList.Add(mod);
					}
				}

				// Cards are looked up by name until one is missing. Mods beyond the last card get
				// no card, and unused cards are collapsed.
				for (int i = 0; i < 40; i++)
				{
					MaterialDesignThemes.Wpf.Card Panel = (MaterialDesignThemes.Wpf.Card)FindName("ModCard" + i);
					if (Panel == null) { break; }
					if (i < ModsList.Count) //Initialize mods list
					{
						Panel.IsEnabled = true;
						Panel.Visibility = Visibility.Visible;

						TextBlock title = (TextBlock)FindName("CTitle" + i);
						title.Foreground = System.Windows.Media.Brushes.White;
						title.Text = ModsList[i].Title;
						TextBlock desc = (TextBlock)FindName("CDescription" + i);
						desc.Foreground = System.Windows.Media.Brushes.White;
						desc.Text = Regex.Unescape(ModsList[i].PreviewDescription);

						BitmapImage bsource = new BitmapImage();
						bsource.BeginInit();
						bsource.CacheOption = BitmapCacheOption.OnLoad;
						// Each card's preview comes from small.png in the mod folder, fully loaded
						// so the folder can later be deleted.
						bsource.UriSource = new Uri(ModsList[i].Path + @"\small.png", UriKind.Absolute);
						bsource.EndInit();
						Image img = (Image)FindName("CImg" + i);
						img.Source = bsource;

						Button btn = (Button)FindName("CBtn" + i);
						btn.ContextMenu = ModCM;
						btn.IsEnabled = true;

						// Every card starts in the disabled colour. LoadModConfig then switches on
						// the enabled ones.
						SetCogColorFromState(ref btn, false);
					}
					else
					{
						//Unused Card place
						Panel.Visibility = Visibility.Collapsed;
					}
				}

				LoadModConfig();
			}
			catch (Exception ex)
			{
				CreateCrashLog(ex.Message);
				Environment.Exit(0);
			}
		}

		/// <summary>
		/// The archive's first entry must be a directory, which becomes the mod's folder under
		/// Mods. An archive whose root matches a still-valid installed mod is refused. Directories
		/// are created in one pass and files written in a second. Only a successful install rescans
		/// the mod list.
		/// </summary>
		private void InstallMod(string path)
		{
			try
			{
				using (var archive = ArchiveFactory.Open(path))
				{
					var reader = archive.ExtractAllEntries();
					var rootDir = archive.Entries.ElementAt(0);
					if (rootDir.IsDirectory == false)
					{
						Error("Invalid Modpack!\nModpack must contain a root directory with all mod files inside.");
						return;
					}

					//Check if mod is already installed
					foreach (ModInfo mod in ModsList)
					{
						// Directory keys end in "/", so the root is compared with the folder name
						// plus a slash.
						if (rootDir.Key == mod.DirectoryName + "/" && mod.Valid == true)
						{
							Error("Modpack is already installed!");
							return;
						}
					}

					//Create the folders
					string modsRoot = Environment.CurrentDirectory + "\\Multiverse\\Mods";
					string rootPath = GetExtractionPath(modsRoot, rootDir.Key);
					if (rootPath == null)
					{
						Error("Invalid Modpack!\nModpack must contain a root directory with all mod files inside.");
						return;
					}
					Directory.CreateDirectory(rootPath);
					while (reader.MoveToNextEntry())
					{
						// The root was created above, so only the remaining directories are made
						// here. Any that resolve outside Mods are skipped.
						if (reader.Entry.IsDirectory == true && rootDir.Key != reader.Entry.Key) 
						{
							string dir = GetExtractionPath(modsRoot, reader.Entry.Key);
							if (dir == null) { continue; }
							Console.WriteLine(dir);
							Directory.CreateDirectory(dir);
						}
					}


					//Extract the files now
					reader = archive.ExtractAllEntries();
					// The first reader is exhausted, so a fresh one is needed to read the files.
					while (reader.MoveToNextEntry())
					{
						if (reader.Entry.IsDirectory == false)
						{
							string filePath = GetExtractionPath(modsRoot, reader.Entry.Key);
							if (filePath == null) { continue; }
							reader.WriteEntryToFile(filePath, null);
						}
					}
				}
			}
			catch (Exception ex)
			{
				CreateCrashLog(ex.ToString());
				return;
			}
			InitializeModsList();
		}

		private void InstallBtnClicked(object sender, RoutedEventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog
			{
				RestoreDirectory = true,
				Filter = "ModPack files (*.modpack)|*.modpack",
			};
			if (openFileDialog.ShowDialog() == true)
			{
				InstallMod(openFileDialog.FileName);
			}
		}

		/// <summary>
		/// A left press opens the shared menu at this cog and stops the button from handling the
		/// press further. The mod index is the digits in the button's name, so "CBtn12" gives 12.
		/// The first item is relabeled to show the action the toggle would take.
		/// </summary>
		private void ModCogButtonDown(object sender, MouseButtonEventArgs e)
		{
			if (e.ChangedButton == MouseButton.Left)
			{
				var button = sender as Button;
				ContextMenu ctx = button.ContextMenu;
				ctx.PlacementTarget = button;
				ctx.IsOpen = true;
				e.Handled = true;
				int index = Convert.ToInt32(new string(button.Name.Where(c => char.IsDigit(c)).ToArray()));
				MenuItem item = ctx.Items[0] as MenuItem;
				if (ModsList[index].Load) { item.Header = "Disable"; } else { item.Header = "Enable"; }
			}
		}

		/// <summary>
		/// Menu item clicks reach this through the ContextMenu that owns the item, whose
		/// PlacementTarget was set to the cog in ModCogButtonDown. The index comes from that
		/// button's name digits.
		/// </summary>
		private int GetModIndexFromContext(object sender, RoutedEventArgs e)
		{
			var button = sender as Button;
			if (button == null) //Context menu item was clicked
			{
				MenuItem item = sender as MenuItem;
				if (item != null)
				{
					ContextMenu parent = ItemsControl.ItemsControlFromItemContainer(item) as ContextMenu;
					button = parent.PlacementTarget as Button;
				}
			}
			return Convert.ToInt32(new string(button.Name.Where(c => char.IsDigit(c)).ToArray()));
		}

		/// <summary>
		/// Hands the mod to the viewer through the static Global.ModView before opening the viewer
		/// modally.
		/// </summary>
		private void OpenModViewer(object sender, RoutedEventArgs e)
		{
			int index = GetModIndexFromContext(sender, e);
			if (index != -1 && ModsList[index].Valid)
			{
				Global.ModView = ModsList[index];
				ModView mv = new ModView();
				mv.ShowDialog();
			}
		}

		/// <summary>
		/// After confirmation, the folder is deleted and the mod marked invalid. Its card is greyed
		/// with a red cog and mods.cfg is rewritten from the Load flags. The rescan then rebuilds
		/// the list and cards from the remaining folders.
		/// </summary>
		private async void DeleteMod(object sender, RoutedEventArgs e)
		{
			int index = GetModIndexFromContext(sender, e);
			if (index != -1 && ModsList[index].Valid)
			{
				if (await DialogManager.ShowMessageAsync(this, "Multiverse",
					"Do you really want to uninstall this mod?\n" + ModsList[index].Title + "\n" + ModsList[index].Path,
					MessageDialogStyle.AffirmativeAndNegative) == MessageDialogResult.Affirmative)
				{
					DeleteDirectory(ModsList[index].Path);
					ModsList[index].Valid = false;
					MaterialDesignThemes.Wpf.Card panel = (MaterialDesignThemes.Wpf.Card)FindName("ModCard" + index);
					if (panel != null)
					{
						panel.IsEnabled = false;
						TextBlock title = (TextBlock)FindName("CTitle" + index);
						title.Foreground = System.Windows.Media.Brushes.Gray;
						TextBlock desc = (TextBlock)FindName("CDescription" + index);
						desc.Foreground = System.Windows.Media.Brushes.Gray;
						Control btn = (Button)FindName("CBtn" + index);
						btn.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
						btn.BorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
						CreateModConfig();
					}
					InitializeModsList();
				}
			}
		}
		private void OpenModDirectory(object sender, RoutedEventArgs e)
		{
			int index = GetModIndexFromContext(sender, e);
			if (index != -1 && ModsList[index].Valid)
			{
				System.Diagnostics.Process.Start(ModsList[index].Path);
			}
		}

		/// <summary>
		/// Rewrites mods.cfg with one title per line for every enabled mod. LoadModConfig matches
		/// by title, so two mods with the same title are enabled together.
		/// </summary>
		private void CreateModConfig()
		{
			DeleteFile(Environment.CurrentDirectory + "\\Multiverse\\Mods\\mods.cfg");
			using (System.IO.StreamWriter file = new System.IO.StreamWriter(Environment.CurrentDirectory + "\\Multiverse\\Mods\\mods.cfg"))
			{
				foreach (ModInfo mod in ModsList)
				{
					if (mod.Load)
					{
						file.WriteLine(mod.Title);
					}
				}
			}
		}

		/// <summary>
		/// Before enabling a mod that has a UniqueID, it refuses if another enabled mod uses the
		/// same ID. Disabling is never blocked. The new state is saved to mods.cfg.
		/// </summary>
		private void ToggleModStatus(object sender, RoutedEventArgs e)
		{
			int index = GetModIndexFromContext(sender, e);
			if (index != -1 && ModsList[index].Valid)
			{
				//Check if mod already uses this Unique ID and warn in that case
				if(ModsList[index].Load == false && ModsList[index].UniqueID != -1)
				{
					foreach (ModInfo mod in ModsList)
					{
						if (ModsList[index].UniqueID == mod.UniqueID && ModsList[index].Index != mod.Index && mod.Load == true)
						{
							Error("Cannot enable mod! Another active mod uses this Unique ID!\n");
							return;
						}
					}
				}

				ToggleModStatus(index, !ModsList[index].Load);
				CreateModConfig();
			}
		}

		/// <summary>
		/// For each line, it enables the mods whose title matches. For every internal mod that does
		/// not match that line, Load is set to its stored State. With no mods.cfg, only internal
		/// mods whose State is true are enabled.
		/// </summary>
		private void LoadModConfig()
		{
			string path = Environment.CurrentDirectory + "\\Multiverse\\Mods\\mods.cfg";
			if (File.Exists(path))
			{
				System.IO.StreamReader config_file = new System.IO.StreamReader(path);
				string line;
				while ((line = config_file.ReadLine()) != null)
				{
					foreach (ModInfo mod in ModsList)
					{
						if (mod.Title == line) //Enable the required mods
						{
							ToggleModStatus(mod.Index, true);
						}
						else if (mod.Internal) { ToggleModStatus(mod.Index, mod.State); }
					}
				}
				config_file.Close();
			}
			else
			{	//Force default mods to be enabled
				foreach (ModInfo mod in ModsList)
				{ if (mod.Internal && mod.State == true) { ToggleModStatus(mod.Index, true); } }
			}
		}

		/// <summary>
		/// One colour pair for an enabled mod and another for a disabled one, applied to both the
		/// background and the border.
		/// </summary>
		private void SetCogColorFromState(ref Button btn, bool state)
		{
			if (state == true)
			{
				btn.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 32, 184, 94));
				btn.BorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0, 156, 50));
			}
			else
			{
				btn.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 136, 81, 234));
				btn.BorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 78, 0, 143));
			}
		}
		/// <summary>
		/// Returns early when the mod has no card button, leaving Load unchanged. For internal
		/// mods, the new state is also written back to mod.ini, which LoadModConfig uses as that
		/// mod's default.
		/// </summary>
		private void ToggleModStatus(int index, bool state)
		{
			Button btn = (Button)FindName("CBtn" + index);
			if (btn == null) { return; }
			SetCogColorFromState(ref btn, state);

			ModsList[index].Load = state;

			//Update ini
			if (ModsList[index].Internal)
			{
				Ini.IniFile ini = new Ini.IniFile(ModsList[index].Path + "\\mod.ini");
				ini.Write("Value", Convert.ToString(state), "State");
			}
		}

		private void BrowseMods_Click(object sender, RoutedEventArgs e)
		{
			// Opens the mods site in the default browser.
			Process.Start("https://launcher-hub.example/multiverse-mods");
		}
	}
}
