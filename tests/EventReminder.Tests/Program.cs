using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EventReminder;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EventReminder.Tests
{
	/// <summary>
	/// Starts the program's main window as Main does, in a data folder of its own, and lets a test
	/// click what a user clicks, answer the dialogs it opens and read what the agent stand-in did.
	/// </summary>
	public class Program : IDisposable
	{
		const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
		public readonly string data_folder = Path.Combine(Path.GetTempPath(), "EventReminder.Tests", Guid.NewGuid().ToString());
		public readonly StringWriter agent = new StringWriter();
		public readonly List<string> messages = new List<string>();
		public FormMain form;
		readonly Queue<Action<Form>> dialog_answers = new Queue<Action<Form>>();
		readonly HashSet<Form> seen = new HashSet<Form>();
		readonly System.Windows.Forms.Timer dialog_timer = new System.Windows.Forms.Timer();

		public Program()
		{
			Directory.CreateDirectory(data_folder);
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", data_folder);
			Console.SetOut(agent);
			dialog_timer.Interval = 100;
			dialog_timer.Tick += answer_dialog;
			dialog_timer.Start();
		}

		public string data_file(string name)
		{
			return Path.Combine(data_folder, "EventReminder", name);
		}

		public FormMain start()
		{
			FormMain.current_form_main = form = new FormMain();
			seen.Add(form);
			form.Show();
			pump(200);
			return form;
		}

		public void close()
		{
			form.Close();
			pump(100);
		}

		public FormMain restart()
		{
			close();
			return start();
		}

		public static void pump(int milliseconds)
		{
			DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
			while (DateTime.Now < until)
			{
				Application.DoEvents();
				Thread.Sleep(5);
			}
		}

		public static T get<T>(object owner, string field)
		{
			Type type = owner.GetType();
			while (type.GetField(field, Private) == null)
				type = type.BaseType;
			return (T)type.GetField(field, Private).GetValue(owner);
		}

		public T control<T>(string field)
		{
			return get<T>(form, field);
		}

		public void click(string button)
		{
			control<Button>(button).PerformClick();
			pump(300);
		}

		/// <summary>
		/// Clicks the outlook bar item with that caption, where a user would.
		/// </summary>
		public void show(string caption)
		{
			string[] captions = { "Calendar", "Events List", "Voice Options", "Startup Options", "Voice Help", "About" };
			int y = Array.IndexOf(captions, caption) * 72 + 30;
			typeof(Control).GetMethod("OnMouseClick", Private).Invoke(form.outlookbar, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 50, y, 0) });
			pump(100);
		}

		/// <summary>
		/// The next dialog that opens gets this answer; a message box's text is kept in messages.
		/// </summary>
		public void answer(Action<Form> answer)
		{
			dialog_answers.Enqueue(answer);
		}

		public void answer_message_box()
		{
			answer(delegate(Form box) { box.Close(); });
		}

		void answer_dialog(object sender, EventArgs e)
		{
			foreach (Form open in Application.OpenForms)
			{
				if (seen.Contains(open) || !open.Visible)
					continue;
				seen.Add(open);
				FieldInfo text = open.GetType().GetField("msgbox_text", Private);
				if (text != null)
					messages.Add((string)text.GetValue(open));
				Action<Form> next = dialog_answers.Count > 0 ? dialog_answers.Dequeue() : delegate(Form f) { f.Close(); };
				// A failed answer closes its dialog, so the test goes on to fail rather than wait.
				open.BeginInvoke((Action)delegate
				{
					try { next(open); }
					catch (Exception failure) { messages.Add(failure.ToString()); open.Close(); }
				});
				return;
			}
		}

		public void Dispose()
		{
			if (form != null && !form.IsDisposed)
				close();
			dialog_timer.Dispose();
			Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
		}
	}
}
