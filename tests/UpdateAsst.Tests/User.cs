using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace UpdateAsst.Tests
{
	// A user of the Update Assistant, in a process of its own: runs its Main (User.exe ANSWER [again] ARGS...),
	// answers each message box with ANSWER (Yes, No, OK), clicks Next, then Finish, in its wizard,
	// and prints each message shown followed by a line "--". With "again", it starts the Update Assistant
	// a second time while the wizard shows (Mono's named mutexes are per process), and prints "activated"
	// when the wizard's window is brought to the front.
	public static class User
	{
		static bool again;

		public static int Main(string[] args)
		{
			var answer = (DialogResult)Enum.Parse(typeof(DialogResult), args[0]);
			again = args.Length > 1 && args[1] == "again";
			var timer = new System.Windows.Forms.Timer { Interval = 100 };
			bool busy = false;
			timer.Tick += (s, e) => { if (!busy) { busy = true; Act(answer); busy = false; } };
			timer.Start();
			Start(args.Skip(again ? 2 : 1).ToArray());
			timer.Dispose();
			return 0;
		}

		static void Start(string[] args)
		{
			typeof(ZalvoTra.Form1).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
		}

		static void Act(DialogResult answer)
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
			{
				List<Button> buttons = Buttons(form).Where(b => b.Visible && b.Enabled).ToList();
				if (form is ZalvoTra.Form1 && again)
				{
					again = false;
					form.Activated += delegate { Console.WriteLine("activated\n--"); };
					Start(new string[0]);
				}
				if (form is ZalvoTra.Form1)
				{
					Button next = buttons.FirstOrDefault(b => b.Text == "&Next >") ?? buttons.FirstOrDefault(b => b.Text == "&Finish");
					if (next != null) next.PerformClick();
					continue;
				}
				Console.WriteLine(form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
				Console.WriteLine("--");
				(buttons.FirstOrDefault(b => b.DialogResult == answer) ?? buttons.First()).PerformClick();
			}
		}

		static IEnumerable<Button> Buttons(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				if (c is Button) yield return (Button)c;
				foreach (Button b in Buttons(c)) yield return b;
			}
		}
	}
}
