/*
 * Shows one line of text in a label that is painted by hand and cut short with an ellipsis when it
 * is too wide. A hidden text box under the label is used for editing. A first click selects the
 * item and draws a border. A second click hides the label and shows the text box. Each change is
 * passed to OnSelectTextBox with Index and the new state.
 */
namespace Clip.CustomControls.Mini
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for EditableTextBox.
	/// </summary>
	public class EditableTextBox : System.Windows.Forms.UserControl, IClickEdit
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox1;

		/// <summary>
		/// Handler list behind OnSelectTextBox, invoked by label1_Click after every click with the
		/// index and the new state.
		/// </summary>
		private OnSelectTextBoxEvent objOnSelectTextBox;
		public event OnSelectTextBoxEvent OnSelectTextBox
		{
			add { objOnSelectTextBox += value; }
			remove { objOnSelectTextBox -= value; }
		}

		/// <summary>
		/// Raised with the new and the old text when an edit ends, that is when the state goes from
		/// Selected or Editing (both show the text box) back to Display: Enter in the text box or
		/// the owner setting the state.
		/// </summary>
		public event OnSaveEditHandler OnSaveEdit;


		#region Constructor, Destructor, Dispose
		public EditableTextBox()
		{
			// This call is required by the Windows.Forms Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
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
			base.Dispose (disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.ForeColor = System.Drawing.Color.DimGray;
			this.label1.Location = new System.Drawing.Point(16, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(160, 16);
			this.label1.TabIndex = 0;
			this.label1.Click += new System.EventHandler(this.label1_Click);
			this.label1.Paint += new System.Windows.Forms.PaintEventHandler(this.label1_Paint);
			// 
			// textBox1
			// 
			this.textBox1.BackColor = System.Drawing.Color.White;
			this.textBox1.ForeColor = System.Drawing.Color.Black;
			this.textBox1.Location = new System.Drawing.Point(16, 24);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(160, 20);
			this.textBox1.TabIndex = 1;
			this.textBox1.Text = "";
			this.textBox1.Visible = false;
			this.textBox1.MouseLeave += new System.EventHandler(this.textBox1_MouseLeave);
			this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
			// 
			// EditableTextBox
			// 
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label1);
			this.Name = "EditableTextBox";
			this.Size = new System.Drawing.Size(192, 56);
			this.Resize += new System.EventHandler(this.EditableTextBox_Resize);
			this.ResumeLayout(false);

		}
		#endregion

		#region IClickEdit Members

		public Color colorShow
		{
			get { return new Color(); } 
			set {} 
		}

		public Color colorEdit
		{
			get { return new Color(); } 
			set {}
		}

		#endregion

		#region Event Handlers
		private void EditableTextBox_Resize(object sender, System.EventArgs e)
		{
			this.label1.Location=new Point(0,0);
			this.textBox1.Location=new Point(0,0);
			this.label1.Size = this.Size;
			this.textBox1.Size = this.Size;
		}

		private void textBox1_MouseLeave(object sender, System.EventArgs e)
		{
		}

		private void textBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ((e.KeyCode == Keys.Enter) && (this.TextBoxState != TextBoxStateType.Display))
			{
				e.Handled = true;
				this.TextBoxState = TextBoxStateType.Display;
			}
		}
		#endregion

		private string checkTextLength(string currentText,int theWidth)
		{
			return "";
		}

		#region MeasureStringWidth
		/// <summary>
		/// Measures the full displayText in the given font. If it is wider than the label, it keeps
		/// a share of the characters in proportion to the width that fits, less three for the
		/// ellipsis.
		/// </summary>
		public void MeasureStringWidth(PaintEventArgs e, Font theFont)
		{
			string work_DisplayText = string.Empty;

			SizeF sf = e.Graphics.MeasureString(displayText,theFont);

			if (sf.ToSize().Width > this.label1.Width)
			{		
				float fPercent;
				int n;
				fPercent = (float)label1.Width / (float)sf.ToSize().Width;
				// Example: a 160-pixel label and a 320-pixel text of 40 characters give fPercent
				// 0.5 and n = 20 - 3 = 17, so 17 characters plus "..." are drawn.
				n = Convert.ToInt32(fPercent * displayText.Length - 3f);
				// A very narrow label makes n negative, and clamping it keeps Substring in range,
				// leaving only the ellipsis.
				if (n < 0)
					n = 0;
				work_DisplayText = displayText.Substring(0,n) + "...";
			}
			else
				work_DisplayText = displayText;

			e.Graphics.DrawString( work_DisplayText,theFont,this.textBrush,new PointF(label1.Left,0));
		}
		#endregion
		#region Properties

		private System.ComponentModel.Container components = null;
		public enum TextBoxStateType{Display,Selected,Editing};

		private TextBoxStateType textBoxState = TextBoxStateType.Display;
		/// <summary>
		/// Stays -1 until the owner assigns a position, and is passed unchanged to listeners.
		/// </summary>
		private int index = -1;

		/// <summary>
		/// The painted text, which follows the text box only when set through DisplayText or when
		/// the state returns to Display.
		/// </summary>
		private string displayText = string.Empty;
		public System.Drawing.Brush TextBrush
		{
			get { return this.textBrush; }
			set { this.textBrush = value; }
		}

		private System.Drawing.Brush textBrush = Brushes.Black;


		public string DisplayText
		{
			get { return this.textBox1.Text; }
			set
			{
				displayText = value;
				this.textBox1.Text = displayText;
			}
		}

		public int Index
		{
			get { return this.index; }
			set { this.index = value; }
		}

		public TextBoxStateType TextBoxState
		{
			get { return textBoxState; }
			set
			{   
				bool editEnded = (textBoxState != TextBoxStateType.Display) && (value == TextBoxStateType.Display);
				string oldText = displayText;
				textBoxState = value;                  
				// Returning to Display copies the typed text into displayText so the label paints
				// the edited value, and removes the selection border.
				if (textBoxState == TextBoxStateType.Display)
				{
					displayText = this.textBox1.Text;
					label1.BorderStyle = BorderStyle.None;
					label1.Visible = true;					
					textBox1.Visible = false;
				}
				else if (TextBoxState == TextBoxStateType.Selected)
				{
					textBox1.Visible = true;
				}
				// Stretches both children to the control's size again after their visibility
				// changes.
				this.EditableTextBox_Resize(this, new EventArgs());
				if (editEnded && (OnSaveEdit != null))
				{
					OnSaveEdit(this.textBox1.Text, oldText);
				}
			}
		}
		#endregion

		private void label1_Click(object sender, System.EventArgs e)
		{
			if (this.TextBoxState==TextBoxStateType.Selected)
			{
				this.label1.Visible=false;
				this.textBox1.Visible=true;
				TextBoxState = TextBoxStateType.Editing;					
				objOnSelectTextBox(index,TextBoxState);
			}
			else
			{
				label1.BorderStyle = BorderStyle.FixedSingle;						
				TextBoxState = TextBoxStateType.Selected;
					objOnSelectTextBox(index,TextBoxState);
			}
		}

		private void label1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			this.MeasureStringWidth( e, label1.Font);
		}

	}
}
