using System;
using System.Windows.Forms;
using System.Globalization;

namespace Zenretro.RenameMaestro.GUI.UserControls
{
	/// <summary>
	/// A Numeric TextBox that deals with both Integers and Decimals
	/// with positive and negative and can be customized to only
	/// accept no more than a certain amount.
	/// </summary>
	public class NumericTextBox : System.Windows.Forms.UserControl
	{
		internal System.Windows.Forms.TextBox txtNumeric;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private bool allowDecimal=false;
		private bool allowPlusAndMinusSigns = false;
		private String lastGood = null;
		/// <summary>
		/// Guards against re-entry: setting txtNumeric.Text inside the handler raises TextChanged
		/// again, and this flag makes that nested call return at once.
		/// </summary>
		private bool textChecked = false;

		public NumericTextBox()
		{
			InitializeComponent();
			this.txtNumeric.TextChanged += new System.EventHandler(this.txtNumeric_TextChanged);
			// Default cap of three characters. The MaxLength property replaces it, and the splash
			// form sets 6.
			this.txtNumeric.MaxLength = 3;
		}

        public Int32 MaxLength
        {
            get
            {
                return this.txtNumeric.MaxLength;
            }

            set
            {
                this.txtNumeric.MaxLength = value;
            }
        }


		public override string Text
		{
			get
			{
				return this.txtNumeric.Text;
			}
			set
			{
				this.txtNumeric.Text = value;
			}
		}

		/// <summary>
		/// An empty box gives null. Text that Convert.ToInt64 rejects also gives null instead of
		/// throwing, for example a decimal value or one beyond the Int64 range.
		/// </summary>
		public Int64? Number
		{
			get
			{
				if (this.txtNumeric.Text.Length == 0)
				{
					return null;
				}

				try
				{
					return Convert.ToInt64(this.txtNumeric.Text);
				}

				catch (Exception)
				{
					return null;
				}
			}

			set
			{
				this.txtNumeric.Text = value.ToString();
			}
		}

		public bool AllowPlusAndMinusSigns
		{
			get
			{
				return this.allowPlusAndMinusSigns;
			}

			set
			{
				this.allowPlusAndMinusSigns = value;
			}
		}

		public bool AllowDecimal
		{
			get
			{
				return this.allowDecimal;
			}

			set
			{
				this.allowDecimal = value;
			}
		}

		private void NumericTextBox_Resize(object sender, System.EventArgs e)
		{
		}

		public override void Refresh()
		{
			// Re-runs the filter on the current text. The null sender and args are passed on to
			// TextHasChanged listeners.
			this.txtNumeric_TextChanged(null, null);
		}

		private void txtNumeric_TextChanged(object sender, System.EventArgs e)
		{
			if (this.textChecked)
			{
				return;
			}

			String newText = "";
			char c;
			bool isPositiveSign = false;

			String oldText = this.txtNumeric.Text;

			// Keeps only the digits 0 to 9 and the decimal separator, when
			// allowed. A minus sign is moved to the front once, so "1-2-3" with signs allowed
			// becomes "-123".
			for (Int32 cx = 0; cx < oldText.Length; cx++)
			{
				c = oldText[cx];

				if ((c >= '0' && c <= '9') || (this.allowDecimal && c.ToString() == CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator))
				{
					newText += c;
				}

				else if (this.allowPlusAndMinusSigns && c.ToString() == CultureInfo.CurrentCulture.NumberFormat.NegativeSign)
				{
					if (newText.IndexOf(CultureInfo.CurrentCulture.NumberFormat.NegativeSign) < 0)
					{
						newText = CultureInfo.CurrentCulture.NumberFormat.NegativeSign + newText;
					}
				}

				else if (this.allowPlusAndMinusSigns && c.ToString() == CultureInfo.CurrentCulture.NumberFormat.PositiveSign)
				{
					// A plus sign anywhere cancels the minus, so "-5+" becomes "5".
					isPositiveSign = true;
				}
			}

			// Bad if a negative sign on its own
			if (newText == CultureInfo.CurrentCulture.NumberFormat.NegativeSign)
			{
				newText = "";
			}

			// Negative sign always takes precendence
			if (isPositiveSign && newText.StartsWith(CultureInfo.CurrentCulture.NumberFormat.NegativeSign))
			{
				newText = newText.Substring(CultureInfo.CurrentCulture.NumberFormat.NegativeSign.Length);
			}

			// Only want to keep the first decimal

			Int32 firstPosition = newText.IndexOf(CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);
			if (firstPosition > -1)
			{
				for (Int32 cx = firstPosition + 1; cx < newText.Length; cx++)
				{
					if (newText[cx].ToString() == CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator)
					{
						// Remove it
						newText = newText.Remove(cx, 1);
						// Steps back so the character that moved into position cx is checked too.
						// "1.2.3" becomes "1.23".
						cx--;
					}
				}
			}

			// The round trip drops leading zeros, so "007" becomes "7". A decimal is left as typed,
			// so "1." and "1.0" can be typed on to "1.05", and so is a digit run beyond the Int64
			// range.
			Int64 whole;
			if ((newText.Length > 0) && (firstPosition < 0) && Int64.TryParse(newText, out whole))
			{
				newText = whole.ToString();
			}

			if (this.txtNumeric.Text != newText)
			{
				this.textChecked = true;
				this.txtNumeric.Text = newText;
				// Replacing Text moves the caret, so it is put back at the end.
				this.txtNumeric.SelectionStart = this.txtNumeric.Text.Length;
			}

			// Finally, fire off the event

			if ((this.TextHasChanged != null) && (this.lastGood != txtNumeric.Text))
			{
				this.lastGood = txtNumeric.Text;
				this.TextHasChanged(sender, e);
			}

			this.textChecked = false;
		}

		public event System.EventHandler TextHasChanged;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.txtNumeric = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtNumeric
            // 
            this.txtNumeric.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNumeric.Location = new System.Drawing.Point(0, 0);
            this.txtNumeric.Name = "txtNumeric";
            this.txtNumeric.Size = new System.Drawing.Size(65, 20);
            this.txtNumeric.TabIndex = 0;
            // 
            // NumericTextBox
            // 
            this.Controls.Add(this.txtNumeric);
            this.Name = "NumericTextBox";
            this.Size = new System.Drawing.Size(65, 20);
            this.Resize += new System.EventHandler(this.NumericTextBox_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
