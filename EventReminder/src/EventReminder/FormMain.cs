/*
 * Runs the reminder's main window, which is a settings shell around the shared `class_main` object
 * in `the_main`. A left-hand outlook bar picks one of six views: a calendar, the event list, voice
 * options, startup options, help and about. All six are stacked at the same spot, and only one is
 * shown at a time. Most handlers write a control's value straight into `the_main.options` and push
 * it to `the_main.clagent` at once, so the change takes effect before any Apply; Apply or closing
 * the window then saves it. Started with `/run`, the form skips all of this layout, stays
 * minimized and only checks event dates. `panel_option_initialized` keeps the voice combo handlers
 * quiet while `initialize_panel_option` refills the lists.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Media;
using UtilityLibrary.WinControls;

namespace EventReminder
{
	/// <summary>
	/// Every view is built here, but only the one picked in the outlook bar is visible.
	/// </summary>
	public class FormMain : System.Windows.Forms.Form	
	{
		/// <summary>
		/// Not created in `InitializeComponent`; the edit and remove handlers read the selected
		/// rows from it.
		/// </summary>
		public ListViewEx listView_event;
		/// <summary>
		/// Not created in `InitializeComponent`, yet `FormMain_Load` subscribes to its
		/// `ItemClicked`, so it must be assigned before that subscription runs.
		/// </summary>
		public OutlookBar outlookbar;
        /// <summary>
        /// Set in `Main` before `Application.Run`, so other code can reach the form through it from
        /// `Load` onward.
        /// </summary>
        public static FormMain current_form_main = null;
        private System.ComponentModel.IContainer components;
		public System.Windows.Forms.ImageList imageList_icons;
		public System.Windows.Forms.ImageList imageList_big_icones;
		public System.Windows.Forms.Panel panel_listview;
		public System.Windows.Forms.Panel panel_outlookbar;
		public System.Windows.Forms.MonthCalendar monthCalendar;
		/// <summary>
		/// Created in `FormMain_Load`, not in the constructor, so no handler may run before `Load`;
		/// every option, agent and event operation goes through it.
		/// </summary>
		public class_main the_main;
		private System.Windows.Forms.Button button_add;
		private System.Windows.Forms.Button button_edit_selected;
		private System.Windows.Forms.Button button_remove_selected;
		public System.Windows.Forms.TextBox textBox_speech_n_days_before;
		private System.Windows.Forms.Label label_speech_remaining_days;
		public System.Windows.Forms.TextBox textBox_no_event_in_the_following_days;
		public System.Windows.Forms.CheckBox checkBox_message_if_no_event;
		private System.Windows.Forms.Panel panel_voice_option;
		private System.Windows.Forms.Panel panel_msg;
		private System.Windows.Forms.Panel panel_list_view_with_msg;
		private System.Windows.Forms.Panel panel_welcome_messages;
		public System.Windows.Forms.ListBox listBox_welcome_messages;
		public System.Windows.Forms.CheckBox checkBox_welcome_message_at_startup;
		private System.Windows.Forms.Button button_cancel;
		private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.RadioButton radioButton_following_options;
		private System.Windows.Forms.RadioButton radioButton_default_voice_option;
		private System.Windows.Forms.ComboBox comboBox_ttsengine; 
		private System.Windows.Forms.ComboBox comboBox_language;
		private System.Windows.Forms.Label label_select_language_or_tts;
		private System.Windows.Forms.GroupBox groupBox_user_voice_option;
		private System.Windows.Forms.ComboBox comboBox_context_output_text;
		private System.Windows.Forms.ComboBox comboBox_character_voice;
		private System.Windows.Forms.Label label_voice_context;
		private System.Windows.Forms.Label label_voice_char;
		private System.Windows.Forms.Label label_pitch;
		private System.Windows.Forms.Label label_speed;
		private System.Windows.Forms.TrackBar trackBar_speed;
		private System.Windows.Forms.TrackBar trackBar_pitch;
		private System.Windows.Forms.TextBox textBox_voice_test;
		private System.Windows.Forms.Button button_test;
		private System.Windows.Forms.Label label_read_text_test;
		public System.Windows.Forms.ImageList imageList_menu;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.Button button_remove_selected_message;
		private System.Windows.Forms.Button button_add_messages;
		private System.Windows.Forms.TextBox textBox_welcome_message;
		private System.Windows.Forms.Label label_add_welcome_message;
		private System.Windows.Forms.Panel panel_Voice_Help;
		private System.Windows.Forms.Panel panel_About;
		private System.Windows.Forms.LinkLabel linkLabel_mail;
		private System.Windows.Forms.TextBox textBox_about_text;
		private System.Windows.Forms.TextBox textBox_Voice_Help;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label;
		private System.Windows.Forms.Button Button_listview_with_msg_apply; 
		private System.Windows.Forms.CheckBox checkBox_ballon;
		private System.Windows.Forms.Button button_browse_agent_name;
		private System.Windows.Forms.Label label_agent_name;
		private System.Windows.Forms.TextBox textBox_agent_name;
		private System.Windows.Forms.Button button_startup_option_apply;
		private System.Windows.Forms.GroupBox groupBox_startup_option_start;
		private System.Windows.Forms.TextBox textBox_startup_options_min;
		private System.Windows.Forms.TextBox textBox_startup_options_hour;
		private System.Windows.Forms.TextBox textBox_startup_options_days_interval;
		private System.Windows.Forms.RadioButton radioButton_run_with_windows_task;
		private System.Windows.Forms.RadioButton radioButton_run_at_startup;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBoxSapi4;
		private ComboBox comboBox_sapi5_voices;
		private Label labelSAPI5Voices;
		private Label labelSAPI4Voices;
		private Label labelLanguage;
		private Label labelSapiWin8Plusinfos;
		/// <summary>
		/// False while `initialize_panel_option` clears and refills the voice combo boxes, so their
		/// `SelectedIndexChanged` handlers return instead of overwriting options with half-filled
		/// text.
		/// </summary>
		private bool panel_option_initialized;


		public FormMain()
        {
            InitializeComponent();
            // The 977-pixel design height only exists to lay out the stacked panels; `Load` moves
            // them all to one spot, so 470 is enough.
            this.Height = 470;
            // Under Mono, changing ShowInTaskbar once the window exists recreates it and raises
            // Load again, so the /run mode, which hides it from the taskbar in Load, sets it here.
            string[] args = System.Environment.GetCommandLineArgs();
            ShowInTaskbar = !(args.Length > 1 && args[1] == "/run");
        }
        /// <summary>
        /// Disposing `components` releases the image lists created against it in
        /// `InitializeComponent`.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Creates every control and wires its handlers. The speed and pitch track bars accept 50
        /// to 250 and start at 100, and their handlers copy `Value` into the options unchanged. The
        /// panels' design positions here are overridden in `Load`.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.monthCalendar = new System.Windows.Forms.MonthCalendar();
            this.panel_outlookbar = new System.Windows.Forms.Panel();
            this.panel_list_view_with_msg = new System.Windows.Forms.Panel();
            this.Button_listview_with_msg_apply = new System.Windows.Forms.Button();
            this.textBox_speech_n_days_before = new System.Windows.Forms.TextBox();
            this.label_speech_remaining_days = new System.Windows.Forms.Label();
            this.textBox_no_event_in_the_following_days = new System.Windows.Forms.TextBox();
            this.checkBox_message_if_no_event = new System.Windows.Forms.CheckBox();
            this.panel_msg = new System.Windows.Forms.Panel();
            this.button_remove_selected = new System.Windows.Forms.Button();
            this.button_edit_selected = new System.Windows.Forms.Button();
            this.button_add = new System.Windows.Forms.Button();
            this.panel_listview = new System.Windows.Forms.Panel();
            this.imageList_icons = new System.Windows.Forms.ImageList(this.components);
            this.imageList_big_icones = new System.Windows.Forms.ImageList(this.components);
            this.panel_voice_option = new System.Windows.Forms.Panel();
            this.labelSapiWin8Plusinfos = new System.Windows.Forms.Label();
            this.groupBoxSapi4 = new System.Windows.Forms.GroupBox();
            this.radioButton_following_options = new System.Windows.Forms.RadioButton();
            this.radioButton_default_voice_option = new System.Windows.Forms.RadioButton();
            this.groupBox_user_voice_option = new System.Windows.Forms.GroupBox();
            this.comboBox_context_output_text = new System.Windows.Forms.ComboBox();
            this.comboBox_character_voice = new System.Windows.Forms.ComboBox();
            this.label_voice_context = new System.Windows.Forms.Label();
            this.label_voice_char = new System.Windows.Forms.Label();
            this.label_pitch = new System.Windows.Forms.Label();
            this.label_speed = new System.Windows.Forms.Label();
            this.trackBar_speed = new System.Windows.Forms.TrackBar();
            this.trackBar_pitch = new System.Windows.Forms.TrackBar();
            this.comboBox_sapi5_voices = new System.Windows.Forms.ComboBox();
            this.labelSAPI5Voices = new System.Windows.Forms.Label();
            this.labelSAPI4Voices = new System.Windows.Forms.Label();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.textBox_voice_test = new System.Windows.Forms.TextBox();
            this.label_read_text_test = new System.Windows.Forms.Label();
            this.button_test = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.comboBox_ttsengine = new System.Windows.Forms.ComboBox();
            this.comboBox_language = new System.Windows.Forms.ComboBox();
            this.label_select_language_or_tts = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.panel_welcome_messages = new System.Windows.Forms.Panel();
            this.button_startup_option_apply = new System.Windows.Forms.Button();
            this.button_browse_agent_name = new System.Windows.Forms.Button();
            this.textBox_agent_name = new System.Windows.Forms.TextBox();
            this.groupBox_startup_option_start = new System.Windows.Forms.GroupBox();
            this.textBox_startup_options_min = new System.Windows.Forms.TextBox();
            this.textBox_startup_options_hour = new System.Windows.Forms.TextBox();
            this.textBox_startup_options_days_interval = new System.Windows.Forms.TextBox();
            this.radioButton_run_with_windows_task = new System.Windows.Forms.RadioButton();
            this.radioButton_run_at_startup = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox_ballon = new System.Windows.Forms.CheckBox();
            this.label_agent_name = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox_welcome_message_at_startup = new System.Windows.Forms.CheckBox();
            this.listBox_welcome_messages = new System.Windows.Forms.ListBox();
            this.button_remove_selected_message = new System.Windows.Forms.Button();
            this.button_add_messages = new System.Windows.Forms.Button();
            this.textBox_welcome_message = new System.Windows.Forms.TextBox();
            this.label_add_welcome_message = new System.Windows.Forms.Label();
            this.imageList_menu = new System.Windows.Forms.ImageList(this.components);
            this.panel_Voice_Help = new System.Windows.Forms.Panel();
            this.textBox_Voice_Help = new System.Windows.Forms.TextBox();
            this.panel_About = new System.Windows.Forms.Panel();
            this.label = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.textBox_about_text = new System.Windows.Forms.TextBox();
            this.linkLabel_mail = new System.Windows.Forms.LinkLabel();
            this.panel_list_view_with_msg.SuspendLayout();
            this.panel_msg.SuspendLayout();
            this.panel_voice_option.SuspendLayout();
            this.groupBoxSapi4.SuspendLayout();
            this.groupBox_user_voice_option.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_speed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_pitch)).BeginInit();
            this.panel_welcome_messages.SuspendLayout();
            this.groupBox_startup_option_start.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel_Voice_Help.SuspendLayout();
            this.panel_About.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // monthCalendar
            // 
            this.monthCalendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monthCalendar.Location = new System.Drawing.Point(102, 0);
            this.monthCalendar.Margin = new System.Windows.Forms.Padding(0);
            this.monthCalendar.MaxSelectionCount = 1;
            this.monthCalendar.Name = "monthCalendar";
            this.monthCalendar.TabIndex = 0;
            this.monthCalendar.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar_DateSelected);
            // 
            // panel_outlookbar
            // 
            this.panel_outlookbar.Location = new System.Drawing.Point(0, -2);
            this.panel_outlookbar.Name = "panel_outlookbar";
            this.panel_outlookbar.Size = new System.Drawing.Size(100, 442);
            this.panel_outlookbar.TabIndex = 1;
            // 
            // panel_list_view_with_msg
            // 
            this.panel_list_view_with_msg.Controls.Add(this.Button_listview_with_msg_apply);
            this.panel_list_view_with_msg.Controls.Add(this.textBox_speech_n_days_before);
            this.panel_list_view_with_msg.Controls.Add(this.label_speech_remaining_days);
            this.panel_list_view_with_msg.Controls.Add(this.textBox_no_event_in_the_following_days);
            this.panel_list_view_with_msg.Controls.Add(this.checkBox_message_if_no_event);
            this.panel_list_view_with_msg.Controls.Add(this.panel_msg);
            this.panel_list_view_with_msg.Controls.Add(this.panel_listview);
            this.panel_list_view_with_msg.Location = new System.Drawing.Point(100, 0);
            this.panel_list_view_with_msg.Name = "panel_list_view_with_msg";
            this.panel_list_view_with_msg.Size = new System.Drawing.Size(808, 440);
            this.panel_list_view_with_msg.TabIndex = 3;
            // 
            // Button_listview_with_msg_apply
            // 
            this.Button_listview_with_msg_apply.Location = new System.Drawing.Point(568, 392);
            this.Button_listview_with_msg_apply.Name = "Button_listview_with_msg_apply";
            this.Button_listview_with_msg_apply.Size = new System.Drawing.Size(75, 23);
            this.Button_listview_with_msg_apply.TabIndex = 6;
            this.Button_listview_with_msg_apply.Text = "Apply";
            this.Button_listview_with_msg_apply.Click += new System.EventHandler(this.Button_listview_with_msg_apply_Click);
            // 
            // textBox_speech_n_days_before
            // 
            this.textBox_speech_n_days_before.Location = new System.Drawing.Point(336, 360);
            this.textBox_speech_n_days_before.Name = "textBox_speech_n_days_before";
            this.textBox_speech_n_days_before.Size = new System.Drawing.Size(256, 20);
            this.textBox_speech_n_days_before.TabIndex = 3;
            this.textBox_speech_n_days_before.Text = "_n_days days before _event";
            // 
            // label_speech_remaining_days
            // 
            this.label_speech_remaining_days.Location = new System.Drawing.Point(16, 360);
            this.label_speech_remaining_days.Name = "label_speech_remaining_days";
            this.label_speech_remaining_days.Size = new System.Drawing.Size(320, 24);
            this.label_speech_remaining_days.TabIndex = 4;
            this.label_speech_remaining_days.Text = "If it reminds n days (_n_days) before an event (_event) say :";
            // 
            // textBox_no_event_in_the_following_days
            // 
            this.textBox_no_event_in_the_following_days.Location = new System.Drawing.Point(336, 392);
            this.textBox_no_event_in_the_following_days.Name = "textBox_no_event_in_the_following_days";
            this.textBox_no_event_in_the_following_days.Size = new System.Drawing.Size(200, 20);
            this.textBox_no_event_in_the_following_days.TabIndex = 5;
            this.textBox_no_event_in_the_following_days.Text = "No events in the following days...";
            // 
            // checkBox_message_if_no_event
            // 
            this.checkBox_message_if_no_event.Location = new System.Drawing.Point(16, 392);
            this.checkBox_message_if_no_event.Name = "checkBox_message_if_no_event";
            this.checkBox_message_if_no_event.Size = new System.Drawing.Size(320, 24);
            this.checkBox_message_if_no_event.TabIndex = 4;
            this.checkBox_message_if_no_event.Text = "Speak if no event in the following days.               Speech :";
            // 
            // panel_msg
            // 
            this.panel_msg.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_msg.Controls.Add(this.button_remove_selected);
            this.panel_msg.Controls.Add(this.button_edit_selected);
            this.panel_msg.Controls.Add(this.button_add);
            this.panel_msg.Location = new System.Drawing.Point(680, 0);
            this.panel_msg.Name = "panel_msg";
            this.panel_msg.Size = new System.Drawing.Size(128, 440);
            this.panel_msg.TabIndex = 0;
            // 
            // button_remove_selected
            // 
            this.button_remove_selected.Location = new System.Drawing.Point(16, 128);
            this.button_remove_selected.Name = "button_remove_selected";
            this.button_remove_selected.Size = new System.Drawing.Size(96, 24);
            this.button_remove_selected.TabIndex = 2;
            this.button_remove_selected.Text = "Remove";
            this.button_remove_selected.Click += new System.EventHandler(this.button_remove_selected_Click);
            // 
            // button_edit_selected
            // 
            this.button_edit_selected.Location = new System.Drawing.Point(16, 88);
            this.button_edit_selected.Name = "button_edit_selected";
            this.button_edit_selected.Size = new System.Drawing.Size(96, 24);
            this.button_edit_selected.TabIndex = 1;
            this.button_edit_selected.Text = "Edit";
            this.button_edit_selected.Click += new System.EventHandler(this.button_edit_selected_Click);
            // 
            // button_add
            // 
            this.button_add.Location = new System.Drawing.Point(16, 48);
            this.button_add.Name = "button_add";
            this.button_add.Size = new System.Drawing.Size(96, 24);
            this.button_add.TabIndex = 0;
            this.button_add.Text = "Add";
            this.button_add.Click += new System.EventHandler(this.button_add_Click);
            // 
            // panel_listview
            // 
            this.panel_listview.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel_listview.Location = new System.Drawing.Point(0, 0);
            this.panel_listview.Name = "panel_listview";
            this.panel_listview.Size = new System.Drawing.Size(680, 344);
            this.panel_listview.TabIndex = 0;
            // 
            // imageList_icons
            // 
            this.imageList_icons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_icons.ImageStream")));
            this.imageList_icons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_icons.Images.SetKeyName(0, "");
            this.imageList_icons.Images.SetKeyName(1, "");
            this.imageList_icons.Images.SetKeyName(2, "");
            // 
            // imageList_big_icones
            // 
            this.imageList_big_icones.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_big_icones.ImageStream")));
            this.imageList_big_icones.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_big_icones.Images.SetKeyName(0, "");
            this.imageList_big_icones.Images.SetKeyName(1, "");
            this.imageList_big_icones.Images.SetKeyName(2, "");
            this.imageList_big_icones.Images.SetKeyName(3, "");
            this.imageList_big_icones.Images.SetKeyName(4, "");
            this.imageList_big_icones.Images.SetKeyName(5, "");
            // 
            // panel_voice_option
            // 
            this.panel_voice_option.Controls.Add(this.labelSapiWin8Plusinfos);
            this.panel_voice_option.Controls.Add(this.groupBoxSapi4);
            this.panel_voice_option.Controls.Add(this.comboBox_sapi5_voices);
            this.panel_voice_option.Controls.Add(this.labelSAPI5Voices);
            this.panel_voice_option.Controls.Add(this.labelSAPI4Voices);
            this.panel_voice_option.Controls.Add(this.labelLanguage);
            this.panel_voice_option.Controls.Add(this.textBox_voice_test);
            this.panel_voice_option.Controls.Add(this.label_read_text_test);
            this.panel_voice_option.Controls.Add(this.button_test);
            this.panel_voice_option.Controls.Add(this.button_cancel);
            this.panel_voice_option.Controls.Add(this.button_ok);
            this.panel_voice_option.Controls.Add(this.comboBox_ttsengine);
            this.panel_voice_option.Controls.Add(this.comboBox_language);
            this.panel_voice_option.Controls.Add(this.label_select_language_or_tts);
            this.panel_voice_option.Location = new System.Drawing.Point(88, 448);
            this.panel_voice_option.Name = "panel_voice_option";
            this.panel_voice_option.Size = new System.Drawing.Size(808, 440);
            this.panel_voice_option.TabIndex = 4;
            // 
            // labelSapiWin8Plusinfos
            // 
            this.labelSapiWin8Plusinfos.Location = new System.Drawing.Point(28, 182);
            this.labelSapiWin8Plusinfos.Name = "labelSapiWin8Plusinfos";
            this.labelSapiWin8Plusinfos.Size = new System.Drawing.Size(372, 39);
            this.labelSapiWin8Plusinfos.TabIndex = 34;
            this.labelSapiWin8Plusinfos.Text = "For Windows 8 and higher, voice and language selection are available only from c" +
    "ontrol panel under speech or text-to-speech settings";
            this.labelSapiWin8Plusinfos.Visible = false;
            // 
            // groupBoxSapi4
            // 
            this.groupBoxSapi4.Controls.Add(this.radioButton_following_options);
            this.groupBoxSapi4.Controls.Add(this.radioButton_default_voice_option);
            this.groupBoxSapi4.Controls.Add(this.groupBox_user_voice_option);
            this.groupBoxSapi4.Location = new System.Drawing.Point(425, 17);
            this.groupBoxSapi4.Name = "groupBoxSapi4";
            this.groupBoxSapi4.Size = new System.Drawing.Size(369, 302);
            this.groupBoxSapi4.TabIndex = 33;
            this.groupBoxSapi4.TabStop = false;
            this.groupBoxSapi4.Text = "SAPI 4 voice options";
            // 
            // radioButton_following_options
            // 
            this.radioButton_following_options.Location = new System.Drawing.Point(15, 37);
            this.radioButton_following_options.Name = "radioButton_following_options";
            this.radioButton_following_options.Size = new System.Drawing.Size(208, 16);
            this.radioButton_following_options.TabIndex = 22;
            this.radioButton_following_options.Text = "Use following options";
            this.radioButton_following_options.CheckedChanged += new System.EventHandler(this.radioButton_following_options_Checked_Changed);
            // 
            // radioButton_default_voice_option
            // 
            this.radioButton_default_voice_option.Checked = true;
            this.radioButton_default_voice_option.Location = new System.Drawing.Point(15, 13);
            this.radioButton_default_voice_option.Name = "radioButton_default_voice_option";
            this.radioButton_default_voice_option.Size = new System.Drawing.Size(208, 24);
            this.radioButton_default_voice_option.TabIndex = 21;
            this.radioButton_default_voice_option.TabStop = true;
            this.radioButton_default_voice_option.Text = "Use default voice options";
            // 
            // groupBox_user_voice_option
            // 
            this.groupBox_user_voice_option.Controls.Add(this.comboBox_context_output_text);
            this.groupBox_user_voice_option.Controls.Add(this.comboBox_character_voice);
            this.groupBox_user_voice_option.Controls.Add(this.label_voice_context);
            this.groupBox_user_voice_option.Controls.Add(this.label_voice_char);
            this.groupBox_user_voice_option.Controls.Add(this.label_pitch);
            this.groupBox_user_voice_option.Controls.Add(this.label_speed);
            this.groupBox_user_voice_option.Controls.Add(this.trackBar_speed);
            this.groupBox_user_voice_option.Controls.Add(this.trackBar_pitch);
            this.groupBox_user_voice_option.Enabled = false;
            this.groupBox_user_voice_option.Location = new System.Drawing.Point(15, 45);
            this.groupBox_user_voice_option.Name = "groupBox_user_voice_option";
            this.groupBox_user_voice_option.Size = new System.Drawing.Size(344, 248);
            this.groupBox_user_voice_option.TabIndex = 23;
            this.groupBox_user_voice_option.TabStop = false;
            // 
            // comboBox_context_output_text
            // 
            this.comboBox_context_output_text.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_context_output_text.Location = new System.Drawing.Point(64, 208);
            this.comboBox_context_output_text.Name = "comboBox_context_output_text";
            this.comboBox_context_output_text.Size = new System.Drawing.Size(200, 21);
            this.comboBox_context_output_text.TabIndex = 22;
            this.comboBox_context_output_text.SelectedIndexChanged += new System.EventHandler(this.comboBox_context_output_text_SelectedIndexChanged);
            // 
            // comboBox_character_voice
            // 
            this.comboBox_character_voice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_character_voice.Location = new System.Drawing.Point(64, 150);
            this.comboBox_character_voice.Name = "comboBox_character_voice";
            this.comboBox_character_voice.Size = new System.Drawing.Size(200, 21);
            this.comboBox_character_voice.TabIndex = 21;
            this.comboBox_character_voice.SelectedIndexChanged += new System.EventHandler(this.comboBox_character_voice_SelectedIndexChanged);
            // 
            // label_voice_context
            // 
            this.label_voice_context.BackColor = System.Drawing.SystemColors.Control;
            this.label_voice_context.Cursor = System.Windows.Forms.Cursors.Default;
            this.label_voice_context.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_voice_context.Location = new System.Drawing.Point(24, 187);
            this.label_voice_context.Name = "label_voice_context";
            this.label_voice_context.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label_voice_context.Size = new System.Drawing.Size(232, 17);
            this.label_voice_context.TabIndex = 18;
            this.label_voice_context.Text = "Context of the output text";
            // 
            // label_voice_char
            // 
            this.label_voice_char.BackColor = System.Drawing.SystemColors.Control;
            this.label_voice_char.Cursor = System.Windows.Forms.Cursors.Default;
            this.label_voice_char.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_voice_char.Location = new System.Drawing.Point(24, 120);
            this.label_voice_char.Name = "label_voice_char";
            this.label_voice_char.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label_voice_char.Size = new System.Drawing.Size(232, 17);
            this.label_voice_char.TabIndex = 17;
            this.label_voice_char.Text = "Character of the voice";
            // 
            // label_pitch
            // 
            this.label_pitch.Location = new System.Drawing.Point(16, 72);
            this.label_pitch.Name = "label_pitch";
            this.label_pitch.Size = new System.Drawing.Size(224, 16);
            this.label_pitch.TabIndex = 1;
            this.label_pitch.Text = "Pitch (in hertz)";
            // 
            // label_speed
            // 
            this.label_speed.Location = new System.Drawing.Point(24, 19);
            this.label_speed.Name = "label_speed";
            this.label_speed.Size = new System.Drawing.Size(144, 16);
            this.label_speed.TabIndex = 0;
            this.label_speed.Text = "Speed (in word per minute)";
            // 
            // trackBar_speed
            // 
            this.trackBar_speed.AutoSize = false;
            this.trackBar_speed.LargeChange = 50;
            this.trackBar_speed.Location = new System.Drawing.Point(24, 43);
            this.trackBar_speed.Maximum = 250;
            this.trackBar_speed.Minimum = 50;
            this.trackBar_speed.Name = "trackBar_speed";
            this.trackBar_speed.Size = new System.Drawing.Size(296, 45);
            this.trackBar_speed.SmallChange = 10;
            this.trackBar_speed.TabIndex = 19;
            this.trackBar_speed.TickFrequency = 20;
            this.trackBar_speed.Value = 100;
            this.trackBar_speed.Scroll += new System.EventHandler(this.trackBar_speed_Scroll);
            // 
            // trackBar_pitch
            // 
            this.trackBar_pitch.AutoSize = false;
            this.trackBar_pitch.LargeChange = 50;
            this.trackBar_pitch.Location = new System.Drawing.Point(24, 91);
            this.trackBar_pitch.Maximum = 250;
            this.trackBar_pitch.Minimum = 50;
            this.trackBar_pitch.Name = "trackBar_pitch";
            this.trackBar_pitch.Size = new System.Drawing.Size(296, 45);
            this.trackBar_pitch.SmallChange = 10;
            this.trackBar_pitch.TabIndex = 20;
            this.trackBar_pitch.TickFrequency = 20;
            this.trackBar_pitch.Value = 100;
            this.trackBar_pitch.Scroll += new System.EventHandler(this.trackBar_pitch_Scroll);
            // 
            // comboBox_sapi5_voices
            // 
            this.comboBox_sapi5_voices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_sapi5_voices.FormattingEnabled = true;
            this.comboBox_sapi5_voices.Location = new System.Drawing.Point(98, 121);
            this.comboBox_sapi5_voices.Name = "comboBox_sapi5_voices";
            this.comboBox_sapi5_voices.Size = new System.Drawing.Size(320, 21);
            this.comboBox_sapi5_voices.TabIndex = 32;
            this.comboBox_sapi5_voices.SelectedIndexChanged += new System.EventHandler(this.comboBox_sapi5_voices_SelectedIndexChanged);
            // 
            // labelSAPI5Voices
            // 
            this.labelSAPI5Voices.AutoSize = true;
            this.labelSAPI5Voices.Location = new System.Drawing.Point(16, 125);
            this.labelSAPI5Voices.Name = "labelSAPI5Voices";
            this.labelSAPI5Voices.Size = new System.Drawing.Size(75, 13);
            this.labelSAPI5Voices.TabIndex = 31;
            this.labelSAPI5Voices.Text = "SAPI 5 Voices";
            // 
            // labelSAPI4Voices
            // 
            this.labelSAPI4Voices.AutoSize = true;
            this.labelSAPI4Voices.Location = new System.Drawing.Point(16, 91);
            this.labelSAPI4Voices.Name = "labelSAPI4Voices";
            this.labelSAPI4Voices.Size = new System.Drawing.Size(75, 13);
            this.labelSAPI4Voices.TabIndex = 30;
            this.labelSAPI4Voices.Text = "SAPI 4 Voices";
            // 
            // labelLanguage
            // 
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.Location = new System.Drawing.Point(16, 59);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new System.Drawing.Size(55, 13);
            this.labelLanguage.TabIndex = 29;
            this.labelLanguage.Text = "Language";
            // 
            // textBox_voice_test
            // 
            this.textBox_voice_test.Location = new System.Drawing.Point(160, 328);
            this.textBox_voice_test.Name = "textBox_voice_test";
            this.textBox_voice_test.Size = new System.Drawing.Size(240, 20);
            this.textBox_voice_test.TabIndex = 24;
            this.textBox_voice_test.Text = "This is a test";
            // 
            // label_read_text_test
            // 
            this.label_read_text_test.Location = new System.Drawing.Point(16, 328);
            this.label_read_text_test.Name = "label_read_text_test";
            this.label_read_text_test.Size = new System.Drawing.Size(144, 16);
            this.label_read_text_test.TabIndex = 28;
            this.label_read_text_test.Text = "Enter a text to read :";
            // 
            // button_test
            // 
            this.button_test.Location = new System.Drawing.Point(408, 328);
            this.button_test.Name = "button_test";
            this.button_test.Size = new System.Drawing.Size(96, 24);
            this.button_test.TabIndex = 25;
            this.button_test.Text = "Test";
            this.button_test.Click += new System.EventHandler(this.button_test_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.Location = new System.Drawing.Point(408, 392);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(96, 24);
            this.button_cancel.TabIndex = 27;
            this.button_cancel.Text = "Restore";
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_ok
            // 
            this.button_ok.Location = new System.Drawing.Point(280, 392);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(96, 24);
            this.button_ok.TabIndex = 26;
            this.button_ok.Text = "Apply";
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // comboBox_ttsengine
            // 
            this.comboBox_ttsengine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ttsengine.Location = new System.Drawing.Point(98, 89);
            this.comboBox_ttsengine.Name = "comboBox_ttsengine";
            this.comboBox_ttsengine.Size = new System.Drawing.Size(320, 21);
            this.comboBox_ttsengine.TabIndex = 19;
            this.comboBox_ttsengine.SelectedIndexChanged += new System.EventHandler(this.comboBox_ttsengine_SelectedIndexChanged);
            // 
            // comboBox_language
            // 
            this.comboBox_language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_language.Location = new System.Drawing.Point(98, 57);
            this.comboBox_language.Name = "comboBox_language";
            this.comboBox_language.Size = new System.Drawing.Size(248, 21);
            this.comboBox_language.TabIndex = 18;
            this.comboBox_language.SelectedIndexChanged += new System.EventHandler(this.comboBox_language_SelectedIndexChanged);
            // 
            // label_select_language_or_tts
            // 
            this.label_select_language_or_tts.Location = new System.Drawing.Point(25, 32);
            this.label_select_language_or_tts.Name = "label_select_language_or_tts";
            this.label_select_language_or_tts.Size = new System.Drawing.Size(184, 16);
            this.label_select_language_or_tts.TabIndex = 17;
            this.label_select_language_or_tts.Text = "Choose a language or a voice";
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Agents files (*.acs)|*.acs";
            // 
            // panel_welcome_messages
            // 
            this.panel_welcome_messages.Controls.Add(this.button_startup_option_apply);
            this.panel_welcome_messages.Controls.Add(this.button_browse_agent_name);
            this.panel_welcome_messages.Controls.Add(this.textBox_agent_name);
            this.panel_welcome_messages.Controls.Add(this.groupBox_startup_option_start);
            this.panel_welcome_messages.Controls.Add(this.groupBox1);
            this.panel_welcome_messages.Controls.Add(this.groupBox2);
            this.panel_welcome_messages.Location = new System.Drawing.Point(64, 496);
            this.panel_welcome_messages.Name = "panel_welcome_messages";
            this.panel_welcome_messages.Size = new System.Drawing.Size(808, 440);
            this.panel_welcome_messages.TabIndex = 5;
            // 
            // button_startup_option_apply
            // 
            this.button_startup_option_apply.Location = new System.Drawing.Point(706, 399);
            this.button_startup_option_apply.Name = "button_startup_option_apply";
            this.button_startup_option_apply.Size = new System.Drawing.Size(75, 23);
            this.button_startup_option_apply.TabIndex = 18;
            this.button_startup_option_apply.Text = "Apply";
            this.button_startup_option_apply.Click += new System.EventHandler(this.button_startup_option_apply_Click);
            // 
            // button_browse_agent_name
            // 
            this.button_browse_agent_name.Location = new System.Drawing.Point(701, 59);
            this.button_browse_agent_name.Name = "button_browse_agent_name";
            this.button_browse_agent_name.Size = new System.Drawing.Size(80, 24);
            this.button_browse_agent_name.TabIndex = 23;
            this.button_browse_agent_name.Text = "Browse";
            this.button_browse_agent_name.Click += new System.EventHandler(this.button_browse_agent_name_Click);
            // 
            // textBox_agent_name
            // 
            this.textBox_agent_name.Location = new System.Drawing.Point(362, 62);
            this.textBox_agent_name.Name = "textBox_agent_name";
            this.textBox_agent_name.Size = new System.Drawing.Size(317, 20);
            this.textBox_agent_name.TabIndex = 21;
            // 
            // groupBox_startup_option_start
            // 
            this.groupBox_startup_option_start.Controls.Add(this.textBox_startup_options_min);
            this.groupBox_startup_option_start.Controls.Add(this.textBox_startup_options_hour);
            this.groupBox_startup_option_start.Controls.Add(this.textBox_startup_options_days_interval);
            this.groupBox_startup_option_start.Controls.Add(this.radioButton_run_with_windows_task);
            this.groupBox_startup_option_start.Controls.Add(this.radioButton_run_at_startup);
            this.groupBox_startup_option_start.Location = new System.Drawing.Point(10, 13);
            this.groupBox_startup_option_start.Name = "groupBox_startup_option_start";
            this.groupBox_startup_option_start.Size = new System.Drawing.Size(308, 117);
            this.groupBox_startup_option_start.TabIndex = 13;
            this.groupBox_startup_option_start.TabStop = false;
            this.groupBox_startup_option_start.Text = "Startup";
            // 
            // textBox_startup_options_min
            // 
            this.textBox_startup_options_min.Location = new System.Drawing.Point(232, 64);
            this.textBox_startup_options_min.Name = "textBox_startup_options_min";
            this.textBox_startup_options_min.Size = new System.Drawing.Size(24, 20);
            this.textBox_startup_options_min.TabIndex = 17;
            this.textBox_startup_options_min.Text = "00";
            this.textBox_startup_options_min.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_startup_options_hour
            // 
            this.textBox_startup_options_hour.Location = new System.Drawing.Point(200, 64);
            this.textBox_startup_options_hour.Name = "textBox_startup_options_hour";
            this.textBox_startup_options_hour.Size = new System.Drawing.Size(24, 20);
            this.textBox_startup_options_hour.TabIndex = 16;
            this.textBox_startup_options_hour.Text = "14";
            this.textBox_startup_options_hour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_startup_options_days_interval
            // 
            this.textBox_startup_options_days_interval.Location = new System.Drawing.Point(104, 64);
            this.textBox_startup_options_days_interval.Name = "textBox_startup_options_days_interval";
            this.textBox_startup_options_days_interval.Size = new System.Drawing.Size(32, 20);
            this.textBox_startup_options_days_interval.TabIndex = 15;
            this.textBox_startup_options_days_interval.Text = "3";
            this.textBox_startup_options_days_interval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // radioButton_run_with_windows_task
            // 
            this.radioButton_run_with_windows_task.Location = new System.Drawing.Point(16, 64);
            this.radioButton_run_with_windows_task.Name = "radioButton_run_with_windows_task";
            this.radioButton_run_with_windows_task.Size = new System.Drawing.Size(184, 24);
            this.radioButton_run_with_windows_task.TabIndex = 14;
            this.radioButton_run_with_windows_task.Text = "Run every                    days at :";
            // 
            // radioButton_run_at_startup
            // 
            this.radioButton_run_at_startup.Checked = true;
            this.radioButton_run_at_startup.Location = new System.Drawing.Point(16, 24);
            this.radioButton_run_at_startup.Name = "radioButton_run_at_startup";
            this.radioButton_run_at_startup.Size = new System.Drawing.Size(128, 24);
            this.radioButton_run_at_startup.TabIndex = 13;
            this.radioButton_run_at_startup.TabStop = true;
            this.radioButton_run_at_startup.Text = "Run at startup";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox_ballon);
            this.groupBox1.Controls.Add(this.label_agent_name);
            this.groupBox1.Location = new System.Drawing.Point(332, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(460, 117);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Agent";
            // 
            // checkBox_ballon
            // 
            this.checkBox_ballon.Location = new System.Drawing.Point(9, 75);
            this.checkBox_ballon.Name = "checkBox_ballon";
            this.checkBox_ballon.Size = new System.Drawing.Size(221, 26);
            this.checkBox_ballon.TabIndex = 24;
            this.checkBox_ballon.Text = "Display spoken text in balloon";
            this.checkBox_ballon.CheckedChanged += new System.EventHandler(this.checkBox_ballon_checked_changed);
            // 
            // label_agent_name
            // 
            this.label_agent_name.Location = new System.Drawing.Point(6, 20);
            this.label_agent_name.Name = "label_agent_name";
            this.label_agent_name.Size = new System.Drawing.Size(152, 16);
            this.label_agent_name.TabIndex = 22;
            this.label_agent_name.Text = "Agent Name";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.checkBox_welcome_message_at_startup);
            this.groupBox2.Controls.Add(this.listBox_welcome_messages);
            this.groupBox2.Controls.Add(this.button_remove_selected_message);
            this.groupBox2.Controls.Add(this.button_add_messages);
            this.groupBox2.Controls.Add(this.textBox_welcome_message);
            this.groupBox2.Controls.Add(this.label_add_welcome_message);
            this.groupBox2.Location = new System.Drawing.Point(10, 136);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(776, 257);
            this.groupBox2.TabIndex = 26;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Welcome Messages";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(419, 144);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Remove selected messages";
            // 
            // checkBox_welcome_message_at_startup
            // 
            this.checkBox_welcome_message_at_startup.Checked = true;
            this.checkBox_welcome_message_at_startup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_welcome_message_at_startup.Location = new System.Drawing.Point(16, 25);
            this.checkBox_welcome_message_at_startup.Name = "checkBox_welcome_message_at_startup";
            this.checkBox_welcome_message_at_startup.Size = new System.Drawing.Size(240, 24);
            this.checkBox_welcome_message_at_startup.TabIndex = 5;
            this.checkBox_welcome_message_at_startup.Text = "Read a random message at startup";
            this.checkBox_welcome_message_at_startup.CheckedChanged += new System.EventHandler(this.checkBox_welcome_message_at_startup_CheckedChanged);
            // 
            // listBox_welcome_messages
            // 
            this.listBox_welcome_messages.Location = new System.Drawing.Point(28, 56);
            this.listBox_welcome_messages.Name = "listBox_welcome_messages";
            this.listBox_welcome_messages.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox_welcome_messages.Size = new System.Drawing.Size(385, 186);
            this.listBox_welcome_messages.TabIndex = 0;
            // 
            // button_remove_selected_message
            // 
            this.button_remove_selected_message.Location = new System.Drawing.Point(674, 138);
            this.button_remove_selected_message.Name = "button_remove_selected_message";
            this.button_remove_selected_message.Size = new System.Drawing.Size(96, 24);
            this.button_remove_selected_message.TabIndex = 3;
            this.button_remove_selected_message.Text = "Remove";
            this.button_remove_selected_message.Click += new System.EventHandler(this.button_remove_selected_message_Click);
            // 
            // button_add_messages
            // 
            this.button_add_messages.Location = new System.Drawing.Point(674, 80);
            this.button_add_messages.Name = "button_add_messages";
            this.button_add_messages.Size = new System.Drawing.Size(96, 24);
            this.button_add_messages.TabIndex = 2;
            this.button_add_messages.Text = "Add";
            this.button_add_messages.Click += new System.EventHandler(this.button_add_messages_Click);
            // 
            // textBox_welcome_message
            // 
            this.textBox_welcome_message.Location = new System.Drawing.Point(436, 83);
            this.textBox_welcome_message.Name = "textBox_welcome_message";
            this.textBox_welcome_message.Size = new System.Drawing.Size(232, 20);
            this.textBox_welcome_message.TabIndex = 1;
            this.textBox_welcome_message.Text = "Hello, what\'s up";
            // 
            // label_add_welcome_message
            // 
            this.label_add_welcome_message.Location = new System.Drawing.Point(419, 62);
            this.label_add_welcome_message.Name = "label_add_welcome_message";
            this.label_add_welcome_message.Size = new System.Drawing.Size(184, 24);
            this.label_add_welcome_message.TabIndex = 4;
            this.label_add_welcome_message.Text = "Add a new welcome message";
            // 
            // imageList_menu
            // 
            this.imageList_menu.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_menu.ImageStream")));
            this.imageList_menu.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_menu.Images.SetKeyName(0, "");
            this.imageList_menu.Images.SetKeyName(1, "");
            this.imageList_menu.Images.SetKeyName(2, "");
            // 
            // panel_Voice_Help
            // 
            this.panel_Voice_Help.Controls.Add(this.textBox_Voice_Help);
            this.panel_Voice_Help.Location = new System.Drawing.Point(40, 536);
            this.panel_Voice_Help.Name = "panel_Voice_Help";
            this.panel_Voice_Help.Size = new System.Drawing.Size(808, 424);
            this.panel_Voice_Help.TabIndex = 6;
            // 
            // textBox_Voice_Help
            // 
            this.textBox_Voice_Help.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_Voice_Help.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Voice_Help.CausesValidation = false;
            this.textBox_Voice_Help.Location = new System.Drawing.Point(67, 5);
            this.textBox_Voice_Help.Multiline = true;
            this.textBox_Voice_Help.Name = "textBox_Voice_Help";
            this.textBox_Voice_Help.ReadOnly = true;
            this.textBox_Voice_Help.Size = new System.Drawing.Size(685, 410);
            this.textBox_Voice_Help.TabIndex = 0;
            this.textBox_Voice_Help.Text = "System Requirements";
            // 
            // panel_About
            // 
            this.panel_About.Controls.Add(this.label);
            this.panel_About.Controls.Add(this.pictureBox1);
            this.panel_About.Controls.Add(this.textBox_about_text);
            this.panel_About.Controls.Add(this.linkLabel_mail);
            this.panel_About.Location = new System.Drawing.Point(24, 568);
            this.panel_About.Name = "panel_About";
            this.panel_About.Size = new System.Drawing.Size(792, 408);
            this.panel_About.TabIndex = 7;
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label.Location = new System.Drawing.Point(430, 194);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(75, 15);
            this.label.TabIndex = 4;
            this.label.Text = "Freeware By";
            this.label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(159, 116);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(144, 176);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // textBox_about_text
            // 
            this.textBox_about_text.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_about_text.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_about_text.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_about_text.Location = new System.Drawing.Point(306, 150);
            this.textBox_about_text.Multiline = true;
            this.textBox_about_text.Name = "textBox_about_text";
            this.textBox_about_text.ReadOnly = true;
            this.textBox_about_text.Size = new System.Drawing.Size(324, 36);
            this.textBox_about_text.TabIndex = 2;
            this.textBox_about_text.Text = "Speaking Event Reminder";
            this.textBox_about_text.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // linkLabel_mail
            // 
            this.linkLabel_mail.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel_mail.Location = new System.Drawing.Point(310, 226);
            this.linkLabel_mail.Name = "linkLabel_mail";
            this.linkLabel_mail.Size = new System.Drawing.Size(324, 32);
            this.linkLabel_mail.TabIndex = 1;
            this.linkLabel_mail.TabStop = true;
            this.linkLabel_mail.Text = "author@mail.example";
            this.linkLabel_mail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabel_mail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_mail_LinkClicked);
            // 
            // FormMain
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1026, 977);
            this.Controls.Add(this.panel_voice_option);
            this.Controls.Add(this.panel_Voice_Help);
            this.Controls.Add(this.panel_welcome_messages);
            this.Controls.Add(this.panel_About);
            this.Controls.Add(this.monthCalendar);
            this.Controls.Add(this.panel_list_view_with_msg);
            this.Controls.Add(this.panel_outlookbar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Speaking Event Reminder";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormMain_Closing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.panel_list_view_with_msg.ResumeLayout(false);
            this.panel_list_view_with_msg.PerformLayout();
            this.panel_msg.ResumeLayout(false);
            this.panel_voice_option.ResumeLayout(false);
            this.panel_voice_option.PerformLayout();
            this.groupBoxSapi4.ResumeLayout(false);
            this.groupBox_user_voice_option.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_speed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_pitch)).EndInit();
            this.panel_welcome_messages.ResumeLayout(false);
            this.panel_welcome_messages.PerformLayout();
            this.groupBox_startup_option_start.ResumeLayout(false);
            this.groupBox_startup_option_start.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel_Voice_Help.ResumeLayout(false);
            this.panel_Voice_Help.PerformLayout();
            this.panel_About.ResumeLayout(false);
            this.panel_About.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

		/// <summary>
		/// Point d'entree principal de l'application.
		/// </summary>
		[STAThread]
		static void Main() 
        {
            // Any exception that propagates out of construction or `Application.Run` ends in one
            // message box, after which `Main` returns and the process ends.
            try
            {
                Application.EnableVisualStyles();
                // Stored before `Run` so the static is already valid while the form's `Load` runs.
                current_form_main = new FormMain();
                Application.Run(current_form_main);
            }
            catch (Exception e)
            {
                // Shows the message and stack trace together.
                MessageBox.Show("The Following error has occured:\r\n" + e.Message + "\r\n Stack trace:\r\n" + e.StackTrace + "\r\n Application will be stopped", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
		}

        /// <summary>
        /// Replaces the short placeholder text set in `InitializeComponent` with the full per-OS
        /// requirements text.
        /// </summary>
        void SetHelpText()
        {
            textBox_Voice_Help.Text = "System Requirements for Windows 8 or newer :\r\n\t- Double Agent Control (included in setup)\r\n\t- At least one Character (.acs file)\r\n\t- Voices : SAPI 5 voices\r\n\r\n" +
                "System Requirements for Windows Vista / Seven:\r\n" +
                "\t- Ms Agent activeX Control (included in setup)\r\n" +
                "\t- At least one Character (.acs file)\r\n" +
                "\t- Voices : SAPI 4 or SAPI 5 voices\r\n\r\n" +
                "System Requirements for Windows XP:\r\n" +
                "\t- Text-to-Speech Engine (1-3 MB depending on langage)\r\n" +
                "\t- SAPI 4.0 runtime support (824KB) (spchapi.exe)\r\n" +
                "\t- At least one Character (.acs file)\r\n" +
                "\t- Voices : a language or SAPI 4 voices" + "\r\n\r\nSpecific System Requirements for Windows 95/98/NT/2000 users :\r\n" +
                "\t- Internet Explorer 4.0 or Above \r\n" +
                "\t- MS Agent 2.0 Control (395 KB) (MSagent.exe)\r\n" +
                "\t- Text-to-Speech Engine (1-3 MB depending on langage)\r\n" +
                "\t- SAPI 4.0 runtime support (824KB) (spchapi.exe)\r\n" +
                "\t- At least one Character (.acs file)\r\n" +
                "\t- Voices : a language or SAPI 4 voices" + "\r\n\r\n" +
                "For more information or download link, go to http://reminder.example/eventreminder/#agent_info";
        }

        /// <summary>
        /// Builds `the_main` and then takes one of two paths. In `/run` mode the window is
        /// minimized and hidden from the taskbar and only the date check runs, so the panel layout,
        /// the outlook-bar subscription and the OS checks below are skipped.
        /// </summary>
        private void FormMain_Load(object sender, System.EventArgs e)
        {
            the_main = new class_main();
            SetHelpText();

            string[] args = System.Environment.GetCommandLineArgs();
            if (args.Length > 1 && args[1] == "/run")
            {
                WindowState = FormWindowState.Minimized;
                ShowInTaskbar = false;
                // In `/run` mode this is the only work `Load` does.
                the_main.event_dates_check();
                
            }
            else
            {

                // 4 by 3 months shows a full year at once.
                monthCalendar.CalendarDimensions = new System.Drawing.Size(4, 3);

                // Puts the calendar and all five panels on the same spot, just right of the
                // 100-pixel outlook-bar panel, so showing one and hiding the rest switches views.
                monthCalendar.Location = new System.Drawing.Point(100, 0);
                panel_voice_option.Location = new System.Drawing.Point(100, 0);
                panel_list_view_with_msg.Location = new System.Drawing.Point(100, 0);
                panel_welcome_messages.Location = new System.Drawing.Point(100, 0);
                panel_About.Location = new System.Drawing.Point(100, 0);
                panel_Voice_Help.Location = new System.Drawing.Point(100, 0);

                // Starts on the calendar view, matching the `Calendar` case in
                // `outlookbar_ItemClicked`.
                panel_list_view_with_msg.Visible = false;
                panel_voice_option.Visible = false;
                panel_welcome_messages.Visible = false;
                panel_About.Visible = false;
                panel_Voice_Help.Visible = false;

                monthCalendar.Visible = true;

                the_main.event_dates_configuration();

                Class_MakeXPStyle.MakeXPStyle(this);
                // Subscribed after the two calls above because `outlookbar` has to exist by now.
                outlookbar.ItemClicked += new OutlookBarItemClickedHandler(outlookbar_ItemClicked);

                // Major 6 with minor 2 or more is treated as Windows 8 or newer. Traced through
                // the three checks: 6.1 hides only the language picker; 6.0 hides the language
                // picker and the SAPI 5 list; 5.1 hides only the SAPI 5 list; 6.2 and up hide all
                // voice pickers and show the info label.
                OperatingSystem os = Environment.OSVersion;

                if (os.Version.Major >= 6)
                {
                    labelLanguage.Hide();
                    comboBox_language.Hide();
                }

                if (os.Version.Major > 6 || (os.Version.Major == 6 && os.Version.Minor >= 2)) //win 8 or newer
                {
                    groupBoxSapi4.Hide();
                    labelSAPI4Voices.Hide();
                    comboBox_ttsengine.Hide();
                    labelSAPI5Voices.Hide();
                    comboBox_sapi5_voices.Hide();
                    labelSapiWin8Plusinfos.Show();
                }

                // Below 6.1 no SAPI 5 voice list is offered.
                if (os.Version.Major < 6 || (os.Version.Major == 6 && os.Version.Minor < 1))
                {
                    labelSAPI5Voices.Hide();
                    comboBox_sapi5_voices.Hide();
                }
            }
        }
		/// <summary>
		/// Saves the options on every close, so changes that handlers already wrote into
		/// `the_main.options` are persisted even if Apply was never pressed.
		/// </summary>
		private void FormMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			the_main.shutdown();
			the_main.options.save();
		}

		/// <summary>
		/// Matches on the item's display text, so a renamed bar item stops switching views. Each
		/// case hides the other five views and shows one; unknown text does nothing. The voice and
		/// startup cases reload their controls from the options on every visit.
		/// </summary>
		private void outlookbar_ItemClicked(OutlookBarBand band, OutlookBarItem item)
		{
			switch (item.Text)
			{
					// Calendar
				case "Calendar" :
					panel_list_view_with_msg.Visible = false;
					panel_voice_option.Visible = false;
					panel_welcome_messages.Visible = false;
					panel_About.Visible = false;
					panel_Voice_Help.Visible = false;
					monthCalendar.Visible = true;
					break;

					// List view
				case "Events List" :
					monthCalendar.Visible = false;
					panel_voice_option.Visible = false;
					panel_welcome_messages.Visible = false;
					panel_About.Visible = false;
					panel_Voice_Help.Visible = false;
					panel_list_view_with_msg.Visible = true;
					break;

					//Voice Options
				case "Voice Options":
					monthCalendar.Visible = false;
					panel_list_view_with_msg.Visible = false;
					panel_welcome_messages.Visible = false;
					panel_About.Visible = false;
					panel_Voice_Help.Visible = false;
					panel_voice_option.Visible = true;
					initialize_panel_option();
					break;

					//Welcome messages
				case "Startup Options":
					monthCalendar.Visible = false;
					panel_list_view_with_msg.Visible = false;
					panel_voice_option.Visible = false;
					panel_About.Visible = false;
					panel_Voice_Help.Visible = false;
					panel_welcome_messages.Visible = true;
					initialize_panel_startup_options();
					break;

					//Voice Help
				case "Voice Help":
					monthCalendar.Visible = false;
					panel_welcome_messages.Visible = false;
					panel_list_view_with_msg.Visible = false;
					panel_voice_option.Visible = false;
					panel_About.Visible = false;
					panel_Voice_Help.Visible = true;
					break;

					//About
				case "About":
					panel_voice_option.Visible = false;
					panel_welcome_messages.Visible = false;
					monthCalendar.Visible = false;
					panel_list_view_with_msg.Visible = false;
					panel_Voice_Help.Visible = false;
					panel_About.Visible = true;
					break;
			}
		}

        /// <summary>
        /// Stores the chosen agent file relative to the executable's folder when the path starts
        /// with that folder. For example, with the app in `C:\App`, picking `C:\App\chars\x.acs`
        /// stores `chars\x.acs`. Picking the file already shown does nothing; otherwise the agent
        /// is unloaded and reloaded with the new file at once.
        /// </summary>
        private void button_browse_agent_name_Click(object sender, System.EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                string sFilename = openFileDialog.FileName; //file name with path
                string appPath = Application.ExecutablePath;
                string appDir = Path.GetDirectoryName(appPath);

                if (sFilename.StartsWith(appDir))
                {
                    sFilename = sFilename.Substring(appDir.Length); // make relative path, remove app dir
                    // Strips the separator that remains after the folder prefix, whichever slash
                    // style the path uses.
                    if (sFilename.StartsWith("\\") || sFilename.StartsWith("/"))
                        sFilename = sFilename.Substring(1);
                }
                if (textBox_agent_name.Text == sFilename)//newly selected is same as current one, return
                  return;
                textBox_agent_name.Text = sFilename;
                the_main.options.agent_name = sFilename;

                the_main.clagent.unload_agent();
                the_main.load_agent_and_apply_settings();
                the_main.clagent.obj_char_ex.Show(false);
                
                // Enables the voice panel's Apply button.
                button_ok.Enabled = true;
            }
        }

        /// <summary>
        /// Takes effect on the agent immediately. It also fires when
        /// `initialize_panel_startup_options` assigns `Checked` and the value differs.
        /// </summary>
        private void checkBox_ballon_checked_changed(object sender, System.EventArgs e)
        {
            the_main.options.ballon_on = checkBox_ballon.Checked;
            the_main.clagent.show_ballon(the_main.options.ballon_on);
        }
		/// <summary>
		/// Fires both when this radio becomes checked and when it becomes unchecked, so the value
		/// is derived from `Checked` rather than assumed. It has no `panel_option_initialized`
		/// guard, so the radio assignments in `initialize_panel_option` run it too.
		/// </summary>
		private void radioButton_following_options_Checked_Changed(object sender, System.EventArgs e)
		{
				the_main.options.default_voice = (radioButton_following_options.Checked != true);
				the_main.clagent.default_voice = the_main.options.default_voice;
				groupBox_user_voice_option.Enabled = (the_main.options.default_voice != true);
                button_ok.Enabled = true;
		}

	
		/// <summary>
		/// The option and the agent's context tag are updated together; the same pattern follows
		/// for pitch, speed and character.
		/// </summary>
		private void comboBox_context_output_text_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!this.panel_option_initialized)
				return;
			the_main.options.voice_context = comboBox_context_output_text.Text;
			the_main.clagent.ctxtag = the_main.options.voice_context;
            button_ok.Enabled = true;
		}

		/// <summary>
		/// `Scroll` is raised only by user movement, not by assigning `Value`, so this and the
		/// speed handler need no initialization guard.
		/// </summary>
		private void trackBar_pitch_Scroll(object sender, System.EventArgs e)
		{
			the_main.options.voice_pitch = trackBar_pitch.Value;
			the_main.clagent.pittag = the_main.options.voice_pitch;
            button_ok.Enabled = true;
        }


		private void trackBar_speed_Scroll(object sender, System.EventArgs e)
		{
			the_main.options.voice_speed = trackBar_speed.Value;
			the_main.clagent.spdtag = the_main.options.voice_speed;
            button_ok.Enabled = true;
        }

		private void comboBox_character_voice_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!this.panel_option_initialized)
				return;
			the_main.options.voice_character = comboBox_character_voice.Text;
			the_main.clagent.chrtag = the_main.options.voice_character;
            button_ok.Enabled = true;
        }

		/// <summary>
		/// Choosing a language switches the engine type to language mode; the two handlers below
		/// switch it to SAPI 4 or SAPI 5 instead.
		/// </summary>
		private void comboBox_language_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!this.panel_option_initialized)
				return;
			the_main.options.language = comboBox_language.Text;
			the_main.options.engine_type = class_options.tag_engine_type.engine_type_language;
			the_main.clagent.change_language(the_main.options.language);
            button_ok.Enabled = true;
		}

		private void comboBox_ttsengine_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!this.panel_option_initialized)
				return;
			the_main.options.tts_engine = comboBox_ttsengine.Text;
            the_main.options.engine_type = class_options.tag_engine_type.engine_type_TTS_SAPI4;
			the_main.clagent.change_tts_engine_from_description(the_main.options.tts_engine);
            button_ok.Enabled = true;
		}

        /// <summary>
        /// Looks up the installed voice whose name equals the combo text. If none matches, the
        /// options are still updated but the agent's engine is left as it was.
        /// </summary>
        private void comboBox_sapi5_voices_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!this.panel_option_initialized)
                return;
            the_main.options.SAPI5_tts_engine = comboBox_sapi5_voices.Text;
            the_main.options.engine_type = class_options.tag_engine_type.engine_type_TTS_SAPI5;
            // A synthesizer is created only to list installed voices and is disposed right after.
            System.Speech.Synthesis.SpeechSynthesizer speech = new System.Speech.Synthesis.SpeechSynthesizer();

            System.Collections.ObjectModel.ReadOnlyCollection<System.Speech.Synthesis.InstalledVoice> voices = speech.GetInstalledVoices();

            foreach (System.Speech.Synthesis.InstalledVoice voice in voices)
            {
                if (voice.VoiceInfo.Name == comboBox_sapi5_voices.Text)
                    the_main.clagent.change_tts_engine(voice.VoiceInfo.Name);
            }
            speech.Dispose();
         
            button_ok.Enabled = true;
        }

		/// <summary>
		/// Refills every voice control from the stored options. The flag is cleared first and set
		/// only at the end, because clearing lists and assigning `Text` raise
		/// `SelectedIndexChanged`. Assigning `Text` on these drop-down lists selects a matching
		/// item when one exists.
		/// </summary>
		private void initialize_panel_option()
		{
			this.panel_option_initialized = false;

            System.Speech.Synthesis.SpeechSynthesizer speech = new System.Speech.Synthesis.SpeechSynthesizer();

            System.Collections.ObjectModel.ReadOnlyCollection<System.Speech.Synthesis.InstalledVoice> voices = speech.GetInstalledVoices();
            comboBox_sapi5_voices.Items.Clear();
            foreach (System.Speech.Synthesis.InstalledVoice voice in voices)
            {
                   comboBox_sapi5_voices.Items.Add(voice.VoiceInfo.Name);

            }
            speech.Dispose();

            comboBox_sapi5_voices.Text = the_main.options.SAPI5_tts_engine;

			comboBox_language.Items.Clear();
			for (int i = 0; i < class_language_and_tts_engine.array_language.Length; i++)
				comboBox_language.Items.Add(class_language_and_tts_engine.array_language[i].name);
			comboBox_language.Text = the_main.options.language;

			comboBox_ttsengine.Items.Clear();
			for (int i = 0; i < class_language_and_tts_engine.array_ttsmode.Length; i++)
				comboBox_ttsengine.Items.Add(class_language_and_tts_engine.array_ttsmode[i].name);
			comboBox_ttsengine.Text = the_main.options.tts_engine;

            OperatingSystem os = Environment.OSVersion;

            if (os.Version.Major >= 6)
            {
                // The language picker is also hidden by `Load` on these versions; here it is
                // disabled as well.
                comboBox_language.Enabled = false;
            }

			radioButton_default_voice_option.Checked = the_main.options.default_voice;
			radioButton_following_options.Checked = (the_main.options.default_voice != true);
			groupBox_user_voice_option.Enabled = (the_main.options.default_voice != true);
			// A `TrackBar` throws if `Value` falls outside 50 to 250, so the stored pitch and
			// speed must stay in that range.
			trackBar_pitch.Value = the_main.options.voice_pitch;
			trackBar_speed.Value = the_main.options.voice_speed;


			comboBox_character_voice.Items.Clear();
			comboBox_context_output_text.Items.Clear();
			comboBox_character_voice.Items.AddRange(class_language_and_tts_engine.array_voice_character);
			comboBox_context_output_text.Items.AddRange(class_language_and_tts_engine.array_voice_context);
		
			comboBox_character_voice.Text = the_main.options.voice_character;
			comboBox_context_output_text.Text = the_main.options.voice_context;

			this.panel_option_initialized = true;
			
		}

		/// <summary>
		/// Speaks with the agent's current settings, including changes not yet saved.
		/// </summary>
		private void button_test_Click(object sender, System.EventArgs e)
		{
			the_main.clagent.speak(textBox_voice_test.Text);
		}
		/// <summary>
		/// Backs the Restore button: restarts the agent through `start_agent` and repopulates the
		/// panel from `the_main.options`.
		/// </summary>
		private void quit_panel_option()
		{
			the_main.clagent.unload_agent();
			the_main.start_agent();
			the_main.clagent.obj_char_ex.Show(false);
			initialize_panel_option();
		}
		private void button_cancel_Click(object sender, System.EventArgs e)
		{
			quit_panel_option();
		}

		/// <summary>
		/// Saves, then greys out Apply until a handler changes something again. The two animations
		/// are played as visible feedback.
		/// </summary>
		private void button_ok_Click(object sender, System.EventArgs e)
		{
            the_main.options.save();
            button_ok.Enabled = false;
            the_main.clagent.play("Write");
            the_main.clagent.play("WriteReturn");
		}

		/// <summary>
		/// Rows are matched back to events by the text of their first three columns. With no
		/// selection the dialog is disposed unshown; one row passes a single event; several rows
		/// pass an array. The dialog is modal and is disposed after it closes.
		/// </summary>
		private void button_edit_selected_Click(object sender, System.EventArgs e)
		{
			single_event event_1;
			single_event [] array_event;
			FormEventEdit form_event_edit = new FormEventEdit();
			ListView.SelectedListViewItemCollection Col = listView_event.SelectedItems;
			switch (Col.Count)
			{
				case 0 :
					form_event_edit.Dispose();
					return;
				case 1 :
					event_1 = the_main.find_event_with_name_date_event(Col[0].Text, Col[0].SubItems[1].Text, Col[0].SubItems[2].Text);
					form_event_edit.event_to_edit(event_1);
					break;
				default :
					array_event = new single_event[Col.Count];
					for (int i = 0; i < Col.Count; i++)
						array_event[i] = the_main.find_event_with_name_date_event(Col[i].Text, Col[i].SubItems[1].Text, Col[i].SubItems[2].Text);
					form_event_edit.event_to_edit(array_event);
					break;
			}
			form_event_edit.ShowDialog();
			form_event_edit.Dispose();
		}

		/// <summary>
		/// Opens the same edit dialog with no event loaded, modally.
		/// </summary>
		private void button_add_Click(object sender, System.EventArgs e)
		{
			FormEventEdit form_event_edit = new FormEventEdit();
			form_event_edit.ShowDialog();
			form_event_edit.Dispose();
		}

		/// <summary>
		/// Resolves the selected rows to events the same way as the edit handler and removes each
		/// one.
		/// </summary>
		private void button_remove_selected_Click(object sender, System.EventArgs e)
		{
			single_event event_1;
			single_event [] array_event;
			ListView.SelectedListViewItemCollection Col = listView_event.SelectedItems;
			switch (Col.Count)
			{
				case 0 :
					return;
				case 1 :
					event_1 = the_main.find_event_with_name_date_event(Col[0].Text, Col[0].SubItems[1].Text, Col[0].SubItems[2].Text);
					the_main.remove_event(event_1);
					break;
				default :
					array_event = new single_event[Col.Count];
					// Walks from the last selected index down, so lower indices stay valid if
					// removing an event also removes its row, since `SelectedItems` tracks the
					// live selection.
					for (int i = Col.Count - 1; i > -1; i--)
					{
						array_event[i] = the_main.find_event_with_name_date_event(Col[i].Text, Col[i].SubItems[1].Text, Col[i].SubItems[2].Text);
						the_main.remove_event(array_event[i]);
					}
					break;
			}
		}

		/// <summary>
		/// `n_days_before_event` is a spoken template; the label shows `_n_days` and `_event` as
		/// its placeholders.
		/// </summary>
		private void Button_listview_with_msg_apply_Click(object sender, System.EventArgs e)
		{
			the_main.options.play_message_if_noevent_at_windows_startup = checkBox_message_if_no_event.Checked;
			the_main.options.no_event_speech = textBox_no_event_in_the_following_days.Text;
			the_main.options.n_days_before_event = textBox_speech_n_days_before.Text;
			the_main.options.save();
			the_main.clagent.play("Write");
			the_main.clagent.play("WriteReturn");
		}

		/// <summary>
		/// The list box and the message collection are kept in step, and the collection is saved at
		/// once.
		/// </summary>
		private void button_add_messages_Click(object sender, System.EventArgs e)
		{
			listBox_welcome_messages.Items.Add(textBox_welcome_message.Text);
			the_main.clwelcome_messages.messages.Add(textBox_welcome_message.Text);
			the_main.clwelcome_messages.save();
		}

		private void button_remove_selected_message_Click(object sender, System.EventArgs e)
		{
			ListBox.SelectedObjectCollection Col = listBox_welcome_messages.SelectedItems;
			string message;
			// Runs backwards because removing an item from the list box shrinks the live
			// `SelectedItems`. The text is read before removal so the matching entry can also be
			// removed from the collection.
			for (int i = Col.Count - 1; i > -1; i--)
			{
				message = Col[i].ToString();
				listBox_welcome_messages.Items.Remove(Col[i]);
				the_main.clwelcome_messages.messages.Remove(message);
			}
			the_main.clwelcome_messages.save();
		}

		/// <summary>
		/// Only updates the option in memory; it is written when another save happens or the window
		/// closes.
		/// </summary>
		private void checkBox_welcome_message_at_startup_CheckedChanged(object sender, System.EventArgs e)
		{
			the_main.options.play_welcome_message = checkBox_welcome_message_at_startup.Checked;
		}

		/// <summary>
		/// Accepts only what converts to 0 to 65535. For example, "70000" or "-1" overflows and ""
		/// or "1a" fails to parse; each shows the message, clears the box and returns false. Any
		/// value in range passes, such as hour 25.
		/// </summary>
		private bool check_if_numbers_only(TextBox txtbox, ref ushort us_value)
		{
			try
			{
				us_value = Convert.ToUInt16(txtbox.Text);
			}
			catch
			{
				MessageBox.Show("Not a valid number. Please enter valid numbers");
				txtbox.Clear();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Run-at-startup only creates or restores the shortcut. Otherwise interval, hour and
		/// minute are validated in that order. The first invalid field returns, leaving fields
		/// accepted before it set in memory but unsaved; a failed task creation also returns before
		/// saving.
		/// </summary>
		private void button_startup_option_apply_Click(object sender, System.EventArgs e)
		{
			ushort us_value = 0;
			the_main.options.shortcut_launch = radioButton_run_at_startup.Checked;
			if (the_main.options.shortcut_launch)
				the_main.create_or_restore_shortcut();
			else
			{
				if (!check_if_numbers_only(textBox_startup_options_days_interval, ref us_value))
					return;
				else
					the_main.options.task_day_interval = us_value;
				if (!check_if_numbers_only(textBox_startup_options_hour, ref us_value))
					return;
				else
					the_main.options.task_start_hour = us_value;
				if (!check_if_numbers_only(textBox_startup_options_min, ref us_value))
					return;
				else
					the_main.options.task_start_min = us_value;
				if (the_main.create_or_restore_windows_task(true) == false)
					return;
			}
			the_main.options.save();
			the_main.clagent.play("Write");
			the_main.clagent.play("WriteReturn");
		}

		/// <summary>
		/// Both radios are set explicitly so the pair reflects `shortcut_launch` whichever one was
		/// checked before.
		/// </summary>
		private void initialize_panel_startup_options()
		{
			textBox_agent_name.Text = the_main.options.agent_name;
			checkBox_ballon.Checked = the_main.options.ballon_on;
			textBox_startup_options_days_interval.Text = the_main.options.task_day_interval.ToString();
			textBox_startup_options_hour.Text = the_main.options.task_start_hour.ToString();
			textBox_startup_options_min.Text = the_main.options.task_start_min.ToString();
			radioButton_run_at_startup.Checked = the_main.options.shortcut_launch;
			radioButton_run_with_windows_task.Checked = !radioButton_run_at_startup.Checked;
		}

		/// <summary>
		/// Looks events up by month and day only, so they match every year. One line per event is
		/// joined with CRLF, and a date without events shows nothing. The balloon opens at the
		/// cursor and closes after 2000 ms.
		/// </summary>
		private void monthCalendar_DateSelected(object sender, System.Windows.Forms.DateRangeEventArgs e)
		{
			single_event[] array_event = the_main.find_event_with_date(new date_event(monthCalendar.SelectionStart.Month, monthCalendar.SelectionStart.Day));
			string event_str = "";
			if (array_event.Length == 0)
				return;
			for (int i = 0; i < array_event.Length; i++)
			{
				if (i > 0)
					event_str += "\r\n";
				event_str += array_event[i].event_description;
			}
			Balloon.NET.BalloonHelp balloon_help = new Balloon.NET.BalloonHelp();
			balloon_help.Caption = "Event(s)"; 
			balloon_help.Content = event_str;
			balloon_help.Icon = this.Icon;
			balloon_help.AnchorPoint = Cursor.Position;
			balloon_help.EnableTimeout = true;
			balloon_help.Timeout = 2000;
			balloon_help.Show();
		}

		private void linkLabel_mail_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			LinkLabel lbl = (LinkLabel)sender;
			lbl.LinkVisited = true;
			// Uses the label's own text as the `mailto:` address, so the OS hands it to the
			// default mail handler.
			System.Diagnostics.Process.Start("mailto:" + lbl.Text); //set the user's default e-mail
		}
	}	
}
