using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ShortCutLib;
using Xunit;

namespace EventReminder.Tests
{
	public class StartupTests
	{
		static string[] strings_of_link(byte[] lnk, out string target)
		{
			Assert.Equal(0x4C, BitConverter.ToInt32(lnk, 0));
			Assert.Equal(new Guid("00021401-0000-0000-C000-000000000046"), new Guid(lnk.Skip(4).Take(16).ToArray()));
			Assert.Equal(0x2 | 0x4 | 0x10 | 0x20 | 0x80, BitConverter.ToInt32(lnk, 0x14));
			Assert.Equal(1, BitConverter.ToInt32(lnk, 0x3C));
			int link_info = 0x4C;
			int unicode_path = link_info + BitConverter.ToInt32(lnk, link_info + 0x1C);
			target = Encoding.Unicode.GetString(lnk, unicode_path, 2 * Enumerable.Range(0, 1000).First(i => BitConverter.ToUInt16(lnk, unicode_path + 2 * i) == 0));
			string[] strings = new string[3];
			int at = link_info + BitConverter.ToInt32(lnk, link_info);
			for (int i = 0; i < strings.Length; i++)
			{
				int length = BitConverter.ToUInt16(lnk, at);
				strings[i] = Encoding.Unicode.GetString(lnk, at + 2, 2 * length);
				at += 2 + 2 * length;
			}
			Assert.Equal(lnk.Length, at);
			return strings;
		}

		[Fact]
		public void run_at_startup_writes_a_link_that_starts_the_program_with_run()
		{
			using (Program program = new Program())
			{
				Environment.CurrentDirectory = program.data_folder;
				program.start();
				program.show("Startup Options");
				program.click("button_startup_option_apply");

				string target;
				string[] strings = strings_of_link(File.ReadAllBytes(Path.Combine(program.data_folder, "Event Reminder.lnk")), out target);
				Assert.Equal(Application.ExecutablePath, target);
				Assert.Equal(new[] { "Speaking Event Reminder", Path.GetDirectoryName(Application.ExecutablePath), "/run" }, strings);
				Assert.Contains("Agent: plays WriteReturn", program.agent.ToString());
			}
		}

		[Fact]
		public void create_link_fails_without_a_target_or_a_folder()
		{
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			// Mono's marshaller takes no null string, so every property is set.
			ShortCut shortcut = new ShortCut();
			shortcut.FilePath = shortcut.WorkDir = shortcut.LnkDesc = shortcut.Args = "";
			shortcut.LnkPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".lnk");
			Assert.False(shortcut.CreateLink());
			Assert.False(File.Exists(shortcut.LnkPath));

			shortcut.FilePath = "/usr/bin/true";
			shortcut.LnkPath = Path.Combine(folder, "a.lnk");
			Assert.False(shortcut.CreateLink());
			Assert.False(Directory.Exists(folder));
		}

		[Fact]
		public void run_every_n_days_registers_the_task()
		{
			using (Program program = new Program())
			{
				program.start();
				program.show("Startup Options");
				program.control<RadioButton>("radioButton_run_with_windows_task").Checked = true;
				program.control<TextBox>("textBox_startup_options_days_interval").Text = "3";
				program.control<TextBox>("textBox_startup_options_hour").Text = "09";
				program.control<TextBox>("textBox_startup_options_min").Text = "30";
				program.click("button_startup_option_apply");

				string[] task = File.ReadAllLines(Path.Combine(program.data_folder, "TaskScheduler", "Event Reminder.txt"));
				Assert.Contains("Trigger start: " + DateTime.Today.ToString("yyyy-MM-dd") + " 09:30", task);
				Assert.Contains("Every 3 days", task);
				Assert.Contains("Logon type: TASK_LOGON_INTERACTIVE_TOKEN", task);
				Assert.Contains("Program: " + Application.ExecutablePath, task);
				Assert.Contains("Arguments: /run", task);
				Assert.Contains("<task_start_min>30</task_start_min>", File.ReadAllText(program.data_file("options.xml")));
			}
		}

