using System.IO;
using System.Windows.Forms;
using Xunit;

namespace EventReminder.Tests
{
	public class MainWindowTests
	{
		[Fact]
		public void starts_shows_each_panel_greets_and_closing_unloads_and_saves()
		{
			using (Program program = new Program())
			{
				Directory.CreateDirectory(Path.GetDirectoryName(program.data_file("welcome_messages.txt")));
				File.WriteAllLines(program.data_file("welcome_messages.txt"), new[] { "Hello there" });
				FormMain form = program.start();

				Assert.Contains("Agent: shows the character", program.agent.ToString());
				Assert.Contains("Agent: speaks \\Vol=65535\\Hello there", program.agent.ToString());
				string[][] panels = {
					new[] { "Events List", "panel_list_view_with_msg" }, new[] { "Voice Options", "panel_voice_option" },
					new[] { "Startup Options", "panel_welcome_messages" }, new[] { "Voice Help", "panel_Voice_Help" },
					new[] { "About", "panel_About" }, new[] { "Calendar", "monthCalendar" } };
				foreach (string[] panel in panels)
				{
					program.show(panel[0]);
					Assert.True(program.control<Control>(panel[1]).Visible, panel[0]);
				}

				program.control<CheckBox>("checkBox_welcome_message_at_startup").Checked = false;
				// A protected speech that is never spoken leaves nothing for the closing to wait on.
				bool waited = false;
				Timer release = new Timer { Interval = 3000 };
				release.Tick += delegate { waited = true; release.Stop(); form.the_main.clagent.speak("", false); };
				release.Start();
				form.the_main.clagent.speak("", true);
				program.close();
				release.Dispose();
				Assert.False(waited);
				Assert.Contains("Agent: character unique_agent unloaded", program.agent.ToString());

				program.start();
				Assert.False(program.control<CheckBox>("checkBox_welcome_message_at_startup").Checked);
			}
		}
	}
}
