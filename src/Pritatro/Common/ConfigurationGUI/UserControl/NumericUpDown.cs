/*
 * Keeps an int dependency property in step with a text box and two repeat buttons. Every write to
 * Value, whether from a binding, a button or ReadText, first passes through the coerce callback
 * Clamp, and the change callback ShowValue then rewrites the text.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Pritatro.Common.ConfigurationGUI.UserControl
{
    /// <summary>
    /// Whole-number box with up and down buttons. Value stays within Minimum and Maximum; text
    /// that is not a number puts the last value back.
    /// </summary>
    public class NumericUpDown : Grid
    {
        /// <summary>
        /// With Minimum 0 and Maximum 10, setting 15 stores 10 and the box shows 10.
        /// </summary>
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register(nameof(Value), typeof(int), typeof(NumericUpDown),
                new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    (d, e) => ((NumericUpDown)d).ShowValue(), (d, v) => ((NumericUpDown)d).Clamp((int)v)));

        public static readonly DependencyProperty MinimumProperty =
            DependencyProperty.Register(nameof(Minimum), typeof(int), typeof(NumericUpDown), new PropertyMetadata(0));

        public static readonly DependencyProperty MaximumProperty =
            DependencyProperty.Register(nameof(Maximum), typeof(int), typeof(NumericUpDown), new PropertyMetadata(int.MaxValue));

        private readonly TextBox _text = new TextBox();

        public NumericUpDown()
        {
            // The text fills column 0 and the buttons take the auto-width column 1, with plus
            // above minus.
            ColumnDefinitions.Add(new ColumnDefinition());
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            RowDefinitions.Add(new RowDefinition());
            RowDefinitions.Add(new RowDefinition());

            SetRowSpan(_text, 2);
            _text.LostFocus += (s, e) => ReadText();
            Children.Add(_text);
            AddButton("+", 0, 1);
            AddButton("-", 1, -1);
            // No change callback fires for the default 0, so the text is set here.
            ShowValue();
        }

        public int Value
        {
            get { return (int)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public int Minimum
        {
            get { return (int)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }

        public int Maximum
        {
            get { return (int)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }

        private void AddButton(string content, int row, int step)
        {
            var button = new RepeatButton { Content = content, MinWidth = 18, Padding = new Thickness(0) };
            // A RepeatButton keeps raising Click while held, stepping by one each time before the
            // clamp.
            button.Click += (s, e) => Value = Value + step;
            SetRow(button, row);
            SetColumn(button, 1);
            Children.Add(button);
        }

        /// <summary>
        /// Returns object because a coerce callback returns the value to store.
        /// </summary>
        private object Clamp(int value)
        {
            if (value < Minimum)
            {
                return Minimum;
            }
            return value > Maximum ? Maximum : value;
        }

        private void ReadText()
        {
            int value;
            if (int.TryParse(_text.Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out value))
            {
                Value = value;
            }
            // This is also needed after a good parse: typing 50 when Value and Maximum are both 10
            // coerces to the same 10, so no change callback runs and 50 would stay in the box.
            // Text that does not parse, such as abc, is reset here too.
            ShowValue();
        }

        private void ShowValue()
        {
            _text.Text = Value.ToString(CultureInfo.CurrentCulture);
        }
    }
}
