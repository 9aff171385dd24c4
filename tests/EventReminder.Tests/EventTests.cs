using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EventReminder.Tests
{
	public class EventTests
	{
		internal static single_event new_event(string name, string description, int month, int day)
		{
			single_event the_event = new single_event();
			the_event.name = name;
			the_event.event_description = description;
			the_event.message_to_read = "Today is " + description;
			the_event.date = new date_event(month, day);
			the_event.day_before = 2;
			return the_event;
		}

		static string[] rows(FormMain form)
		{
			return form.listView_event.Items.Cast<ListViewItem>().Select(row => row.Text + " " + row.SubItems[1].Text + " " + row.SubItems[2].Text).ToArray();
		}

		static string[] bold_days(FormMain form)
		{
			return form.monthCalendar.AnnuallyBoldedDates.Select(date => date.ToString("MM/dd")).OrderBy(day => day).ToArray();
		}

		static void set(Form dialog, string field, string text)
		{
			Program.get<TextBox>(dialog, field).Text = text;
		}

		static void save(Form dialog)
		{
			Program.get<Button>(dialog, "button_save").PerformClick();
		}

		[Fact]
		public void add_saves_the_event_to_the_list_the_calendar_and_the_file()
		{
			using (Program program = new Program())
			{
				FormMain form = program.start();
				program.show("Events List");
				program.answer(delegate(Form dialog)
				{
					set(dialog, "textBox_name", "Ann");
					set(dialog, "textBox_event", "Ann's birthday");
					set(dialog, "textBox_read_message", "Happy birthday Ann");
					Program.get<DateTimePicker>(dialog, "dateTimePicker").Value = new DateTime(2026, 3, 14);
					save(dialog);
					dialog.Close();
				});
				program.click("button_add");

				Assert.Equal(new[] { "Event Saved" }, program.messages);
				Assert.Contains("Agent: plays Write\n", program.agent.ToString().Replace("\r", ""));
				Assert.Equal(new[] { "Ann 03/14 Ann's birthday" }, rows(form));
				Assert.Equal(new[] { "03/14" }, bold_days(form));

				form = program.restart();
				Assert.Equal(new[] { "Ann 03/14 Ann's birthday" }, rows(form));
				Assert.Equal("Happy birthday Ann", form.the_main.find_event_with_date(new date_event(3, 14))[0].message_to_read);
			}
		}

		[Fact]
		public void edit_of_one_row_shows_it_and_replaces_it()
		{
			using (Program program = new Program())
			{
				FormMain form = program.start();
				form.the_main.add_event(new_event("Ann", "Ann's birthday", 3, 14));
				program.show("Events List");
				form.listView_event.Items[0].Selected = true;
				string shown = null;
				program.answer(delegate(Form dialog)
				{
					shown = Program.get<TextBox>(dialog, "textBox_name").Text;
					set(dialog, "textBox_name", "Anna");
					save(dialog);
					save(dialog);
					dialog.Close();
				});
				program.click("button_edit_selected");

				Assert.Equal("Ann", shown);
				Assert.Equal(new[] { "Anna 03/14 Ann's birthday" }, rows(program.restart()));
			}
		}

		[Fact]
		public void edit_of_several_rows_pages_through_them()
		{
			using (Program program = new Program())
			{
				FormMain form = program.start();
				form.the_main.add_event(new_event("Ann", "Ann's birthday", 3, 14));
				form.the_main.add_event(new_event("Bob", "Bob's birthday", 5, 1));
				program.show("Events List");
				form.listView_event.Items[0].Selected = true;
				form.listView_event.Items[1].Selected = true;
				bool next_enabled = true;
				program.answer(delegate(Form dialog)
				{
					Program.get<Button>(dialog, "button_next").PerformClick();
					next_enabled = Program.get<Button>(dialog, "button_next").Enabled;
					set(dialog, "textBox_event", "Bob's party");
					save(dialog);
					Program.get<Button>(dialog, "button_prev").PerformClick();
					Program.get<Button>(dialog, "button_next").PerformClick();
					save(dialog);
					dialog.Close();
				});
				program.click("button_edit_selected");

				Assert.False(next_enabled);
				Assert.Equal(new[] { "Ann 03/14 Ann's birthday", "Bob 05/01 Bob's party" }, rows(form).OrderBy(row => row));
			}
		}

		[Fact]
		public void remove_takes_the_rows_their_lone_bold_days_and_the_saved_events()
		{
			using (Program program = new Program())
			{
				FormMain form = program.start();
				form.the_main.add_event(new_event("Ann", "Ann's birthday", 3, 14));
				form.the_main.add_event(new_event("Bob", "Bob's birthday", 3, 14));
				form.the_main.add_event(new_event("Cid", "Cid's birthday", 5, 1));
				program.show("Events List");
				form.listView_event.Items[0].Selected = true;
				form.listView_event.Items[2].Selected = true;
				program.click("button_remove_selected");

				Assert.Equal(new[] { "Bob 03/14 Bob's birthday" }, rows(form));
				Assert.Equal(new[] { "03/14" }, bold_days(form));
				Assert.Equal(new[] { "Bob 03/14 Bob's birthday" }, rows(program.restart()));
			}
		}

		[Fact]
		public void calendar_day_with_events_opens_a_balloon_listing_them()
		{
			using (Program program = new Program())
			{
				FormMain form = program.start();
				form.the_main.add_event(new_event("Ann", "Ann's birthday", 3, 14));
				form.the_main.add_event(new_event("Bob", "Bob's wedding", 3, 14));
				Func<DateTime, Balloon.NET.BalloonHelp> select = delegate(DateTime day)
				{
					form.monthCalendar.SetDate(day);
					typeof(MonthCalendar).GetMethod("OnDateSelected", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form.monthCalendar, new object[] { new DateRangeEventArgs(day, day) });
					return Application.OpenForms.OfType<Balloon.NET.BalloonHelp>().LastOrDefault();
				};

				Assert.Null(select(new DateTime(2027, 3, 15)));
				Balloon.NET.BalloonHelp balloon = select(new DateTime(2027, 3, 14));
				Assert.Equal("Event(s)", balloon.Caption);
				Assert.Equal("Ann's birthday\r\nBob's wedding", balloon.Content);
			}
		}

		[Fact]
		public void apply_saves_the_reminder_texts()
		{
			using (Program program = new Program())
			{
				program.start();
				program.show("Events List");
				program.control<TextBox>("textBox_speech_n_days_before").Text = "In _n_days days: _event";
				program.control<TextBox>("textBox_no_event_in_the_following_days").Text = "Nothing soon";
				program.control<CheckBox>("checkBox_message_if_no_event").Checked = true;
				program.click("Button_listview_with_msg_apply");
				Assert.Contains("Agent: plays WriteReturn", program.agent.ToString());

				program.restart();
				Assert.Equal("In _n_days days: _event", program.control<TextBox>("textBox_speech_n_days_before").Text);
				Assert.Equal("Nothing soon", program.control<TextBox>("textBox_no_event_in_the_following_days").Text);
				Assert.True(program.control<CheckBox>("checkBox_message_if_no_event").Checked);
			}
		}

		[Fact]
		public void yearly_date_matches_and_counts_days_to_its_next_coming()
		{
			date_event new_year = new date_event(1, 2);
			Assert.Equal(3, new_year.days_from(new DateTime(2026, 12, 30)));
			Assert.Equal(0, new_year.days_from(new DateTime(2027, 1, 2, 18, 0, 0)));
			Assert.Equal(364, new_year.days_from(new DateTime(2027, 1, 3)));
			Assert.Equal(1, new date_event(2, 29).days_from(new DateTime(2027, 2, 27)));
			Assert.Equal(2, new date_event(2, 29).days_from(new DateTime(2028, 2, 27)));
			Assert.True(new_year.same_day(new date_event(1, 2)));
			Assert.False(new_year.same_day(new date_event(2, 1)));
		}
	}
}
