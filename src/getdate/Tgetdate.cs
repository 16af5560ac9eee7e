/*
 * Defines a date-picking dialog with a date-time picker above a month calendar and an OK button.
 * Selecting a date in the calendar copies it into the picker. Double-clicking the picker or
 * clicking OK sets DialogResult to OK, which closes the form when it is shown with ShowDialog, and
 * the caller reads the chosen date from the public DateTimePicker1.
 */
namespace getdate
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using Borland.Vcl;

	[TUnitName("getdate")]
	public class Tgetdate : Form 
	{
		Container Components = null;
		Button Button1;
		public DateTimePicker DateTimePicker1;
		public MonthCalendar MonthCalendar1;
		public Label Label1;

		[CLSCompliant(false), ComVisible(false)]
		public class TgetdateClass : TClass
		{
			public static TgetdateClass Instance = new TgetdateClass();

			public TgetdateClass()
				: base()
			{
				FInstanceTypeHandle = typeof(Tgetdate).TypeHandle;
			}

			static TgetdateClass()
			{
				RuntimeHelpers.RunClassConstructor(typeof(Tgetdate).TypeHandle);
			}

			public virtual object CreateInstance()
			{
				return new Tgetdate();
			}
		}
		private void InitializeComponent()
		{
			this.DateTimePicker1 = new DateTimePicker();
			this.Label1 = new Label();
			this.Button1 = new Button();
			this.MonthCalendar1 = new MonthCalendar();
			base.SuspendLayout();
			this.DateTimePicker1.Location = new Point(40, 32);
			this.DateTimePicker1.Name = "DateTimePicker1";
			this.DateTimePicker1.TabIndex = 0;
			this.DateTimePicker1.DoubleClick += new EventHandler(this.DateTimePicker1_DoubleClick);
			this.Label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.Label1.Location = new Point(40, 8);
			this.Label1.Name = "Label1";
			this.Label1.Size = new Size(192, 23);
			this.Label1.TabIndex = 1;
			this.Label1.Text = "Datum:";
			this.Label1.TextAlign = ContentAlignment.MiddleCenter;
			this.Button1.DialogResult = DialogResult.OK;
			this.Button1.Location = new Point(96, 224);
			this.Button1.Name = "Button1";
			this.Button1.TabIndex = 2;
			this.Button1.Text = "&OK";
			this.MonthCalendar1.Location = new Point(40, 56);
			this.MonthCalendar1.Name = "MonthCalendar1";
			this.MonthCalendar1.TabIndex = 3;
			this.MonthCalendar1.DateSelected += new DateRangeEventHandler(this.MonthCalendar1_DateSelected);
			this.AutoScaleBaseSize = new Size(5, 13);
			this.ClientSize = new Size(272, 254);
			base.Controls.Add(this.MonthCalendar1);
			base.Controls.Add(this.Button1);
			base.Controls.Add(this.Label1);
			base.Controls.Add(this.DateTimePicker1);
			this.Name = "Tgetdate";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Datum wählen";
			base.ResumeLayout(false);
		}
		/// <summary>
		/// Setting DialogResult closes a modal form just as the OK button does, giving the same
		/// result.
		/// </summary>
		private void DateTimePicker1_DoubleClick(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}
		/// <summary>
		/// Only SelectionStart is copied, so when a range is selected the picker gets the range's
		/// first day.
		/// </summary>
		private void MonthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
		{
			this.DateTimePicker1.Value = this.MonthCalendar1.SelectionStart;
		}
		protected override void Dispose(bool Disposing)
		{
			if (Disposing)
			{
				if (this.Components != null)
				{
					this.Components.Dispose();
				}
			}
			base.Dispose(Disposing);
		}
		public Tgetdate()
			: base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		static Tgetdate()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.getdate).TypeHandle);
		}
	}
}