		[Fact]
		public void apply_saves_nothing_for_a_wrong_number_or_a_refused_task()
		{
			using (Program program = new Program())
			{
				program.start();
				program.show("Startup Options");
				program.control<RadioButton>("radioButton_run_with_windows_task").Checked = true;
				program.control<TextBox>("textBox_startup_options_hour").Text = "9a";
				program.click("button_startup_option_apply");
				Assert.Equal(new[] { "Not a valid number. Please enter valid numbers" }, program.messages);
				Assert.Equal("", program.control<TextBox>("textBox_startup_options_hour").Text);

				program.control<TextBox>("textBox_startup_options_hour").Text = "25";
				program.click("button_startup_option_apply");
				Assert.StartsWith("The task could not be registered", program.messages[1]);
				Assert.False(File.Exists(program.data_file("options.xml")));
				Assert.False(Directory.Exists(Path.Combine(program.data_folder, "TaskScheduler")));
			}
		}

		[Fact]
		public void welcome_messages_added_and_removed_are_kept_and_spoken_at_start()
		{
			using (Program program = new Program())
			{
				program.start();
				program.show("Startup Options");
				foreach (string message in new[] { "Good morning", "Hi there" })
				{
					program.control<TextBox>("textBox_welcome_message").Text = message;
					program.click("button_add_messages");
				}
				ListBox list = program.control<ListBox>("listBox_welcome_messages");
				list.SetSelected(0, true);
				program.click("button_remove_selected_message");

				program.restart();
				Assert.Equal(new object[] { "Hi there" }, program.control<ListBox>("listBox_welcome_messages").Items.Cast<object>());
				Assert.EndsWith("Agent: speaks \\Vol=65535\\Hi there\n", program.agent.ToString().Replace("\r", ""));
			}
		}

		static string run(Program program)
		{
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + new Uri(typeof(FormMain).Assembly.CodeBase).LocalPath + "\" /run");
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			start.EnvironmentVariables["XDG_CONFIG_HOME"] = program.data_folder;
			using (Process process = Process.Start(start))
			{
				string output = process.StandardOutput.ReadToEnd();
				Assert.True(process.WaitForExit(60000));
				Assert.Equal(0, process.ExitCode);
				return output.Replace("\r", "");
			}
		}

		static single_event in_days(string name, int days)
		{
			DateTime date = DateTime.Today.AddDays(days);
			single_event the_event = EventTests.new_event(name, name + "'s birthday", date.Month, date.Day);
			the_event.day_before = 3;
			return the_event;
		}

		[Fact]
		public void run_speaks_the_welcome_and_the_due_reminders_then_ends()
		{
			using (Program program = new Program())
			{
				FormMain form = program.start();
				form.the_main.add_event(in_days("Ann", 0));
				form.the_main.add_event(in_days("Bob", 2));
				form.the_main.add_event(in_days("Cid", 40));
				form.the_main.clwelcome_messages.messages.Add("Hello");
				form.the_main.clwelcome_messages.save();
				program.close();

				string output = run(program);
				Assert.Contains("Agent: speaks \\Vol=65535\\Hello\nAgent: speaks \\Vol=65535\\Today is Ann's birthday\nAgent: speaks \\Vol=65535\\2 days before Bob's birthday\n", output);
				Assert.DoesNotContain("Cid", output);
				Assert.DoesNotContain("No events", output);
				Assert.EndsWith("Agent: character unique_agent unloaded\n", output);
			}
		}

		[Fact]
		public void run_with_nothing_due_speaks_the_no_event_text()
		{
			using (Program program = new Program())
			{
				FormMain form = program.start();
				form.the_main.add_event(in_days("Cid", 40));
				form.the_main.options.play_message_if_noevent_at_windows_startup = true;
				program.close();

				string output = run(program);
				Assert.Contains("Agent: speaks \\Vol=65535\\No events in the following days...\n", output);
				Assert.DoesNotContain("Cid", output);
			}
		}
	}
}
