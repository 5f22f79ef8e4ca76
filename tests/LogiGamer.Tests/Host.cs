using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LogiGamer.Tests
{
	/// <summary>
	/// The machine the tests run the program on: the stand-in driver install (tests/run.sh sets
	/// HOME and MONO_REGISTRY_PATH to a folder of their own), the stand-ins' log, a UI thread,
	/// and answers for the dialogs a test reaches.
	/// </summary>
	static class Host
	{
		public static readonly string Top = Environment.GetEnvironmentVariable("LOGIGAMER_TOP");
		public static readonly string Log = Environment.GetEnvironmentVariable("LOGIGAMER_STUB_LOG");
		public const string Schemes = LogiGamerForm.REGKEY_SCHEME;

		/// <summary>A fresh driver install, no program options, an empty stand-in log.</summary>
		public static void Reset()
		{
			Run("pkill", "-x EM_EXEC");
			Registry.CurrentUser.DeleteSubKeyTree("Software", false);
			Registry.LocalMachine.DeleteSubKeyTree("Software", false);
			Assert.Equal(0, Run("bash", Path.Combine(Top, "stubs/mouseware/install.sh")));
			// Mono can keep a deleted key's values in this process, unaware of what the install wrote.
			Registry.CurrentUser.CreateSubKey(Schemes).SetValue("Current Scheme", ".Default");
			File.WriteAllText(Log, "");
		}

		public static string StubLog()
		{
			return File.Exists(Log) ? File.ReadAllText(Log) : "";
		}

		public static int Run(string file, string args)
		{
			Process p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false });
			Assert.True(p.WaitForExit(60000), file + " " + args + " did not finish");
			return p.ExitCode;
		}

		/// <summary>Runs a program that talks to the UI thread's windows (through X), keeping
		/// them answering until it is done; returns what it printed.</summary>
		public static string RunPumping(string file, string args)
		{
			Process p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true });
			string output = "";
			p.OutputDataReceived += (s, e) => { if (e.Data != null) output += e.Data + "\n"; };
			p.BeginOutputReadLine();
			for (int i = 0; i < 200 && !p.HasExited; i++)
			{
				Application.DoEvents();
				Thread.Sleep(25);
			}
			Assert.True(p.WaitForExit(1000), file + " " + args + " did not finish");
			return output;
		}

		/// <summary>Keeps the UI answering until condition holds (at most ms, 15 s unless told).</summary>
		public static bool WaitFor(Func<bool> condition, int ms = 15000)
		{
			for (int i = 0; i < ms / 50 && !condition(); i++)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
			return condition();
		}

		static Control marshal;

		/// <summary>Runs body on the UI thread: one thread with a message loop for all the tests,
		/// as the program has one (Mono's Windows Forms does not take a new thread per test).</summary>
		public static void OnUi(Action body)
		{
			if (marshal == null)
			{
				ManualResetEvent ready = new ManualResetEvent(false);
				Thread ui = new Thread(() =>
				{
					marshal = new Control();
					marshal.CreateControl();
					ready.Set();
					Application.Run();
				});
				ui.SetApartmentState(ApartmentState.STA);
				ui.IsBackground = true;
				ui.Start();
				ready.WaitOne();
			}
			Exception failure = null;
			ManualResetEvent done = new ManualResetEvent(false);
			marshal.BeginInvoke(new MethodInvoker(() =>
			{
				try { body(); }
				catch (Exception e) { failure = e; }
				finally
				{
					// A failed test leaves no window behind.
					foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
						f.Dispose();
					done.Set();
				}
			}));
			Assert.True(done.WaitOne(60000), "the UI thread did not finish; dialogs seen: " + string.Join(", ", seen));
			if (failure != null)
				throw new Exception("on the UI thread: " + failure.Message, failure);
		}

		/// <summary>The main form, built as Main builds it and shown (which loads it).</summary>
		public static LogiGamerForm Start(params string[] args)
		{
			LogiGamerForm form = new LogiGamerForm(args);
			form.Show();
			Application.DoEvents();
			return form;
		}

		static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
		static readonly List<string> seen = new List<string>();
		static System.Windows.Forms.Timer answerTimer;
		static Thread answerThread;
		static Form lastTop;

		/// <summary>
		/// Answers the next dialogs that open, one answer each, in order; Seen lists their
		/// titles. Call on the UI thread before the action that opens them.
		/// </summary>
		public static void Answer(params Action<Form>[] next)
		{
			answers.Clear();
			seen.Clear();
			foreach (Action<Form> a in next)
				answers.Enqueue(a);
			// A timer ticks on the thread that made it: one for each test's UI thread.
			if (answerTimer == null || answerThread != Thread.CurrentThread)
			{
				answerThread = Thread.CurrentThread;
				answerTimer = new System.Windows.Forms.Timer();
				answerTimer.Interval = 100;
				answerTimer.Tick += delegate
				{
					// The dialog on top, of this thread's: each time one comes to the top it
					// gets the next answer (a dialog under a message box gets one again).
					Form top = null;
					foreach (Form f in Application.OpenForms)
					{
						if (f.Modal && f.Visible)
							top = f;
					}
					if (top == null || top == lastTop)
						return;
					lastTop = top;
					seen.Add(top.Text);
					// Posted, so that a dialog the answer opens gets its own answer in turn.
					Action<Form> answer = answers.Count > 0 ? answers.Dequeue() : With(DialogResult.Cancel);
					top.BeginInvoke(answer, top);
				};
			}
			lastTop = null;
			answerTimer.Start();
		}

		public static List<string> Seen { get { return seen; } }

		/// <summary>Closes a dialog as its button for result would.</summary>
		public static Action<Form> With(DialogResult result)
		{
			return f => f.DialogResult = result;
		}

		public static object Field(object o, string name)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (field != null)
					return field.GetValue(o);
			}
			throw new MissingFieldException(o.GetType().Name, name);
		}

		public static void SetField(object o, string name, object value)
		{
			o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(o, value);
		}

		/// <summary>Picks path in a file dialog (Mono's form of an Open or Save dialog).</summary>
		public static Action<Form> PickFile(string path)
		{
			return f =>
			{
				object dialog = Field(f, "owner");
				Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
				Field<Button>(dialog, "openSaveButton").PerformClick();
			};
		}

		public static T Field<T>(object o, string name)
		{
			return (T)Field(o, name);
		}

		public static object Call(object o, string name, params object[] args)
		{
			try
			{
				return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static,
					null, Array.ConvertAll(args, a => a == null ? typeof(object) : a.GetType()), null).Invoke(o, args);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>Clicks a menu item or button through its handlers.</summary>
		public static void Click(object form, string control)
		{
			object c = Field(form, control);
			if (c is MenuItem)
				((MenuItem)c).PerformClick();
			else
				typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
			Application.DoEvents();
		}

		public static ComboBox Combo(LogiGamerForm form, int button)
		{
			return Field<ComboBox[]>(form, "comboButtons")[button];
		}
	}
}
