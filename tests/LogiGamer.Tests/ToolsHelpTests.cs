using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace LogiGamer.Tests
{
	/// <summary>The Tools and Help menus, shortcuts and the start's arguments, and Auto-Apply.</summary>
	public class ToolsHelpTests
	{
		static readonly string Exe = typeof(LogiGamerForm).Assembly.Location;

		internal static void MakeGameProfile(string application)
		{
			melriLin.RegistryUtils.CopyKey(Registry.CurrentUser.OpenSubKey(Host.Schemes + ".default"), Registry.CurrentUser.CreateSubKey(Host.Schemes + "game"));
			if (application != null)
				Registry.CurrentUser.OpenSubKey(Host.Schemes + "game", true).SetValue("application", application);
		}

		internal static string CurrentScheme()
		{
			return (string)Registry.CurrentUser.OpenSubKey(Host.Schemes).GetValue("Current Scheme");
		}

		[Fact]
		public void ShortcutsAreWrittenAndTheirArgumentsApplyAndStart()
		{
			Host.Reset();
			MakeGameProfile(null);
			Registry.CurrentUser.OpenSubKey(Host.Schemes + "game", true).SetValue("iconFile", Exe);
			string folder = Path.Combine(Path.GetTempPath(), "shortcuts");
			Directory.CreateDirectory(folder);
			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start();
				form.options.shortcutPath = folder;
				form.options.shortcutUseProfileIcon = true;
				Host.Field<ComboBox>(form, "comboProfile").SelectedItem = "game";
				Host.Click(form, "menuProfileShortcut");
				Host.Click(form, "menuToolsShortcut");
				form.Close();
			});
			string profile = File.ReadAllText(Path.Combine(folder, "LogiGamer game.lnk"));
			Assert.Contains("TargetPath=" + Application.ExecutablePath + "\n", profile);
			Assert.Contains("Arguments=\"game\" /q\n", profile);
			Assert.Contains("IconLocation=" + Exe + ", 0\n", profile);
			Assert.Contains("WorkingDirectory=" + Path.GetDirectoryName(Application.ExecutablePath) + "\n", profile);
			Assert.Contains("Arguments=/a /m\n", File.ReadAllText(Path.Combine(folder, "LogiGamer Auto-Apply.lnk")));

			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start("game", "/q");
				Assert.True(Host.WaitFor(() => form.IsDisposed));
			});
			Assert.Equal("game", CurrentScheme());

			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start("/a", "/m");
				Assert.True(Host.WaitFor(() => !form.Visible));
				Assert.True(Host.Field<MenuItem>(form, "menuToolsAutoApply").Checked);
				Assert.False(Host.Combo(form, 0).Enabled);
				Host.Click(form, "menuToolsAutoApply");
				Assert.True(Host.Combo(form, 0).Enabled);
				form.Close();
			});
		}

		[Fact]
		public void ControlPanelHelpAboutAndRestartDriverReachTheirPrograms()
		{
			Host.Reset();
			Environment.CurrentDirectory = Path.GetDirectoryName(Exe);
			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start();
				Host.Click(form, "menuToolsControl");
				Host.Click(form, "menuHelpContents");
				Host.Answer(Host.With(DialogResult.OK));
				Host.Click(form, "menuHelpAbout");
				Assert.Equal(new[] { "About LogiGamer" }, Host.Seen);
				Host.Click(form, "menuToolsDriver");
				// The restart does not wait for the new driver; the second one asks it to quit once it runs.
				Host.WaitFor(() => Process.GetProcessesByName("EM_EXEC").Length > 0);
				Host.Call(form, "toolBar1_ButtonClick", null, new ToolBarButtonClickEventArgs(Host.Field<ToolBarButton>(form, "toolBarBtnDriver")));
				form.Close();
			});
			string log = Host.StubLog();
			Assert.Contains("control.exe mouse", log);
			Assert.Contains("help-viewer", log);
			Assert.Contains("LogiGamer.chm (found)", log);
			Assert.Contains("EM_EXEC /Q: 1 driver process(es) told to quit", log);
		}

		[Fact]
		public void CompatibleGamesAreListedAddedAndRemoved()
		{
			Host.Reset();
			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start();
				Host.Answer(f =>
				{
					ListView list = Host.Field<ListView>(f, "listViewGames");
					Assert.Equal(new[] { "quake3.exe", "ut2004.exe" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
					list.Items[0].Selected = true;
					Host.Field<Button>(f, "btnRemove").PerformClick();
					Host.Field<TextBox>(f, "textBoxProgram").Text = "hl2.exe";
					Host.Field<TextBox>(f, "textBoxTitle").Text = "Half-Life 2";
					Host.Field<Button>(f, "btnAdd").PerformClick();
					Host.Field<Button>(f, "btnOk").PerformClick();
				});
				Host.Click(form, "menuToolsGames");
				Host.Answer(f =>
				{
					Assert.Equal(new[] { "hl2.exe", "ut2004.exe" }, Host.Field<ListView>(f, "listViewGames").Items.Cast<ListViewItem>().Select(i => i.Text));
					f.DialogResult = DialogResult.Cancel;
				});
				Host.Click(form, "menuToolsGames");
				Assert.Equal(new[] { "Compatible Games" }, Host.Seen);
				form.Close();
			});
			RegistryKey games = Registry.CurrentUser.OpenSubKey(CompatGamesForm.REGKEY_GAMES);
			Assert.Equal("Half-Life 2", games.GetValue("hl2.exe"));
			Assert.Null(games.GetValue("quake3.exe"));
		}

		[Fact]
		public void LoadOnStartupTogglesTheRunEntry()
		{
			Host.Reset();
			const string Run = @"Software\Microsoft\Windows\CurrentVersion\Run";
			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start();
				Host.Click(form, "menuToolsStartup");
				Assert.True(Host.Field<MenuItem>(form, "menuToolsStartup").Checked);
				form.Close();
			});
			Assert.Equal("\"" + Application.ExecutablePath + "\" /m /a", Registry.CurrentUser.OpenSubKey(Run).GetValue("LogiGamer"));
			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start();
				Assert.True(Host.Field<MenuItem>(form, "menuToolsStartup").Checked);
				Host.Click(form, "menuToolsStartup");
				Assert.False(Host.Field<MenuItem>(form, "menuToolsStartup").Checked);
				form.Close();
			});
			Assert.Null(Registry.CurrentUser.OpenSubKey(Run).GetValue("LogiGamer"));
		}

		/// <summary>A program of its own name ("racer"), started as a user starts a game (not by
		/// this process), running until it is killed.</summary>
		internal static void StartGame()
		{
			Host.Run("pkill", "-x racer");
			string game = Path.Combine(Path.GetTempPath(), "racer");
			File.Copy("/bin/sleep", game, true);
			Host.Run("chmod", "+x " + game);
			Host.Run("bash", "-c \"" + game + " 60 &\"");
		}

		[Fact]
		public void AutoApplyAppliesTheProfileWhileItsProgramRuns()
		{
			Host.Reset();
			MakeGameProfile("racer");
			Registry.CurrentUser.CreateSubKey(Options.REGKEY_OPTIONS).SetValue("bApplyDefault", "True");
			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start();
				Host.Answer();
				Host.Click(form, "menuToolsAutoApply");
				Assert.False(Host.Combo(form, 0).Enabled);
				Assert.True(Host.Field<CheckBox>(form, "checkAutoApply").Checked);
				StartGame();
				Assert.True(Host.WaitFor(() => CurrentScheme() == "game"));
				// It waits while the program runs.
				Assert.False(Host.WaitFor(() => form.StatusBar.Contains("racer application Exited"), 3000));
				Host.Run("pkill", "-x racer");
				Assert.True(Host.WaitFor(() => form.StatusBar.Contains("Applied Default Profile")));
				// .Default is re-applied and selected, with no box on the way.
				Assert.Equal(".Default", CurrentScheme());
				Assert.Equal(".default", Host.Field<ComboBox>(form, "comboProfile").SelectedItem);
				Assert.Empty(Host.Seen);
				Host.Call(form, "toolBar1_ButtonClick", null, new ToolBarButtonClickEventArgs(Host.Field<ToolBarButton>(form, "toolBarBtnAuto")));
				Assert.True(Host.Combo(form, 0).Enabled);
				Assert.False(Host.Field<MenuItem>(form, "menuToolsAutoApply").Checked);

				// Stopping after the first program leaves the window as turning Auto-Apply off does.
				form.options.bAutoFirst = true;
				form.StatusBar = "";
				Host.Click(form, "menuToolsAutoApply");
				StartGame();
				Assert.True(Host.WaitFor(() => CurrentScheme() == "game"));
				Host.Run("pkill", "-x racer");
				Assert.True(Host.WaitFor(() => form.StatusBar.Contains("Stopping Auto-Apply after First profile")));
				Assert.True(Host.Combo(form, 0).Enabled);
				Assert.False(Host.Field<MenuItem>(form, "menuToolsAutoApply").Checked);
				Assert.False(Host.Field<CheckBox>(form, "checkAutoApply").Checked);
				form.Close();
			});
			Assert.Contains("EM_EXEC: driver started, Current Scheme=game", Host.StubLog());
		}
	}

	/// <summary>Help > Check for Update (Ctrl+W) against the update server stand-in, reached as
	/// the HTTP proxy. The check compares the server's number with the program's own version, so
	/// the program runs as its own process here, as users run it, driven through X by xdotool.
	/// Windows Forms in a test process fails once another Mono program has run on the display, so
	/// each test class runs in a test process of its own (tests/run.sh).</summary>
	public class UpdateTests
	{
		/// <summary>Starts the program against an update server that has version (none when
		/// null); asks for the check with Ctrl+W, or, when lastCheck is given, lets the daily
		/// check at start run; waits for the answer's window, or with none for the request.</summary>
		static string Check(string version, string answer, DateTime? lastCheck = null)
		{
			Host.Reset();
			RegistryKey options = Registry.CurrentUser.CreateSubKey(Options.REGKEY_OPTIONS);
			options.SetValue("newVersionCheck", (int)(lastCheck == null ? Options.NewVersionChecks.Never : Options.NewVersionChecks.Daily));
			if (lastCheck != null)
				options.SetValue("newVersionLastCheck", lastCheck.ToString());
			options.Close();
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Process server = version == null ? null : Process.Start(new ProcessStartInfo("mono",
				Path.Combine(Host.Top, "stubs/UpdateServer/bin/Debug/net48/UpdateServer.exe") + " " + port + " " + version)
				{ UseShellExecute = false, RedirectStandardOutput = true });
			if (server != null)
				server.StandardOutput.ReadLine();
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + typeof(LogiGamerForm).Assembly.Location + "\"") { UseShellExecute = false };
			start.EnvironmentVariables["http_proxy"] = "http://127.0.0.1:" + port + "/";
			string[] before = Xdotool("search --name \"^LogiGamer$\"").Split('\n');
			Process program = Process.Start(start);
			try
			{
				string window = Window("^LogiGamer$", before);
				Assert.NotEqual("", window);
				if (lastCheck == null)
				{
					Thread.Sleep(1000);
					Xdotool("windowfocus " + window);
					Thread.Sleep(500);
					Xdotool("key ctrl+w");
				}
				if (answer != null)
					Assert.NotEqual("", Window(answer, new string[0]));
				for (int i = 0; i < 100 && !Host.StubLog().Contains("update-server GET"); i++)
					Thread.Sleep(100);
				Thread.Sleep(500);
			}
			finally
			{
				program.Kill();
				if (server != null)
					server.Kill();
			}
			return Host.StubLog();
		}

		static string Xdotool(string args)
		{
			Process xdotool = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true });
			string output = xdotool.StandardOutput.ReadToEnd().Trim();
			xdotool.WaitForExit();
			return output;
		}

		/// <summary>A window whose title matches and that is not one of old, once it shows (at
		/// most 10 s).</summary>
		static string Window(string title, string[] old)
		{
			for (int i = 0; i < 100; i++)
			{
				string found = Xdotool("search --name \"" + title + "\"").Split('\n').FirstOrDefault(w => w != "" && !old.Contains(w));
				if (found != null)
					return found;
				Thread.Sleep(100);
			}
			return "";
		}

		[Fact]
		public void UpdateCheckOffersANewerVersion()
		{
			Assert.Contains("update-server GET http://home.example/version.txt", Check("9.5", "Newer Version Available"));
		}

		[Fact]
		public void DailyUpdateCheckRunsAtStartWhenADayHasPassed()
		{
			DateTime lastCheck = DateTime.Now.AddDays(-2);
			// The server has this version: the check at start is silent, and notes when it ran.
			Assert.Contains("update-server GET http://home.example/version.txt", Check("1.0", null, lastCheck));
			using (RegistryKey options = Registry.CurrentUser.OpenSubKey(Options.REGKEY_OPTIONS))
				Assert.True(DateTime.Parse(options.GetValue("newVersionLastCheck").ToString()) > lastCheck.AddDays(1));
		}

		[Fact]
		public void UpdateCheckSaysWhenNoUpdateIsNeeded()
		{
			string log = Check("1.0", "No New Version Available");
			Assert.True(log.Contains("update-server GET http://home.example/version.txt"), log);
		}

		[Fact]
		public void UpdateCheckReportsAServerThatIsDown()
		{
			Check(null, "Error checking for newer version");
		}
	}
}
