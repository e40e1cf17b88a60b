using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Prospector.Tests
{
	// A user of Prospector, in a process of its own (User.exe MODE): runs Prospector's Main, answers each message box
	// with its first button, closes every other dialog (finishes the first-run wizard) unless the scenario's Answer
	// takes it, and prints "dialog: X" and "message: ...". Once the main window shows its start page: in first|second it
	// prints what the window shows ("menus: ...", "bars: ...", "tree: ...", "browser: URL | title", "size: WxH"; first
	// then resizes it); any other MODE is a scenario, a method MODE(Prospector) of this class (in the test's own file),
	// which acts and prints what the test checks. Then it closes the window, and after Main returns prints the files in
	// Prospector's data folder ("saved: ...").
	public static partial class User
	{
		/// <summary>A scenario's own answer to a modal dialog; true when it answered it.</summary>
		internal static Func<Form, bool> Answer;
		const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
		static string mode;
		static int waited;
		static bool started;
		static readonly HashSet<Form> closed = new HashSet<Form>(), answering = new HashSet<Form>();

		public static int Main(string[] args)
		{
			mode = args[0];
			// a scenario of the start itself (a method MODE() of this class) sets its answers before Main runs
			typeof(User).GetMethod(mode, BindingFlags.NonPublic | BindingFlags.Static, null, Type.EmptyTypes, null)?.Invoke(null, null);
			// Mono fires no timer whose Tick is still running: scenarios and answers run through BeginInvoke, so that
			// this timer stays free for the dialogs opened meanwhile
			var timer = new Timer { Interval = 200 };
			timer.Tick += (s, e) =>
			{
				try
				{
					if (!Dialog() && !started)
						Act();
				}
				catch (Exception x) { Console.WriteLine("driver: " + x); }
			};
			timer.Start();
			typeof(ZalvoTra.Prospector).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });
			timer.Dispose();
			string data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Prospector");
			Console.WriteLine("saved: " + string.Join(",", Directory.GetFiles(data).Select(Path.GetFileName).OrderBy(f => f)));
			return 0;
		}

		/// <summary>Answers a modal dialog, also while a scenario waits in one; true when there was one. Message boxes
		/// first, the newest first: one may stand over a dialog or another message box, which cannot close before it.</summary>
		static bool Dialog()
		{
			List<Form> modal = Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList();
			Form form = modal.Where(f => !answering.Contains(f)).Reverse().OrderBy(f => f.GetType().GetField("msgbox_text", Private) == null).FirstOrDefault();
			if (form == null)
				return modal.Count > 0;
			FieldInfo text = form.GetType().GetField("msgbox_text", Private);
			answering.Add(form);
			form.BeginInvoke(new Action(() =>
			{
				try
				{
					if (Application.OpenForms.Cast<Form>().Last(f => f.Modal) != form)
						return;	// a dialog opened meanwhile stands over it (the licence check's message): answered first
					if (text != null || closed.Add(form))
						Console.WriteLine(text != null ? "message: " + text.GetValue(form) : "dialog: " + form.GetType().Name);
					if (form.GetType().Name == "ErrorDialog")
						Console.WriteLine("driver: " + Controls(form).OfType<TextBox>().First().Text.Replace("\n", "\ndriver: "));	// the error, in a failed run's output
					if (Answer != null && Answer(form))
						return;
					if (text != null)
						Buttons(form).First(b => b.Visible).PerformClick();
					else if (form.GetType().Name == "RegistrationWizardForm")
						form.DialogResult = DialogResult.OK;	// finished (no key: the program runs unregistered), so that it goes on
					else
						form.Close();
				}
				catch (Exception x) { Console.WriteLine("driver: " + x); }
				finally { answering.Remove(form); }
			}));
			return true;
		}

		/// <summary>A field of the object, also a private one of a base class.</summary>
		internal static T Field<T>(object o, string name)
		{
			Type t = o.GetType();
			while (t.GetField(name, Private) == null)
				t = t.BaseType;
			return (T)t.GetField(name, Private).GetValue(o);
		}

		/// <summary>Lets the program run (its events and timers) until the condition holds or the seconds have passed.</summary>
		internal static bool WaitFor(Func<bool> condition, int seconds = 60)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!condition() && DateTime.Now < end)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(50);
			}
			return condition();
		}

		static void Act()
		{
			List<Form> forms = Application.OpenForms.Cast<Form>().ToList();
			var main = forms.OfType<ZalvoTra.Prospector>().FirstOrDefault();
			if (main == null || !main.Visible || forms.Count > 1)
				return;
			var browser = Controls(main).OfType<AxSHDocVw.AxWebBrowser>().FirstOrDefault(b => b.Visible && b.LocationURL.Length > 0);
			if (browser == null && ++waited < 150 || typeof(ZalvoTra.Prospector).GetField("pollTimer", Private).GetValue(main) == null)
				return;	// the start (OnFormShown, the poll timer its last step) has not ended
			if (mode != "first" && mode != "second")
			{
				started = true;
				main.BeginInvoke(new Action(() =>
				{
					try { typeof(User).GetMethod(mode, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { main }); }
					catch (Exception x) { Console.WriteLine("driver: " + x); }
					finally { main.Close(); }	// once, also when the scenario failed
				}));
				return;
			}
			Console.WriteLine("title: " + main.Text);
			Console.WriteLine("menus: " + string.Join(",", main.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text)));
			Console.WriteLine("bars: " + string.Join(",", new[] { "bar01", "bar02", "bar03", "bar04", "bar05", "bar06", "bar07", "bar08", "bar09", "statusBar", "extraBar" }
				.Select(n => (Control)typeof(ZalvoTra.Prospector).GetField(n, Private).GetValue(main)).Where(b => b != null && b.Visible).Select(b => b.Name + (b.Text.Length > 0 ? "=" + b.Text : ""))));
			var tree = (TreeView)typeof(ZalvoTra.Prospector).GetField("searchTree", Private).GetValue(main);
			Console.WriteLine("tree: " + tree.Visible + " " + string.Join(",", tree.Nodes.Cast<TreeNode>().Select(n => n.Text)));
			Console.WriteLine("details: " + ((Control)typeof(ZalvoTra.Prospector).GetField("detailPanel", Private).GetValue(main)).Visible);
			Console.WriteLine("bidstatus: " + ((ListView)typeof(ZalvoTra.Prospector).GetField("bidListHost", Private).FieldType.GetMethod("BidList", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
				.Invoke(typeof(ZalvoTra.Prospector).GetField("bidListHost", Private).GetValue(main), null)).Visible);
			Console.WriteLine("browser: " + (browser == null ? "none" : browser.LocationURL + " | " + browser.LocationName));
			Console.WriteLine("size: " + main.ClientSize.Width + "x" + main.ClientSize.Height);
			if (mode == "first")
				main.ClientSize = new Size(1000, 700);
			main.Close();
		}

		static IEnumerable<Control> Controls(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				yield return c;
				foreach (Control d in Controls(c)) yield return d;
			}
		}

		static IEnumerable<Button> Buttons(Control parent)
		{
			return Controls(parent).OfType<Button>();
		}
	}
}
