/*
 * A calculator window: the digit, comma and operation handlers build the expression in the
 * calculating box, and Equally_Click evaluates it. Pressing an operation copies the display text
 * into firstnumber and sets one flag. Digits typed after that also go into secondnumber.
 * Equally_Click parses both operands, applies the flagged operation, and shows the result. It then
 * keeps the result as firstnumber, clears every flag, and enables only Functions, so the result
 * can be chained. Enabling and disabling Functions, Numbers, Comma and Equally steers the order of
 * clicks, and Cancel_Click brings the window back to its starting state.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace Project1
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The first operand as typed text. It stays null until an operation is pressed, and the
        /// digit and comma handlers test this null to decide whether they are still typing the
        /// first operand or the second.
        /// </summary>
        public string firstnumber;
        public string secondnumber;

        /// <summary>
        /// One flag per pending operation. An operation handler sets its flag, Equally_Click picks
        /// the computation from the flags, and both Equally_Click and Cancel_Click clear all of
        /// them.
        /// </summary>
        public bool add = false;
        public bool sub = false;
        public bool multip = false;
        public bool division = false;
        public bool sqrt = false;
        public bool sin = false;
        public bool cos = false;
        public bool degree = false;
        public bool tg = false;
        public bool ctg = false;
        public bool log = false;
        public bool bin = false;
        public bool dec = false;
        public bool hex = false;

        /// <summary>
        /// The base of the number on the display: 2 after Bin, 16 after Hex, else 10.
        /// </summary>
        public int radix = 10;

        public MainWindow()
        {
            // Creates the controls declared in the XAML (calculating, Functions, Numbers, Comma,
            // Equally), so every handler below depends on this running first.
            InitializeComponent();
            // The "," key is the decimal separator, so numbers are read and shown with it in every
            // culture.
            CultureInfo culture = (CultureInfo)CultureInfo.CurrentCulture.Clone();
            // The clone is needed because the NumberFormat of the live CurrentCulture can be
            // read-only, and setting a property on it would then throw.
            culture.NumberFormat.NumberDecimalSeparator = ",";
            CultureInfo.CurrentCulture = culture;
        }

        public void calculating_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        /// <summary>
        /// Every digit handler follows the same pattern: append the digit to the display and, once
        /// an operation has been chosen, also to secondnumber. For example, typing 1, 2, +, 3
        /// leaves firstnumber "12", secondnumber "3" and the display "12+3".
        /// </summary>
        public void One_Click(object sender, RoutedEventArgs e)
        {
            calculating.Text = calculating.Text + "1";
            // While the first operand is being typed, a digit makes the number usable with an
            // operation or a comma.
            Functions.IsEnabled = true;
            Comma.IsEnabled = true;
            if (firstnumber != null)
            {
                secondnumber = secondnumber + "1";
                // With a second operand under way, Functions is switched off so that no further
                // operation can be stacked, and Equally becomes usable.
                Functions.IsEnabled = false;
                Equally.IsEnabled = true;
            }
        }

        public void Two_Click(object sender, RoutedEventArgs e)
        {
            calculating.Text = calculating.Text + "2";
            Functions.IsEnabled = true;
            Comma.IsEnabled = true;
            if (firstnumber != null)
            {
                secondnumber = secondnumber + "2";
                Functions.IsEnabled = false;
                Equally.IsEnabled = true;
            }
        }
        public void Three_Click(object sender, RoutedEventArgs e)
        {
            calculating.Text = calculating.Text + "3";
            Functions.IsEnabled = true;
            Comma.IsEnabled = true;
            if (firstnumber != null)
            {
                secondnumber = secondnumber + "3";
                Functions.IsEnabled = false;
                Equally.IsEnabled = true;
            }
        }

        public void Four_Click(object sender, RoutedEventArgs e)
        {
            calculating.Text = calculating.Text + "4";
            Functions.IsEnabled = true;
            Comma.IsEnabled = true;
            if (firstnumber != null)
            {
                secondnumber = secondnumber + "4";
                Functions.IsEnabled = false;
                Equally.IsEnabled = true;
            }
        }

        public void Five_Click(object sender, RoutedEventArgs e)
        {
            calculating.Text = calculating.Text + "5";
            Functions.IsEnabled = true;
            Comma.IsEnabled = true;
            if (firstnumber != null)
            {
                secondnumber = secondnumber + "5";
                Functions.IsEnabled = false;
                Equally.IsEnabled = true;
            }
        }

        public void Six_Click(object sender, RoutedEventArgs e)
        {
            calculating.Text = calculating.Text + "6";
            Functions.IsEnabled = true;
            Comma.IsEnabled = true;
            if (firstnumber != null)
            {
                secondnumber = secondnumber + "6";
                Functions.IsEnabled = false;
                Equally.IsEnabled = true;
            }
        }

        public void Seven_Click(object sender, RoutedEventArgs e)
        {
            calculating.Text = calculating.Text + "7";
            Functions.IsEnabled = true;
            Comma.IsEnabled = true;
            if (firstnumber != null)
            {
                secondnumber = secondnumber + "7";
                Functions.IsEnabled = false;
                Equally.IsEnabled = true;
            }
        }

        public void Eight_Click(object sender, RoutedEventArgs e)
        {
            calculating.Text = calculating.Text + "8";
            Functions.IsEnabled = true;
            Comma.IsEnabled = true;
            if (firstnumber != null)
            {
                secondnumber = secondnumber + "8";
                Functions.IsEnabled = false;
                Equally.IsEnabled = true;
            }
        }

        public void Nine_Click(object sender, RoutedEventArgs e)
        {
            calculating.Text = calculating.Text + "9";
            Functions.IsEnabled = true;
            Comma.IsEnabled = true;
            if (firstnumber != null)
            {
                secondnumber = secondnumber + "9";
                Functions.IsEnabled = false;
                Equally.IsEnabled = true;
            }
        }

        public void Zero_Click(object sender, RoutedEventArgs e)
        {
            calculating.Text = calculating.Text + "0";
            Functions.IsEnabled = true;
            Comma.IsEnabled = true;
            if (firstnumber != null)
            {
                secondnumber = secondnumber + "0";
                Functions.IsEnabled = false;
                Equally.IsEnabled = true;
            }
        }

        public void Comma_Click(object sender, RoutedEventArgs e)
        {
            // An operand takes one decimal separator, so a second comma in it is ignored.
            if ((firstnumber == null ? calculating.Text : secondnumber)?.Contains(",") == true)
            {
                return;
            }
            // The comma goes onto the display in both phases, but into secondnumber only after an
            // operation has been chosen.
            calculating.Text = calculating.Text + ",";
            // Functions stays off until a digit follows, so an operand cannot end in a bare comma
            // before an operation is pressed.
            Functions.IsEnabled = false;
            if (firstnumber != null)
            {
                secondnumber = secondnumber + ",";
                Functions.IsEnabled = false;
                Equally.IsEnabled = true;
            }
        }
        public void Add_Click(object sender, RoutedEventArgs e)
        {
            // Binary operations capture the whole display as the first operand. The "+" appended
            // after it is only for display, because the second operand is read from secondnumber,
            // not parsed back from the text.
            firstnumber = calculating.Text;
            calculating.Text = calculating.Text + "+";
            add = true;
            Functions.IsEnabled = false;
            Numbers.IsEnabled = true;
            // Comma is disabled until the first digit of the second operand re-enables it.
            Comma.IsEnabled = false;
        }

        public void Sub_Click(object sender, RoutedEventArgs e)
        {
            firstnumber = calculating.Text;
            calculating.Text = calculating.Text + "-";
            sub = true;
            Functions.IsEnabled = false;
            Numbers.IsEnabled = true;
            Comma.IsEnabled = false;
        }

        public void Multip_Click(object sender, RoutedEventArgs e)
        {
            firstnumber = calculating.Text;
            calculating.Text = calculating.Text + "*";
            multip = true;
            Functions.IsEnabled = false;
            Numbers.IsEnabled = true;
            Comma.IsEnabled = false;
        }

        public void Division_Click(object sender, RoutedEventArgs e)
        {
            firstnumber = calculating.Text;
            calculating.Text = calculating.Text + "/";
            division = true;
            Functions.IsEnabled = false;
            Numbers.IsEnabled = true;
            Comma.IsEnabled = false;
        }

        public void Sqrt_Click(object sender, RoutedEventArgs e)
        {
            // Unary functions wrap the current display text, e.g. "2,5" becomes "sqrt(2,5)". They
            // leave secondnumber null, disable Numbers, and enable Equally straight away, since no
            // second operand is expected.
            firstnumber = calculating.Text;
            calculating.Text = null;
            calculating.Text = calculating.Text + "sqrt(" + firstnumber + ")";
            sqrt = true;
            Functions.IsEnabled = false;
            Equally.IsEnabled = true;
            Numbers.IsEnabled = false;
            Comma.IsEnabled = false;
        }

        public void Sin_Click(object sender, RoutedEventArgs e)
        {
            firstnumber = calculating.Text;
            calculating.Text = null;
            calculating.Text = calculating.Text + "sin(" + firstnumber + ")";
            sin = true;
            Functions.IsEnabled = false;
            Equally.IsEnabled = true;
            Numbers.IsEnabled = false;
            Comma.IsEnabled = false;
        }

        public void Cos_Click(object sender, RoutedEventArgs e)
        {
            firstnumber = calculating.Text;
            calculating.Text = null;
            calculating.Text = calculating.Text + "cos(" + firstnumber + ")";
            cos = true;
            Functions.IsEnabled = false;
            Equally.IsEnabled = true;
            Numbers.IsEnabled = false;
            Comma.IsEnabled = false;
        }

        public void Tg_Click(object sender, RoutedEventArgs e)
        {
            firstnumber = calculating.Text;
            calculating.Text = null;
            calculating.Text = calculating.Text + "tg(" + firstnumber + ")";
            tg = true;
            Functions.IsEnabled = false;
            Equally.IsEnabled = true;
            Numbers.IsEnabled = false;
            Comma.IsEnabled = false;
        }

        public void Ctg_Click(object sender, RoutedEventArgs e)
        {
            firstnumber = calculating.Text;
            calculating.Text = null;
            calculating.Text = calculating.Text + "ctg(" + firstnumber + ")";
            ctg = true;
            Functions.IsEnabled = false;
            Equally.IsEnabled = true;
            Numbers.IsEnabled = false;
            Comma.IsEnabled = false;
        }

        /// <summary>
        /// Power works like the binary operators: the "^" appended here is for display, and the
        /// exponent comes from secondnumber and is used by Math.Pow in Equally_Click.
        /// </summary>
        public void Degree_Click(object sender, RoutedEventArgs e)
        {
            firstnumber = calculating.Text;
            calculating.Text = calculating.Text + "^";
            degree = true;
            Functions.IsEnabled = false;
            Numbers.IsEnabled = true;
            Comma.IsEnabled = false;
        }

        public void Log_Click(object sender, RoutedEventArgs e)
        {
            firstnumber = calculating.Text;
            calculating.Text = null;
            calculating.Text = calculating.Text + "log(" + firstnumber + ")";
            log = true;
            Functions.IsEnabled = false;
            Numbers.IsEnabled = false;
            Equally.IsEnabled = true;
            Comma.IsEnabled = false;
        }

        /// <summary>
        /// Bin, Dec and Hex are evaluated inside the try block of Equally_Click. Bin and Hex also
        /// set radix, so their result is read back in that base.
        /// </summary>
        public void Bin_Click(object sender, RoutedEventArgs e)
        {
            firstnumber = calculating.Text;
            calculating.Text = null;
            calculating.Text = calculating.Text + "Bin(" + firstnumber + ")";
            bin = true;
            Functions.IsEnabled = false;
            Equally.IsEnabled = true;
            Numbers.IsEnabled = false;
            Comma.IsEnabled = false;
        }

        public void Dec_Click(object sender, RoutedEventArgs e)
        {
            firstnumber = calculating.Text;
            calculating.Text = null;
            calculating.Text = calculating.Text + "Dec(" + firstnumber + ")";
            dec = true;
            Functions.IsEnabled = false;
            Equally.IsEnabled = true;
            Numbers.IsEnabled = false;
            Comma.IsEnabled = false;
        }

        public void Hex_Click(object sender, RoutedEventArgs e)
        {
            firstnumber = calculating.Text;
            calculating.Text = null;
            calculating.Text = calculating.Text + "Hex(" + firstnumber + ")";
            hex = true;
            Functions.IsEnabled = false;
            Equally.IsEnabled = true;
            Numbers.IsEnabled = false;
            Comma.IsEnabled = false;
        }

        public void Equally_Click(object sender, RoutedEventArgs e)
        {
            // A Bin or Hex result is read back in its own base. For example, Bin(10) and then "+1"
            // gives 11.
            double temp1 = radix == 10
                ? Convert.ToDouble(firstnumber)
                : Convert.ToInt32(firstnumber, radix);
            // Reset before any result is produced, so only a Bin or Hex branch below can leave a
            // base other than 10 for the next evaluation.
            radix = 10;
            // For unary functions secondnumber is null and temp2 becomes 0, which those branches
            // ignore.
            double temp2 = Convert.ToDouble(secondnumber);
            // The checks are separate ifs rather than else-ifs. Each one writes calculating.Text,
            // and a later branch would overwrite an earlier one.
            if (add)
            {
                calculating.Text = String.Format("{0}", temp1 + temp2);
            }
            if (sub)
            {
                calculating.Text = String.Format("{0}", temp1 - temp2);
            }
            if (multip)
            {
                calculating.Text = String.Format("{0}", temp1 * temp2);
            }
            if (division)
            {
                // Double division does not throw on a zero divisor. For example, 5/0 shows
                // infinity, and 0/0 shows NaN.
                calculating.Text = String.Format("{0}", temp1 / temp2);
            }
            if (sqrt)
            {
                // A negative argument yields NaN rather than an exception.
                calculating.Text = String.Format("{0}", Math.Sqrt(temp1));
            }
            if (sin)
            {
                // Math.Sin, Math.Cos and Math.Tan take radians, so sin(90) is about 0,894, not 1.
                calculating.Text = String.Format("{0}", Math.Sin(temp1));
            }
            if (cos)
            {
                calculating.Text = String.Format("{0}", Math.Cos(temp1));
            }
            if (degree)
            {
                calculating.Text = String.Format("{0}", Math.Pow(temp1, temp2));
            }
            if (tg)
            {
                calculating.Text = String.Format("{0}", Math.Tan(temp1));
            }
            if (ctg)
            {
                // The cotangent is computed as 1/tan. At 0, tan is 0 and the result is positive
                // infinity.
                calculating.Text = String.Format("{0}", 1 / Math.Tan(temp1));
            }
            if (log)
            {
                // Math.Log is the natural logarithm: log(1) is 0, log(0) is negative infinity, and
                // a negative input gives NaN.
                calculating.Text = String.Format("{0}", Math.Log(temp1));
            }
            try
            {
                if (bin)
                {
                    // Convert.ToInt32 rounds to the nearest integer, with ties going to even: 2,5
                    // becomes 2 and 3,5 becomes 4. Values outside the int range, and NaN,
                    // throw OverflowException, and the result shows NaN.
                    int value = Convert.ToInt32(temp1);
                    // A negative value is written as its 32-bit two's complement, so -1 shows as
                    // 32 ones, and Convert.ToInt32 with base 2 reads it back as -1.
                    calculating.Text = Convert.ToString(value, 2);
                    radix = 2;
                }
                if (dec)
                {
                    // Dec is the way back from another base. For example, after Hex(255) shows
                    // "ff" with radix 16, Dec(ff) parses 255 in base 16 and shows "255" with radix
                    // 10.
                    int value = Convert.ToInt32(temp1);
                    calculating.Text = Convert.ToString(value, 10);
                }
                if (hex)
                {
                    int value = Convert.ToInt32(temp1);
                    // Hex digits are lowercase, so 255 becomes "ff". The radix of 16 then lets
                    // Convert.ToInt32(firstnumber, 16) parse it on the next evaluation.
                    calculating.Text = Convert.ToString(value, 16);
                    radix = 16;
                }
            }
            catch (OverflowException)
            {
                // Because the throw happens before the radix assignment in the Bin or Hex branch,
                // radix stays 10 here, and the NaN text becomes the next first operand.
                calculating.Text = String.Format("{0}", double.NaN);
            }
            // Keeps the result, which may be in base 2 or 16, as the first operand for chaining.
            // An operation handler pressed next captures the display again anyway.
            firstnumber = calculating.Text;
            // Clearing secondnumber makes the next operand start empty instead of extending the
            // digits just used.
            secondnumber = null;
            add = false;
            sub = false;
            multip = false;
            division = false;
            sqrt = false;
            sin = false;
            cos = false;
            degree = false;
            tg = false;
            ctg = false;
            log = false;
            bin = false;
            dec = false;
            hex = false;
            // After a result, only Functions is enabled, so the next step is an operation on the
            // result or Cancel. Digits stay off until an operation re-enables Numbers.
            Functions.IsEnabled = true;
            Equally.IsEnabled = false;
            Numbers.IsEnabled = false;
            Comma.IsEnabled = false;
        }

        public void Cancel_Click(object sender, RoutedEventArgs e)
        {
            // Resets to the starting state: no operands, no flags, and base 10, so a new entry is
            // not parsed as binary or hexadecimal left over from an earlier Bin or Hex result.
            calculating.Text = null;
            firstnumber = null;
            secondnumber = null;
            add = false;
            sub = false;
            multip = false;
            division = false;
            sqrt = false;
            sin = false;
            cos = false;
            degree = false;
            tg = false;
            ctg = false;
            log = false;
            bin = false;
            dec = false;
            hex = false;
            radix = 10;
            Functions.IsEnabled = false;
            Equally.IsEnabled = false;
            // Only digits are enabled at this point, so an entry must begin with a number before
            // any operation, comma or Equally can be used.
            Numbers.IsEnabled= true;
            Comma.IsEnabled = false;
        }
    }
}
