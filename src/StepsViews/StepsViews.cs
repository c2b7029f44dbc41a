/*
 * Small WinForms controls that each gather the input for one step. The 150 by 24 base control has
 * two virtual hooks that the subclasses override: Start prepares the control for input, and Result
 * hands back what was entered. The file and text steps return their text box contents, while the
 * recording step keeps the base null result.
 */
#region Using directives
using System;
using System.IO;
using System.Windows.Forms;
#endregion


namespace MlSampleWindowCS_IVR.StepsViews
{
	public class StepView : Control
	{
		public StepView()
		{
			Width = 150;
			Height = 24;
		}

		#region Public methods
		public virtual void  Start()
		{

		}
		public virtual Object Result()
		{
			return null;
		}
		#endregion
	}

	public class PlayFileStepView : StepView
	{
		#region Constructor
		public PlayFileStepView()
		{
			textBox1.Width = 86;
			textBox1.Left = textBox1.Top = 2;
			textBox1.ReadOnly = true;

			button1.Width = 60;
			button1.Height = 21;
			button1.Top = 2;
			// Placed 2 pixels right of the text box at 2 + 86 + 2 = 90, so with width 60 it ends
			// at 150, the view's width.
			button1.Left = textBox1.Right + 2;
			button1.Text = "Browse...";
			button1.Click += button1_Click;

			Controls.Add(textBox1);
			Controls.Add(button1);
		}
		#endregion

		#region Button event handlers
		private void button1_Click(Object sender, EventArgs e)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.Filter = "Wav files|*.wav";
				// On cancel the earlier path is kept.
				if (dlg.ShowDialog() != DialogResult.OK)
					return;
				textBox1.Text = dlg.FileName;
			}
		}
		#endregion

		#region Public overrides
		public override void  Start()
		{

		}
		public override object Result()
		{
			return textBox1.Text;
		}
		#endregion

		#region Private data
		private TextBox textBox1 = new TextBox();
		private Button button1 = new Button();
		#endregion
	}

	public class SayTextStepView : StepView
	{
		#region Constructor
		public SayTextStepView()
		{
			textBox1.Width = 146;
			textBox1.Left = textBox1.Top = 2;
			Controls.Add(textBox1);
		}
		#endregion

		#region Public overrides
		public override void Start()
		{
			// Gives the box keyboard focus so typing can start at once.
			textBox1.Select();
		}
		public override object Result()
		{
			return textBox1.Text;
		}
		#endregion

		#region Private data
		private TextBox textBox1 = new TextBox();
		#endregion
	}

	public class RecordConversationStepView : StepView
	{
		#region Constructor
		public RecordConversationStepView()
		{

		}
		#endregion
	}
}
