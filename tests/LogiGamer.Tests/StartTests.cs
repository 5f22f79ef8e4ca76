/*
 * Starts the main form on a freshly reset driver install and checks what it loads: the .default
 * profile's rows, its status text and the window title, and that each row's list leaves out
 * assignments the installed driver version cannot run.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace LogiGamer.Tests
{
	public class StartTests
	{
		[Fact]
		public void StartLoadsTheDefaultProfileFromTheDriverInstall()
		{
			Host.Reset();
			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start();
				Assert.Equal(".default", Host.Field<ComboBox>(form, "comboProfile").SelectedItem);
				Assert.Equal("Click", Host.Combo(form, 0).SelectedItem);
				Assert.Equal("Context Menu", Host.Combo(form, 4).SelectedItem);
				Assert.Equal("Forward", Host.Combo(form, 7).SelectedItem);
				Assert.Equal("Keystroke", Host.Combo(form, 0).Items[0]);
				Assert.Contains("Profile \".default\" Loaded", form.StatusBar);
				Assert.Equal("LogiGamer", form.Text);
				form.Close();
			});
			Assert.Contains("InsertMenuItem", Host.StubLog());
		}

		[Fact]
		public void CombosLeaveOutAssignmentsTheInstalledDriverIsTooOldFor()
		{
			Host.Reset();
			// A ProductID of 9.76.000 keeps Application Switcher in row 2's list but drops Zoom.
			Registry.LocalMachine.OpenSubKey(LogiGamerForm.REGKEY_SETUP, true).SetValue("ProductID", "9.76.000");
			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start();
				ComboBox combo = Host.Combo(form, 2);
				Assert.Contains("Application Switcher", combo.Items.Cast<object>());
				Assert.DoesNotContain("Zoom", combo.Items.Cast<object>());
				form.Close();
			});
		}
	}
}
