using System;
using System.IO;
using Xunit;

namespace MultiverseLauncher.Tests
{
	public class IniFileTests : IDisposable
	{
		private string Dir = Path.Combine(Path.GetTempPath(), "ml-ini-" + Guid.NewGuid().ToString("N"));

		public IniFileTests()
		{
			Directory.CreateDirectory(Dir);
		}

		public void Dispose()
		{
			Directory.Delete(Dir, true);
		}

		[Fact]
		public void SettingsRoundTripAcrossSectionsKeepingTheRest()
		{
			string path = Path.Combine(Dir, "launcher.ini");
			Ini.IniFile ini = new Ini.IniFile(path);
			Assert.Equal("", ini.Read("MaxLogs", "Launcher"));

			ini.Write("MaxLogs", "100", "Launcher");
			ini.Write("Slot", "0", "Game");
			ini.Write("LastCampaign", "First", "Launcher");
			ini.Write("MaxLogs", "150", "Launcher");

			Assert.Equal("150", ini.Read("MaxLogs", "Launcher"));
			Assert.Equal("First", ini.Read("LastCampaign", "Launcher"));
			Assert.Equal("0", ini.Read("Slot", "Game"));
			Assert.Equal("", ini.Read("Slot", "Launcher"));
			Assert.Equal("", ini.Read("Slot", "Sound"));
			Assert.Equal(new[] { "[Launcher]", "MaxLogs=150", "LastCampaign=First", "", "[Game]", "Slot=0" }, File.ReadAllLines(path));
		}

		[Fact]
		public void WriteBooleanStoresTheComboIndexAsFalseOrTrue()
		{
			string path = Path.Combine(Dir, "ddraw.ini");
			File.WriteAllText(path, "; renderer settings\n[poptbm]\nmaxfps=120\n\n[other]\nwindowed=keep\n");
			Ini.IniFile ini = new Ini.IniFile(path);

			ini.WriteBoolean("windowed", "1", "poptbm");
			ini.WriteBoolean("vsync", "0", "poptbm");

			Assert.True(Convert.ToBoolean(ini.Read("windowed", "poptbm")));
			Assert.False(Convert.ToBoolean(ini.Read("vsync", "poptbm")));
			Assert.Equal("keep", ini.Read("windowed", "other"));
			Assert.Equal(new[] { "; renderer settings", "[poptbm]", "maxfps=120", "windowed=true", "vsync=false", "", "[other]", "windowed=keep" }, File.ReadAllLines(path));
		}

		[Fact]
		public void ReadBlockReadsAFullDescriptionUpToTheNextKey()
		{
			string path = Path.Combine(Dir, "mod.ini");
			File.WriteAllText(path, "[General]\nTitle=Mod\nFullDescription=First line\nSecond line, a = b\n\nThird line\nAuthor=Someone\n[Script]\nActive=false\n");
			Ini.IniFile ini = new Ini.IniFile(path);

			Assert.Equal("First line\nSecond line, a = b\n\nThird line", ini.ReadBlock("FullDescription", "General"));
			Assert.Equal("Someone", ini.Read("Author", "General"));
			Assert.Equal("false", ini.Read("Active", "Script"));
			Assert.Equal("", ini.ReadBlock("Missing", "General"));
		}
	}
}
