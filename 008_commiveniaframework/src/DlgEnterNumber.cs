/*
 * Modal dialog that asks for one whole number within an inclusive range. The static helpers create
 * it with a label text and show it modally. On OK they return true with the entered number;
 * otherwise they return false and number stays -1. Typed keys are filtered to digits and
 * backspace. Return checks the range and closes, and Escape cancels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace com.mivenia.framework
{
    public class DlgEnterNumber : Form
    {
        /// <summary>
        /// Set by Ok(); it is meaningful only after the dialog returned OK.
        /// </summary>
        private int _number;
        private readonly int _min;
        private readonly int _max;
        private IContainer components;
        private Label _lblObject;
        private TextBox _txtNumber;

        public static bool EnterPageNumber(int min, int max, out int number)
        {
            number = -1;
            var dlg = new DlgEnterNumber("Seite", min, max);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                number = dlg.Number;
                return true;
            }
            return false;
        }

        public static bool EnterImageNumber(int min, int max, out int number)
        {
            number = -1;
            var dlg = new DlgEnterNumber("Bild", min, max);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                number = dlg.Number;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Protected, so outside code can create the dialog only through the static helpers.
        /// KeyPreview lets the form see Return and Escape before the text box does.
        /// </summary>
        protected DlgEnterNumber(string item, int min, int max)
        {
            InitializeComponent();
            _min = min;
            _max = max;
            _lblObject.Text = item;
            KeyPreview = true;
            KeyDown += EnterKeyDown;
            _txtNumber.KeyPress += TxtNumberKeyPress;
        }

        private static void TxtNumberKeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace (code 8) stays allowed and every other non-digit key is swallowed, so
            // typed input holds only digits.
            if (e.KeyChar == 8) return;
            e.Handled = !Char.IsDigit(e.KeyChar);
        }

        private void EnterKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Cancel();
            if (e.KeyCode == Keys.Return) Ok();
        }

        public int Number
        {
            get { return _number; }
        }

        private void Cancel()
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void Ok()
        {
            // If the text does not parse, for instance when it is empty, TryParse sets _number to
            // 0, so an empty box is accepted whenever min <= 0 <= max. With min 1 and max 10,
            // input 12 shows the message and keeps the dialog open.
            int.TryParse(_txtNumber.Text, out _number);
            if (_number < _min || _number > _max)
            {
                MessageBox.Show(this, string.Format("Es muss ein Wert im Bereich [{0}...{1}] eingegeben werden.", _min, _max), "Gehe zu", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            _lblObject = new Label();
            _txtNumber = new TextBox();
            SuspendLayout();
            // 
            // _lblObject
            // 
            _lblObject.AutoSize = true;
            _lblObject.Location = new Point(5, 9);
            _lblObject.Name = "_lblObject";
            _lblObject.Size = new Size(16, 13);
            _lblObject.TabIndex = 0;
            _lblObject.Text = "...";
            // 
            // _txtNumber
            // 
            _txtNumber.Location = new Point(63, 6);
            _txtNumber.Name = "_txtNumber";
            _txtNumber.Size = new Size(65, 20);
            _txtNumber.TabIndex = 1;
            // 
            // DlgEnterNumber
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(143, 31);
            Controls.Add(_txtNumber);
            Controls.Add(_lblObject);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "DlgEnterNumber";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Eingeben";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
