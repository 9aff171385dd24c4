using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AgentObjects;
using Xunit;

namespace EventReminder.Tests
{
	public class VoiceTests
	{
		static void scroll(TrackBar bar, int value)
		{
			bar.Value = value;
			typeof(TrackBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bar, new object[] { EventArgs.Empty });
		}

		static AgentCharacter character(FormMain form)
		{
			return Program.get<AgentCharacter>(form.the_main.clagent, "obj_char_ex");
		}

		static string spoken(Program program)
		{
			string[] lines = program.agent.ToString().Replace("\r", "").Split('\n');
			return Array.FindLast(lines, line => line.StartsWith("Agent: speaks "));
		}

		[Fact]
		public void test_speaks_the_text_with_the_tags_of_the_chosen_voice()
		{
			using (Program program = new Program())
			{
				program.start();
				program.show("Voice Options");
				program.control<TextBox>("textBox_voice_test").Text = "Hi";
				program.click("button_test");
				Assert.Equal("Agent: speaks \\Vol=65535\\Hi", spoken(program));

				program.control<RadioButton>("radioButton_following_options").Checked = true;
				program.control<ComboBox>("comboBox_character_voice").SelectedItem = "Whisper";
				program.control<ComboBox>("comboBox_context_output_text").SelectedItem = "E-mail";
				scroll(program.control<TrackBar>("trackBar_speed"), 150);
				scroll(program.control<TrackBar>("trackBar_pitch"), 120);
				program.click("button_test");
				Assert.Equal("Agent: speaks \\Vol=65535\\\\ctx=E-mail\\\\chr=Whisper\\\\spd=150\\\\pit=120\\Hi", spoken(program));

				program.control<ComboBox>("comboBox_sapi5_voices").SelectedItem = "Microsoft Anna";
				program.click("button_test");
				Assert.Equal("Agent: speaks <volume level=\"100\"><rate absspeed=\"-1\">Hi</rate></volume>", spoken(program));

				string before = program.agent.ToString();
				program.control<TextBox>("textBox_voice_test").Text = "";
				program.click("button_test");
				Assert.Equal(before, program.agent.ToString());
			}
		}

		[Fact]
		public void chosen_engine_is_set_on_the_character_applied_and_restored()
		{
			using (Program program = new Program())
			{
				FormMain form = program.start();
				program.show("Voice Options");
				program.control<ComboBox>("comboBox_language").SelectedItem = "German";
				Assert.Equal(0x0407, character(form).LanguageID);
				Assert.Equal(class_options.tag_engine_type.engine_type_language, form.the_main.options.engine_type);

				program.control<ComboBox>("comboBox_sapi5_voices").SelectedItem = "Microsoft Anna";
				Assert.Equal("Microsoft Anna", character(form).TTSModeID);
				Assert.Equal(class_options.tag_engine_type.engine_type_TTS_SAPI5, form.the_main.options.engine_type);

				program.control<ComboBox>("comboBox_ttsengine").SelectedItem = "L&H TTS3000 German Anna";
				Assert.Equal("{3A1FB760-A92B-11d1-B17B-0020AFED142E}", character(form).TTSModeID);
				Assert.Equal(class_options.tag_engine_type.engine_type_TTS_SAPI4, form.the_main.options.engine_type);
				program.click("button_ok");
				Assert.Contains("Agent: plays WriteReturn", program.agent.ToString());

				program.control<ComboBox>("comboBox_ttsengine").SelectedItem = "L&H TTS3000 German Stefan";
				program.click("button_cancel");
				Assert.Equal("{3A1FB760-A92B-11d1-B17B-0020AFED142E}", character(form).TTSModeID);
				Assert.Equal("L&H TTS3000 German Anna", program.control<ComboBox>("comboBox_ttsengine").Text);
			}
		}

		[Fact]
		public void browse_loads_the_chosen_character_and_a_missing_one_falls_back_to_the_default()
		{
			using (Program program = new Program())
			{
				string character = Path.Combine(program.data_folder, "merlin.acs");
				File.WriteAllText(character, "character");
				FormMain form = program.start();
				program.show("Startup Options");
				program.answer(delegate(Form dialog)
				{
					OpenFileDialog open = program.control<OpenFileDialog>("openFileDialog");
					Program.get<ComboBox>(open, "fileNameComboBox").Text = character;
					Program.get<Button>(open, "openSaveButton").PerformClick();
				});
				program.click("button_browse_agent_name");

				Assert.Equal(character, form.the_main.options.agent_name);
				Assert.Contains("Agent: character unique_agent loaded from " + character, program.agent.ToString());

				File.Delete(character);
				program.restart();
				Assert.EndsWith("Agent: character unique_agent loaded from the default character\nAgent: shows the character at 1120,864\n", program.agent.ToString().Replace("\r", ""));
			}
		}

		[Fact]
		public void balloon_option_turns_only_the_balloon_bit()
		{
			using (Program program = new Program())
			{
				FormMain form = program.start();
				program.show("Startup Options");
				AgentCharacter balloon = character(form);
				balloon.Style = 6;
				program.control<CheckBox>("checkBox_ballon").Checked = true;
				Assert.Equal(7, balloon.Style);
				program.control<CheckBox>("checkBox_ballon").Checked = false;
				Assert.Equal(6, balloon.Style);
			}
		}

		[Fact]
		public void tables_give_the_documented_ids_and_nothing_for_an_unknown_name()
		{
			using (Program program = new Program())
			{
				FormMain form = program.start();
				form.the_main.clagent.change_tts_engine("Microsoft Anna");
				form.the_main.clagent.change_tts_engine_from_description("Klingon");
				Assert.Equal("Microsoft Anna", character(form).TTSModeID);
			}
			Assert.Equal(0x0409, class_language_and_tts_engine.get_associated_languageID("English US"));
			Assert.Equal("{CA141FD0-AC7F-11D1-97A3-006008273009}", class_language_and_tts_engine.get_associated_TTSModeID("L&H TruVoice US English Adult Female #2"));
			Assert.Equal(0, class_language_and_tts_engine.get_associated_languageID("Klingon"));
			Assert.Equal("", class_language_and_tts_engine.get_associated_TTSModeID("Klingon"));
		}
	}
}
