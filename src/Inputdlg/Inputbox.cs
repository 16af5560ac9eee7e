/*
 * Defines a small modal input dialog with a prompt label, a text box and an OK button. The
 * button's DialogResult is OK and it is the form's AcceptButton, so clicking it or pressing Enter
 * ends a ShowDialog call with DialogResult.OK. Label1 and Inputstr are public, so the caller can
 * set the prompt and read the typed text.
 */
namespace Inputdlg
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using Borland.Vcl;

	[TUnitName("Inputdlg")]
	public class Inputbox : Form 
	{
		Container Components = null;
		public TextBox Inputstr;
		Button Button1;
		public Label Label1;

		[CLSCompliant(false), ComVisible(false)]
		public class InputboxClass : TClass
		{
			public static InputboxClass Instance = new InputboxClass();

			public InputboxClass()
				: base()
			{
				FInstanceTypeHandle = typeof(Inputbox).TypeHandle;
			}

			static InputboxClass()
			{
				RuntimeHelpers.RunClassConstructor(typeof(Inputbox).TypeHandle);
			}

			public virtual object CreateInstance()
			{
				return new Inputbox();
			}
		}
		private void InitializeComponent()
		{
			this.Inputstr = new TextBox();
			this.Button1 = new Button();
			this.Label1 = new Label();
			base.SuspendLayout();
			this.Inputstr.Location = new Point(16, 56);
			this.Inputstr.Name = "Inputstr";
			this.Inputstr.Size = new Size(256, 20);
			this.Inputstr.TabIndex = 0;
			this.Inputstr.Text = "";
			this.Button1.DialogResult = DialogResult.OK;
			this.Button1.Location = new Point(192, 80);
			this.Button1.Name = "Button1";
			this.Button1.TabIndex = 4;
			this.Button1.Text = "&OK";
			this.Label1.Location = new Point(16, 16);
			this.Label1.Name = "Label1";
			this.Label1.Size = new Size(256, 32);
			this.Label1.TabIndex = 5;
			this.AcceptButton = this.Button1;
			this.AutoScaleBaseSize = new Size(5, 13);
			this.ClientSize = new Size(288, 118);
			base.Controls.Add(this.Label1);
			base.Controls.Add(this.Button1);
			base.Controls.Add(this.Inputstr);
			this.Name = "Inputbox";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Input";
			base.ResumeLayout(false);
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
		public Inputbox()
			: base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Runs the Inputdlg unit's class constructor before the form is first used.
		/// </summary>
		static Inputbox()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.Inputdlg).TypeHandle);
		}
	}
}
