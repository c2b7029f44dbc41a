/*
 * Editor for a say-digit step, showing a right-aligned number box limited to 0 to 9 at the top
 * left. Result returns the chosen value as a byte, which SayDigitStep uses to pick its wav file.
 */
using System;
using System.Windows.Forms;

namespace MlSampleWindowCS_IVR.StepsViews
{
    public class SayDigitStepView : StepView
    {
        NumericUpDown numericUpDown1 = new NumericUpDown();

        public SayDigitStepView()
        {
            numericUpDown1.Width = 146;
            numericUpDown1.Left = numericUpDown1.Top = 2;

            numericUpDown1.Minimum = 0;
            numericUpDown1.Maximum = 9;
            numericUpDown1.TextAlign = HorizontalAlignment.Right;

            Controls.Add(numericUpDown1);
        }

        public override void Start()
        {
        }

        public override object Result()
        {
            return Convert.ToByte(numericUpDown1.Value);
        }
    }
}
