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

		/// <summary>The PDF files cups-pdf wrote since after, once there are count of them (or
		/// after 20 s).</summary>
		static FileInfo[] Pdfs(DateTime after, int count)
		{
			FileInfo[] pdfs = new FileInfo[0];
			for (int i = 0; i < 100 && pdfs.Length < count; i++)
			{
				System.Threading.Thread.Sleep(200);
				if (Directory.Exists(PdfFolder()))
					pdfs = new DirectoryInfo(PdfFolder()).GetFiles("*.pdf").Where(f => f.LastWriteTime >= after && f.Length > 0).ToArray();
			}
			return pdfs;
		}

		/// <summary>Print Preview's Print, then File > Print, then Print Preview again: two pages
		/// printed and the sheet drawn in the preview each time (Mono's dialogs leave their print
		/// controllers on the one document).</summary>
		[Fact]
		public void PrintAndPreviewPrintTheReferenceSheet()
		{
			Host.Reset();
			DateTime start = DateTime.Now.AddSeconds(-1);
			int[] pages = { -1, -1 };
			bool antiAlias = false;
			Func<int, DialogResult, Action<Form>> preview = (turn, result) => f =>
			{
				PrintPreviewControl control = Host.Field<PrintPreviewControl>(f, "printPreviewControl");
				antiAlias = control.UseAntiAlias;
				Host.Call(control, "GeneratePreview");
				pages[turn] = Host.Field<System.Drawing.Printing.PreviewPageInfo[]>(control, "page_infos").Length;
				f.DialogResult = result;
			};
			Host.OnUi(() =>
			{
				LogiGamerForm form = Host.Start();
				Host.Answer(preview(0, DialogResult.OK));
				Host.Click(form, "menuFilePrintPreview");
				Assert.Single(Pdfs(start, 1));
				Host.Answer(Host.With(DialogResult.OK));
				Host.Click(form, "menuFilePrint");
				Assert.Equal(2, Pdfs(start, 2).Length);
				Host.Answer(preview(1, DialogResult.Cancel));
				Host.Click(form, "menuFilePrintPreview");
				Assert.Equal(new[] { "Print Preview" }, Host.Seen);
				Host.Answer(Host.With(DialogResult.Cancel));
				Host.Click(form, "menuFilePageSetup");
				form.Close();
			});
			Assert.Equal(new[] { 1, 1 }, pages);
			Assert.True(antiAlias);
			System.Threading.Thread.Sleep(2000);
			FileInfo[] pdfs = Pdfs(start, 2);
			Assert.Equal(2, pdfs.Length);
			foreach (FileInfo pdf in pdfs)
				Assert.StartsWith("%PDF", File.ReadAllText(pdf.FullName).Substring(0, 4));
		}
	}
}
