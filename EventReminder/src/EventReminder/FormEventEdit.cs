/*
 * Shows one event's fields for editing: either a single event, or an array of events paged with
 * the < and > buttons. load_single_event copies an event into the controls and remembers it as
 * old_event. Save builds a fresh single_event from the controls and hands it to
 * FormMain.current_form_main.the_main. When old_event is set, Save first removes old_event there
 * and then adds the new event; otherwise it only adds. The paging handlers and Save share the
 * array and its index.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EventReminder
{
	public class FormEventEdit : System.Windows.Forms.Form
	{
		#region Dichiarazioni delle variabili

		private System.Windows.Forms.Label label_name;
		private System.Windows.Forms.Label label_event;
		private System.Windows.Forms.Label label_read_messagge;
		private System.Windows.Forms.Label label_day_before;
		private System.Windows.Forms.Label label_date;
		private System.Windows.Forms.Label label_phone;
		private System.Windows.Forms.Label label_email;
		private System.Windows.Forms.TextBox textBox_name;
		private System.Windows.Forms.TextBox textBox_event;
		private System.Windows.Forms.TextBox textBox_read_message;
		private System.Windows.Forms.DateTimePicker dateTimePicker;
		private System.Windows.Forms.NumericUpDown numericUpDown_day_before;
		private System.Windows.Forms.TextBox textBox_phone;
		private System.Windows.Forms.TextBox textBox_mail;
		private System.Windows.Forms.Button button_prev;
		private System.Windows.Forms.Button button_next;
		private System.Windows.Forms.Button button_save;
		private System.Windows.Forms.Button button_cancel;

		private System.ComponentModel.Container components = null;

		#endregion

		#region publiche

		public FormEventEdit()
		{
			InitializeComponent();

			//Imposto lo stile di Windows XP
			Class_MakeXPStyle.MakeXPStyle(this);

			// The paging buttons stay hidden unless event_to_edit receives more than one event.
			button_next.Visible= false;
			button_prev.Visible= false;
		}

		#endregion

		#region Private

		/// <summary>
		/// Paging reads and writes these, and Save may write back into the array, so the caller's
		/// array sees the saved events.
		/// </summary>
		private single_event[] array_single_event;
		private int index_array_single_event;
		private single_event old_event = null;

		#endregion

		#region Metodi pubblici

		/// <summary>
		/// carica l'evento da modificare
		/// </summary>
		/// <param name="array_single_event">elenco degli eventi</param>
		public void event_to_edit(single_event[] array_single_event)
		{
			// evento gi? inserito!

			this.array_single_event = array_single_event;

			// With one event the paging buttons stay hidden. With three, both appear and < starts
			// disabled, because paging begins at index 0. An empty array throws at the [0] read
			// below.
			if ( array_single_event.Length >1)
			{
				button_next.Visible= true;
				button_prev.Visible= true;

					button_prev.Enabled = false;
			}

			index_array_single_event =0;

			load_single_event(array_single_event[0]);
		}

		/// <summary>
		/// carica l'evento da modificare da controllare
		/// </summary>
		/// <param name="the_single_event">Evento da caricare, in arrivo da controllare</param>
		public void event_to_edit(single_event the_single_event)
		{
			// evento non ancora inserito!

			load_single_event(the_single_event);
		}

		#endregion


		#region Private

		/// <summary>
		/// carica l'evento passato
		/// </summary>
		/// <param name="the_event">evento da caricare</param>
		private void load_single_event(single_event the_event)
		{
			// carica il singolo evento
			textBox_event.Text = the_event.event_description;
			textBox_mail.Text = the_event.email;
			textBox_name.Text = the_event.name;
			textBox_phone.Text = the_event.phone;
			textBox_read_message.Text = the_event.message_to_read;
			// date_event holds only a month and a day, so the picker gets the current year. A 29
			// February event in a non-leap year makes this DateTime constructor throw.
			dateTimePicker.Value = new DateTime(DateTime.Now.Year, the_event.date.month, the_event.date.day);
			// The picker allows 0 to 345; a day_before outside that range makes NumericUpDown
			// throw.
			numericUpDown_day_before.Value = the_event.day_before;

			//evento temporaneo da buttare via dopo il salvataggio
			old_event = the_event;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof (FormEventEdit));

			this.label_name = new System.Windows.Forms.Label();
			this.label_event = new System.Windows.Forms.Label();
			this.label_read_messagge = new System.Windows.Forms.Label();
			this.label_day_before = new System.Windows.Forms.Label();
			this.label_date = new System.Windows.Forms.Label();
			this.label_phone = new System.Windows.Forms.Label();
			this.label_email = new System.Windows.Forms.Label();
			this.textBox_name = new System.Windows.Forms.TextBox();
			this.textBox_event = new System.Windows.Forms.TextBox();
			this.textBox_read_message = new System.Windows.Forms.TextBox();
			this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.numericUpDown_day_before = new System.Windows.Forms.NumericUpDown();
			this.textBox_phone = new System.Windows.Forms.TextBox();
			this.textBox_mail = new System.Windows.Forms.TextBox();
			this.button_prev = new System.Windows.Forms.Button();
			this.button_next = new System.Windows.Forms.Button();
			this.button_save = new System.Windows.Forms.Button();
			this.button_cancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_day_before)).BeginInit();
			this.SuspendLayout();
			// 
			// label_name
			// 
			this.label_name.Location = new System.Drawing.Point(36, 56);
			this.label_name.Name = "label_name";
			this.label_name.Size = new System.Drawing.Size(72, 23);
			this.label_name.TabIndex = 0;
			this.label_name.Text = "Name :";
			// 
			// label_event
			// 
			this.label_event.Location = new System.Drawing.Point(36, 79);
			this.label_event.Name = "label_event";
			this.label_event.TabIndex = 1;
			this.label_event.Text = "Event :";
			// 
			// label_read_messagge
			// 
			this.label_read_messagge.Location = new System.Drawing.Point(36, 102);
			this.label_read_messagge.Name = "label_read_messagge";
			this.label_read_messagge.TabIndex = 2;
			this.label_read_messagge.Text = "Message read :";
			// 
			// label_day_before
			// 
			this.label_day_before.Location = new System.Drawing.Point(36, 148);
			this.label_day_before.Name = "label_day_before";
			this.label_day_before.Size = new System.Drawing.Size(120, 23);
			this.label_day_before.TabIndex = 3;
			this.label_day_before.Text = "Day before to warn :";
			// 
			// label_date
			// 
			this.label_date.Location = new System.Drawing.Point(36, 125);
			this.label_date.Name = "label_date";
			this.label_date.TabIndex = 4;
			this.label_date.Text = "Date :";
			// 
			// label_phone
			// 
			this.label_phone.Location = new System.Drawing.Point(36, 171);
			this.label_phone.Name = "label_phone";
			this.label_phone.TabIndex = 5;
			this.label_phone.Text = "Phone :";
			// 
			// label_email
			// 
			this.label_email.Location = new System.Drawing.Point(36, 194);
			this.label_email.Name = "label_email";
			this.label_email.TabIndex = 6;
			this.label_email.Text = "Email :";
			// 
			// textBox_name
			// 
			this.textBox_name.Location = new System.Drawing.Point(148, 56);
			this.textBox_name.Name = "textBox_name";
			this.textBox_name.Size = new System.Drawing.Size(200, 20);
			this.textBox_name.TabIndex = 7;
			this.textBox_name.Text = "";
			// 
			// textBox_event
			// 
			this.textBox_event.Location = new System.Drawing.Point(148, 76);
			this.textBox_event.Name = "textBox_event";
			this.textBox_event.Size = new System.Drawing.Size(200, 20);
			this.textBox_event.TabIndex = 8;
			this.textBox_event.Text = "";
			// 
			// textBox_read_message
			// 
			this.textBox_read_message.Location = new System.Drawing.Point(148, 96);
			this.textBox_read_message.Name = "textBox_read_message";
			this.textBox_read_message.Size = new System.Drawing.Size(200, 20);
			this.textBox_read_message.TabIndex = 9;
			this.textBox_read_message.Text = "";
			// 
			// dateTimePicker
			// 
			this.dateTimePicker.CustomFormat = "MM/dd";
			this.dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker.Location = new System.Drawing.Point(276, 120);
			this.dateTimePicker.Name = "dateTimePicker";
			this.dateTimePicker.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.dateTimePicker.Size = new System.Drawing.Size(72, 20);
			this.dateTimePicker.TabIndex = 10;
			// 
			// numericUpDown_day_before
			// 
			this.numericUpDown_day_before.Location = new System.Drawing.Point(300, 144);
			this.numericUpDown_day_before.Maximum = new System.Decimal(new int[] {
																					 345,
																					 0,
																					 0,
																					 0});
			this.numericUpDown_day_before.Name = "numericUpDown_day_before";
			this.numericUpDown_day_before.Size = new System.Drawing.Size(48, 20);
			this.numericUpDown_day_before.TabIndex = 11;
			this.numericUpDown_day_before.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDown_day_before.Value = new System.Decimal(new int[] {
																				   2,
																				   0,
																				   0,
																				   0});
			// 
			// textBox_phone
			// 
			this.textBox_phone.Location = new System.Drawing.Point(148, 168);
			this.textBox_phone.Name = "textBox_phone";
			this.textBox_phone.Size = new System.Drawing.Size(200, 20);
			this.textBox_phone.TabIndex = 12;
			this.textBox_phone.Text = "";
			// 
			// textBox_mail
			// 
			this.textBox_mail.Location = new System.Drawing.Point(148, 192);
			this.textBox_mail.Name = "textBox_mail";
			this.textBox_mail.Size = new System.Drawing.Size(200, 20);
			this.textBox_mail.TabIndex = 13;
			this.textBox_mail.Text = "";
			// 
			// button_prev
			// 
			this.button_prev.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button_prev.Location = new System.Drawing.Point(8, 16);
			this.button_prev.Name = "button_prev";
			this.button_prev.Size = new System.Drawing.Size(40, 23);
			this.button_prev.TabIndex = 14;
			this.button_prev.Text = "<";
			this.button_prev.Click += new System.EventHandler(this.button_prev_Click);
			// 
			// button_next
			// 
			this.button_next.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button_next.Location = new System.Drawing.Point(336, 16);
			this.button_next.Name = "button_next";
			this.button_next.Size = new System.Drawing.Size(40, 23);
			this.button_next.TabIndex = 15;
			this.button_next.Text = ">";
			this.button_next.Click += new System.EventHandler(this.button_next_Click);
			// 
			// button_save
			// 
			this.button_save.Location = new System.Drawing.Point(107, 232);
			this.button_save.Name = "button_save";
			this.button_save.TabIndex = 16;
			this.button_save.Text = "Save";
			this.button_save.Click += new System.EventHandler(this.button_save_Click);
			// 
			// button_cancel
			// 
			this.button_cancel.Location = new System.Drawing.Point(203, 232);
			this.button_cancel.Name = "button_cancel";
			this.button_cancel.TabIndex = 17;
			this.button_cancel.Text = "Close";
			this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
			// 
			// FormEventEdit
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(384, 268);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.button_cancel,
																		  this.button_save,
																		  this.button_next,
																		  this.button_prev,
																		  this.textBox_mail,
																		  this.textBox_phone,
																		  this.numericUpDown_day_before,
																		  this.dateTimePicker,
																		  this.textBox_read_message,
																		  this.textBox_event,
																		  this.textBox_name,
																		  this.label_email,
																		  this.label_phone,
																		  this.label_date,
																		  this.label_day_before,
																		  this.label_read_messagge,
																		  this.label_event,
																		  this.label_name});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FormEventEdit";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Event";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_day_before)).EndInit();
			this.ResumeLayout(false);

		}
		
		#endregion Metodi protetti

		#region Richiamati dagli eventi

		/// <summary>
		/// The index stays in range only because &gt; is disabled at the last event. With three
		/// events, going from index 1 to 2 reaches Length-1 and disables &gt;.
		/// </summary>
		private void button_next_Click(object sender, System.EventArgs e)
		{
			// evento successivo
			index_array_single_event++;
			load_single_event(array_single_event[index_array_single_event]);

			if (index_array_single_event == array_single_event.Length-1)
				button_next.Enabled = false;
			button_prev.Enabled = true;
		}

		/// <summary>
		/// This mirrors the &gt; handler: reaching index 0 disables &lt;, and any step back
		/// re-enables &gt;.
		/// </summary>
		private void button_prev_Click(object sender, System.EventArgs e)
		{
			// evento precedente
			index_array_single_event--;
			load_single_event(array_single_event[index_array_single_event]);

			if (index_array_single_event == 0)
				button_prev.Enabled = false;

			button_next.Enabled = true;
		}

		private void button_cancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void button_save_Click(object sender, System.EventArgs e)
		{
			// salva l'event
			// crea un evento
			single_event the_event = new single_event();

			// prendi il nome dal form
			the_event.event_description = textBox_event.Text;
			the_event.email = textBox_mail.Text;
			the_event.name = textBox_name.Text;
			the_event.phone = textBox_phone.Text;
			the_event.message_to_read = textBox_read_message.Text;
			// The cast cannot overflow, because the control's range is 0 to 345.
			the_event.day_before = (int)numericUpDown_day_before.Value;

			DateTime temp = dateTimePicker.Value;

			// The picker's year is dropped; only the month and day are stored.
			the_event.date = new date_event(temp.Month, temp.Day);

			// inserisci l'evento nel main
			if (old_event == null)
				FormMain.current_form_main.the_main.add_event(the_event);
			else
			{
				// The old event is removed before the new one is added, so an edited event appears
				// only once.
				FormMain.current_form_main.the_main.remove_event(old_event);
				FormMain.current_form_main.the_main.add_event(the_event);
				// The saved event is the one a later Save replaces, also after paging back to it.
				old_event = the_event;
				if (array_single_event != null)
					array_single_event[index_array_single_event] = the_event;
			}


			FormMain.current_form_main.the_main.clagent.play("Write");
			FormMain.current_form_main.the_main.clagent.play("WriteReturn");
			// The form stays open after saving, so further edits or paging can follow.
			MessageBox.Show(this, "Event Saved", "Event", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		#endregion
	}
}
