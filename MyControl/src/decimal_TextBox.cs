using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace MyControl
{
    /// <summary>
    /// A text box for a number: Value always lies within Min_Value..Max_Value, the Up/Down keys step
    /// it by Increment, and typed text becomes Value before Validated is raised. With Float_enable
    /// false only whole numbers are taken.
    /// </summary>
    public class decimal_TextBox : TextBox
    {
        private decimal _value;
        private decimal _min;
        private decimal _max = 100;
        private decimal _increment = 1;
        private bool _float;

        public decimal_TextBox()
        {
            Text = "0";
        }

        [Category("Data")]
        public decimal Value
        {
            get { return _value; }
            set
            {
                if (!_float) value = Math.Round(value);
                _value = Math.Min(Math.Max(value, _min), _max);
                Text = _value.ToString(CultureInfo.InvariantCulture);
            }
        }

        [Category("Data")]
        public decimal Max_Value
        {
            get { return _max; }
            set { _max = value; if (_min > _max) _min = _max; Value = _value; }
        }

        [Category("Data")]
        public decimal Min_Value
        {
            get { return _min; }
            set { _min = value; if (_max < _min) _max = _min; Value = _value; }
        }

        [Category("Data")]
        public decimal Increment
        {
            get { return _increment; }
            set { _increment = value; }
        }

        [Category("Data")]
        public bool Float_enable
        {
            get { return _float; }
            set { _float = value; Value = _value; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Digits, control keys, and a point when decimals are allowed; Enter takes the text.
            if (e.KeyChar == '\r')
                Commit();
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && !(_float && e.KeyChar == '.'))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!ReadOnly && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
            {
                Commit();
                Value = _value + (e.KeyCode == Keys.Up ? _increment : -_increment);
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnValidated(EventArgs e)
        {
            Commit();
            base.OnValidated(e);
        }

        /// <summary>
        /// Takes the typed text as Value; text that is no number brings the last Value back.
        /// </summary>
        private void Commit()
        {
            decimal v;
            if (decimal.TryParse(Text, NumberStyles.Number, CultureInfo.InvariantCulture, out v))
                Value = v;
            else
                Value = _value;
        }
    }
}
