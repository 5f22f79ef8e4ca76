using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LogiGamer.Tests
{
	/// <summary>File > Print, Print Preview and Page Setup, on the cups-pdf printer.</summary>
	public class PrintTests
	{
		/// <summary>Where cups-pdf writes the current user's jobs.</summary>
		static string PdfFolder()
		{
			Process id = Process.Start(new ProcessStartInfo("sh", "-c \"getent passwd $(id -u) | cut -d: -f6\"") { UseShellExecute = false, RedirectStandardOutput = true });
			string home = id.StandardOutput.ReadToEnd().Trim();
			id.WaitForExit();
			return Path.Combine(home, "PDF");
		}

		static string NewestPdf(DateTime after)
		{
			for (int i = 0; i < 100; i++)
			{
				if (Directory.Exists(PdfFolder()))
				{
					FileInfo pdf = new DirectoryInfo(PdfFolder()).GetFiles("*.pdf").Where(f => f.LastWriteTime >= after && f.Length > 0).OrderBy(f => f.LastWriteTime).LastOrDefault();
					if (pdf != null)
						return pdf.FullName;
				}
				System.Threading.Thread.Sleep(200);
			}
			return null;
		}

		[Fact]
		public void PrintAndPreviewPrintTheReferenceSheet()
		{
			Host.Reset();
			DateTime start = DateTime.Now.AddSeconds(-1);
			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start();
				Host.Answer(Host.With(DialogResult.OK));
				Host.Click(form, "menuFilePrint");
				Assert.Equal(new[] { "Print" }, Host.Seen);

				Host.Answer(f =>
				{
					Assert.True(Host.Field<PrintPreviewControl>(f, "printPreviewControl").UseAntiAlias);
					f.DialogResult = DialogResult.Cancel;
				});
				Host.Click(form, "menuFilePrintPreview");
				Assert.Equal(new[] { "Print Preview" }, Host.Seen);
				Host.Answer(Host.With(DialogResult.Cancel));
				Host.Click(form, "menuFilePageSetup");
				form.Close();
			});
			string pdf = NewestPdf(start);
			Assert.NotNull(pdf);
			Assert.StartsWith("%PDF", File.ReadAllText(pdf).Substring(0, 4));
		}
	}
}
