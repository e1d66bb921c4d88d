public class InsertLettersPanel : ActionEditorPanel
{
    public InsertLettersPanel()
    {
        InitializeComponent();
    }

	private System.ComponentModel.IContainer components = null;
	internal System.Windows.Forms.GroupBox grpInsertLetters;
	internal LettersOnlyTextBox txtInsertLettersTo;
	internal System.Windows.Forms.Label label23;
	internal System.Windows.Forms.Label lblInsertLettersAsc;
	internal LettersOnlyTextBox txtInsertLettersFrom;
	internal System.Windows.Forms.ComboBox cboInsertLettersAsc;
	internal System.Windows.Forms.Label lblInsertLettersFrom;
	internal System.Windows.Forms.Label label12;
	internal System.Windows.Forms.ComboBox cboInsertLettersArea;
	internal StartingPositionPicker splInsertLetters;
	private System.Windows.Forms.Label _InsertNameLabel;
	private System.Windows.Forms.TableLayoutPanel _InsertLettersAreaTable;
	/// <summary>
	/// The control itself cannot be used without this being True.
	/// </summary>
	internal override bool CanShowPreview {
		get {
			return this.cboInsertLettersArea.SelectedIndex >= 0;
		}
	}

	/// <summary>
	/// The action should reset itself.
	/// </summary>
	internal override void Reset ()
	{
		this.cboInsertLettersArea.SelectedIndex = 0;
		this.splInsertLetters.SelectedPosition = StartingPositionPicker.StartingPosition.End;
		this.splInsertLetters.StartingPositionClear ();
		this.txtInsertLettersTo.Text = "";
		// With no selection, GetAction takes the no-direction branch.
		this.cboInsertLettersAsc.SelectedIndex = -1;
		this.lblInsertLettersAsc.Enabled = false;
		this.cboInsertLettersAsc.Enabled = false;
		this.txtInsertLettersFrom.Text = "A";
	}

	private void cboInsertLettersAsc_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		// Turn preview-updating off.
		bool PreviewingStatus = ActionEditorPanel.AllowPreview;
		// Case conversion rewrites both text boxes; suppressing preview keeps each rewrite from
		// triggering its own update.
		ActionEditorPanel.AllowPreview = false;
		// Most convenient place to solve the case issue of this action,
		// because it is dependent on both the ID field and the combobox.
		if (this.cboInsertLettersAsc.Enabled && this.cboInsertLettersAsc.SelectedItem != null) {
			if (this.cboInsertLettersAsc.SelectedItem.ToString() == StringTable.ᢈᙃ || this.cboInsertLettersAsc.SelectedItem.ToString() == StringTable.ᢊᙃ) {
				this.txtInsertLettersFrom.Text = this.txtInsertLettersFrom.Text.ToUpper();
				this.txtInsertLettersTo.Text = this.txtInsertLettersTo.Text.ToUpper();
			} else if (this.cboInsertLettersAsc.SelectedItem.ToString() == StringTable.ᢘᙃ || this.cboInsertLettersAsc.SelectedItem.ToString() == StringTable.ᢎᙃ) {
				this.txtInsertLettersFrom.Text = this.txtInsertLettersFrom.Text.ToLower();
				this.txtInsertLettersTo.Text = this.txtInsertLettersTo.Text.ToLower();
			}
		}
		this.txtInsertLettersFrom.Refresh();
		this.txtInsertLettersTo.Refresh();
		// Turn preview-updating back on. Do the preview update if it was allowed before.
		ActionEditorPanel.AllowPreview = PreviewingStatus;
		this.ShowPreview(null, null);
	}

	internal void txtInsertLetters_TextHasChanged(object sender, System.EventArgs e)
	{
		// Returns while preview is suppressed, so text changes made by the case conversion below
		// do not re-enter this handler.
		if (!(ActionEditorPanel.AllowPreview))
		{
			return;
		}
		ActionEditorPanel.AllowPreview = false;
		// Setting Text during case conversion can move the caret, so its position is restored
		// after each path.
		int selstart = ((System.Windows.Forms.TextBox)sender).SelectionStart;
		// The direction list is offered only when both bounds are filled and differ other than by
		// case; "a" to "A" leaves it disabled.
		if (this.txtInsertLettersFrom.Text.Length > 0 && this.txtInsertLettersTo.Text.Length > 0 && this.txtInsertLettersFrom.Text.ToLower() != this.txtInsertLettersTo.Text.ToLower())
		{
			this.lblInsertLettersAsc.Enabled = true;
			this.cboInsertLettersAsc.Enabled = true;
			// From counts as the larger bound when it is longer, or equally long and later by
			// string.Compare: "AB" to "Z" and "C" to "A" both take this branch.
			if (this.txtInsertLettersFrom.Text.Length > this.txtInsertLettersTo.Text.Length || (this.txtInsertLettersFrom.Text.Length == this.txtInsertLettersTo.Text.Length && string.Compare(this.txtInsertLettersFrom.Text, this.txtInsertLettersTo.Text) > 0))
			{
				this.cboInsertLettersAsc.Items.Clear();
				this.cboInsertLettersAsc.Items.AddRange(new object[] {
					StringTable.ᢾᙃ,
					StringTable.ᢒᙃ
				});
				// A first letter that ToUpper leaves unchanged picks the upper-case choice.
				if (this.txtInsertLettersFrom.Text.Substring(0, 1) == this.txtInsertLettersFrom.Text.Substring(0, 1).ToUpper())
				{
					this.cboInsertLettersAsc.SelectedItem = StringTable.ᢔᙃ;
				}
				else
				{
					this.cboInsertLettersAsc.SelectedItem = StringTable.ᢖᙃ;
				}
			}
			else if (this.txtInsertLettersFrom.Text.Length < this.txtInsertLettersTo.Text.Length || string.Compare(this.txtInsertLettersFrom.Text, this.txtInsertLettersTo.Text) < 0)
			{
				this.cboInsertLettersAsc.Items.Clear();
				this.cboInsertLettersAsc.Items.AddRange(new object[] {
					StringTable.ᢀᙃ,
					StringTable.ᢚᙃ
				});
				if (this.txtInsertLettersFrom.Text.Substring(0, 1) == this.txtInsertLettersFrom.Text.Substring(0, 1).ToUpper())
				{
					this.cboInsertLettersAsc.SelectedItem = StringTable.ᢙᙃ;
				}
				else
				{
					this.cboInsertLettersAsc.SelectedItem = StringTable.ᢞᙃ;
				}
			}
			// Preview must be allowed again before this call, since the handler saves and restores
			// the flag and then refreshes the preview.
			ActionEditorPanel.AllowPreview = true;
			this.cboInsertLettersAsc_SelectedIndexChanged(null, null);
			((System.Windows.Forms.TextBox)sender).SelectionStart = selstart;
			return;
		}
		ActionEditorPanel.AllowPreview = true;
		// Runs before the list is disabled, so a still-enabled list applies its case one last
		// time.
		this.cboInsertLettersAsc_SelectedIndexChanged(null, null);
		this.lblInsertLettersAsc.Enabled = false;
		this.cboInsertLettersAsc.Enabled = false;
		((System.Windows.Forms.TextBox)sender).SelectionStart = selstart;
	}

	private void splInsertLetters_StartingPostionListChanged(object sender, System.EventArgs e)
	{
		this.ShowPreview(sender, e);
	}

	private void cboInsertLettersArea_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		this.ShowPreview(sender, e);
	}

	/// <summary>
	/// Return the text that can be executed.
	/// </summary>
	internal override string GetAction()
	{
		// Figure out the starting positional code, if any.
		string MyStartingCode = ActionEditorPanel.BuildStartingCode(this.splInsertLetters);
		// An empty From or an invalid starting position shows the red "!" and yields no action.
		if ((this.txtInsertLettersFrom.Text.Length == 0 || !(ActionEditorPanel.StartingPositionIsValid(this.splInsertLetters))))
		{
			this._InsertNameLabel.Visible = true;
			return null;
		}
		this._InsertNameLabel.Visible = false;
		var Action = new System.Text.StringBuilder();
		Action.Append(StringTable.ᢠᙃ);
		Action.Append(ActionEditorPanel.BuildAreaText(this.cboInsertLettersArea));
		Action.Append(MyStartingCode);
		Action.Append(StringTable.ᢢᙃ + this.txtInsertLettersFrom.Text + StringTable.ᢤᙃ);
		// An empty To reuses From, giving a one-value range.
		Action.Append(StringTable.ᢦᙃ + (this.txtInsertLettersTo.Text.Length != 0 ? this.txtInsertLettersTo.Text : this.txtInsertLettersFrom.Text) + StringTable.ᢨᙃ);
		if (this.cboInsertLettersAsc.SelectedItem == null)
		{
			Action.Append(StringTable.ᢪᙃ);
		}
		else
		{
			// Only the first two characters of the selected direction are written.
			Action.Append(StringTable.pt + this.cboInsertLettersAsc.SelectedItem.ToString().Substring(0, 2) + StringTable.pv);
			// "U" when the selected entry is entirely upper case, otherwise "l".
			Action.Append(StringTable.ᢰᙃ + (this.cboInsertLettersAsc.SelectedItem.ToString() == this.cboInsertLettersAsc.SelectedItem.ToString().ToUpper() ? "U" : "l") + StringTable.ᢲᙃ);
		}
		return Action.ToString();
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		try
		{
			if ((disposing && (this.components != null)))
			{
				this.components.Dispose();
			}
		}
		finally
		{
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.grpInsertLetters = new System.Windows.Forms.GroupBox();
		this._InsertLettersAreaTable = new System.Windows.Forms.TableLayoutPanel();
		this.label12 = new System.Windows.Forms.Label();
		this.cboInsertLettersAsc = new System.Windows.Forms.ComboBox();
		this.lblInsertLettersAsc = new System.Windows.Forms.Label();
		this.txtInsertLettersTo = new LettersOnlyTextBox();
		this.cboInsertLettersArea = new System.Windows.Forms.ComboBox();
		this.splInsertLetters = new StartingPositionPicker();
		this.lblInsertLettersFrom = new System.Windows.Forms.Label();
		this.txtInsertLettersFrom = new LettersOnlyTextBox();
		this._InsertNameLabel = new System.Windows.Forms.Label();
		this.label23 = new System.Windows.Forms.Label();
		this.grpInsertLetters.SuspendLayout();
		this._InsertLettersAreaTable.SuspendLayout();
		this.SuspendLayout();
		//
		//grpInsertLetters
		//
		this.grpInsertLetters.Controls.Add(this._InsertLettersAreaTable);
		this.grpInsertLetters.Dock = System.Windows.Forms.DockStyle.Fill;
		this.grpInsertLetters.Font = new System.Drawing.Font(StringTable.ᣂᙃ, 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
		this.grpInsertLetters.Location = new System.Drawing.Point(0, 0);
		this.grpInsertLetters.Name = StringTable.ᣄᙃ;
		this.grpInsertLetters.Size = new System.Drawing.Size(168, 300);
		this.grpInsertLetters.TabIndex = 3;
		this.grpInsertLetters.TabStop = false;
		this.grpInsertLetters.Tag = StringTable.ᣆᙃ;
		this.grpInsertLetters.Text = StringTable.ᣈᙃ;
		//
		//_InsertLettersAreaTable
		//
		this._InsertLettersAreaTable.ColumnCount = 2;
		this._InsertLettersAreaTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100));
		this._InsertLettersAreaTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20));
		this._InsertLettersAreaTable.Controls.Add(this.label12, 0, 0);
		this._InsertLettersAreaTable.Controls.Add(this.cboInsertLettersAsc, 0, 8);
		this._InsertLettersAreaTable.Controls.Add(this.lblInsertLettersAsc, 0, 7);
		this._InsertLettersAreaTable.Controls.Add(this.txtInsertLettersTo, 0, 6);
		this._InsertLettersAreaTable.Controls.Add(this.cboInsertLettersArea, 0, 1);
		this._InsertLettersAreaTable.Controls.Add(this.splInsertLetters, 0, 2);
		this._InsertLettersAreaTable.Controls.Add(this.lblInsertLettersFrom, 0, 3);
		this._InsertLettersAreaTable.Controls.Add(this.txtInsertLettersFrom, 0, 4);
		this._InsertLettersAreaTable.Controls.Add(this._InsertNameLabel, 1, 4);
		this._InsertLettersAreaTable.Controls.Add(this.label23, 0, 5);
		this._InsertLettersAreaTable.Dock = System.Windows.Forms.DockStyle.Fill;
		this._InsertLettersAreaTable.Location = new System.Drawing.Point(3, 17);
		this._InsertLettersAreaTable.Name = StringTable.ᣊᙃ;
		this._InsertLettersAreaTable.RowCount = 9;
		this._InsertLettersAreaTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.5f));
		this._InsertLettersAreaTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.64286f));
		this._InsertLettersAreaTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.07143f));
		this._InsertLettersAreaTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.92857f));
		this._InsertLettersAreaTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.07143f));
		this._InsertLettersAreaTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.5f));
		this._InsertLettersAreaTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.71429f));
		this._InsertLettersAreaTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.857143f));
		this._InsertLettersAreaTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15.35714f));
		this._InsertLettersAreaTable.Size = new System.Drawing.Size(162, 280);
		this._InsertLettersAreaTable.TabIndex = 16;
		//
		//label12
		//
		this._InsertLettersAreaTable.SetColumnSpan(this.label12, 2);
		this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
		this.label12.Font = new System.Drawing.Font(StringTable.ᣘᙃ, 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
		this.label12.Location = new System.Drawing.Point(3, 0);
		this.label12.Name = StringTable.ᣎᙃ;
		this.label12.Size = new System.Drawing.Size(156, 21);
		this.label12.TabIndex = 0;
		this.label12.Text = StringTable.pw;
		this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
		//
		//cboInsertLettersAsc
		//
		this._InsertLettersAreaTable.SetColumnSpan(this.cboInsertLettersAsc, 2);
		this.cboInsertLettersAsc.Dock = System.Windows.Forms.DockStyle.Fill;
		this.cboInsertLettersAsc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cboInsertLettersAsc.Font = new System.Drawing.Font(StringTable.ᣒᙃ, 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
		this.cboInsertLettersAsc.Items.AddRange(new object[] {
			StringTable.ᣔᙃ,
			StringTable.ᣖᙃ,
			StringTable.ᣀᙃ,
			StringTable.ᣚᙃ
		});
		this.cboInsertLettersAsc.Location = new System.Drawing.Point(3, 239);
		this.cboInsertLettersAsc.Name = StringTable.ᣙᙃ;
		this.cboInsertLettersAsc.Size = new System.Drawing.Size(156, 21);
		this.cboInsertLettersAsc.TabIndex = 8;
		this.cboInsertLettersAsc.SelectedIndexChanged += new System.EventHandler(this.cboInsertLettersAsc_SelectedIndexChanged);
		//
		//lblInsertLettersAsc
		//
		this._InsertLettersAreaTable.SetColumnSpan(this.lblInsertLettersAsc, 2);
		this.lblInsertLettersAsc.Dock = System.Windows.Forms.DockStyle.Fill;
		this.lblInsertLettersAsc.Font = new System.Drawing.Font(StringTable.ᣞᙃ, 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
		this.lblInsertLettersAsc.Location = new System.Drawing.Point(3, 214);
		this.lblInsertLettersAsc.Name = StringTable.ᣠᙃ;
		this.lblInsertLettersAsc.Size = new System.Drawing.Size(156, 22);
		this.lblInsertLettersAsc.TabIndex = 7;
		this.lblInsertLettersAsc.Text = StringTable.ᣢᙃ;
		this.lblInsertLettersAsc.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
		//
		//txtInsertLettersTo
		//
		this._InsertLettersAreaTable.SetColumnSpan(this.txtInsertLettersTo, 2);
		this.txtInsertLettersTo.Dock = System.Windows.Forms.DockStyle.Fill;
		this.txtInsertLettersTo.Font = new System.Drawing.Font(StringTable.ᣤᙃ, 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
		this.txtInsertLettersTo.Location = new System.Drawing.Point(3, 187);
		this.txtInsertLettersTo.MaxTextLength = 10;
		this.txtInsertLettersTo.Name = StringTable.ᣦᙃ;
		this.txtInsertLettersTo.Size = new System.Drawing.Size(156, 24);
		this.txtInsertLettersTo.TabIndex = 6;
		this.txtInsertLettersTo.TextHasChanged += new System.EventHandler(this.txtInsertLetters_TextHasChanged);
		//
		//cboInsertLettersArea
		//
		this._InsertLettersAreaTable.SetColumnSpan(this.cboInsertLettersArea, 2);
		this.cboInsertLettersArea.Dock = System.Windows.Forms.DockStyle.Fill;
		this.cboInsertLettersArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cboInsertLettersArea.Font = new System.Drawing.Font(StringTable.ᣨᙃ, 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
		this.cboInsertLettersArea.Items.AddRange(new object[] {
			StringTable.ᣪᙃ,
			StringTable.ᣬᙃ,
			StringTable.ᣮᙃ
		});
		this.cboInsertLettersArea.Location = new System.Drawing.Point(3, 24);
		this.cboInsertLettersArea.Name = StringTable.ᣰᙃ;
		this.cboInsertLettersArea.Size = new System.Drawing.Size(156, 21);
		this.cboInsertLettersArea.TabIndex = 1;
		this.cboInsertLettersArea.SelectedIndexChanged += new System.EventHandler(this.cboInsertLettersArea_SelectedIndexChanged);
		//
		//splInsertLetters
		//
		this._InsertLettersAreaTable.SetColumnSpan(this.splInsertLetters, 2);
		this.splInsertLetters.Dock = System.Windows.Forms.DockStyle.Fill;
		this.splInsertLetters.Font = new System.Drawing.Font(StringTable.ᣲᙃ, 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
		this.splInsertLetters.Location = new System.Drawing.Point(3, 65);
		this.splInsertLetters.DigitCount = 3;
		this.splInsertLetters.Name = StringTable.ᤂᙃ;
		this.splInsertLetters.SelectedPosition = StartingPositionPicker.StartingPosition.Start;
		this.splInsertLetters.MinimumSize = new System.Drawing.Size(144, 40);
		this.splInsertLetters.PositionValue = null;
		this.splInsertLetters.Size = new System.Drawing.Size(156, 40);
		this.splInsertLetters.TabIndex = 2;
		this.splInsertLetters.StartingPostionList_Changed += new System.EventHandler(this.splInsertLetters_StartingPostionListChanged);
		//
		//lblInsertLettersFrom
		//
		this._InsertLettersAreaTable.SetColumnSpan(this.lblInsertLettersFrom, 2);
		this.lblInsertLettersFrom.Dock = System.Windows.Forms.DockStyle.Fill;
		this.lblInsertLettersFrom.Font = new System.Drawing.Font(StringTable.ᤄᙃ, 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
		this.lblInsertLettersFrom.Location = new System.Drawing.Point(3, 93);
		this.lblInsertLettersFrom.Name = StringTable.ᤆᙃ;
		this.lblInsertLettersFrom.Size = new System.Drawing.Size(156, 39);
		this.lblInsertLettersFrom.TabIndex = 3;
		this.lblInsertLettersFrom.Text = StringTable.ᤈᙃ;
		this.lblInsertLettersFrom.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
		//
		//txtInsertLettersFrom
		//
		this.txtInsertLettersFrom.Dock = System.Windows.Forms.DockStyle.Fill;
		this.txtInsertLettersFrom.Font = new System.Drawing.Font(StringTable.ᤊᙃ, 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
		this.txtInsertLettersFrom.Location = new System.Drawing.Point(3, 135);
		this.txtInsertLettersFrom.MaxTextLength = 10;
		this.txtInsertLettersFrom.Name = StringTable.ᤘᙃ;
		this.txtInsertLettersFrom.Size = new System.Drawing.Size(136, 25);
		this.txtInsertLettersFrom.TabIndex = 4;
		this.txtInsertLettersFrom.TextHasChanged += new System.EventHandler(this.txtInsertLetters_TextHasChanged);
		//
		//_InsertNameLabel
		//
		this._InsertNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		this._InsertNameLabel.Font = new System.Drawing.Font(StringTable.ᤎᙃ, 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
		this._InsertNameLabel.ForeColor = System.Drawing.Color.Red;
		this._InsertNameLabel.Location = new System.Drawing.Point(145, 132);
		this._InsertNameLabel.Name = StringTable.py;
		this._InsertNameLabel.Size = new System.Drawing.Size(14, 31);
		this._InsertNameLabel.TabIndex = 15;
		this._InsertNameLabel.Text = "!";
		this._InsertNameLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this._InsertNameLabel.Visible = false;
		//
		//label23
		//
		this._InsertLettersAreaTable.SetColumnSpan(this.label23, 2);
		this.label23.Dock = System.Windows.Forms.DockStyle.Fill;
		this.label23.Font = new System.Drawing.Font(StringTable.ᤒᙃ, 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
		this.label23.Location = new System.Drawing.Point(3, 163);
		this.label23.Name = StringTable.ᤔᙃ;
		this.label23.Size = new System.Drawing.Size(156, 21);
		this.label23.TabIndex = 5;
		this.label23.Text = StringTable.ᤖᙃ;
		this.label23.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
		//
		//InsertLettersPanel
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.grpInsertLetters);
		this.Name = StringTable.ᤀᙃ;
		this.grpInsertLetters.ResumeLayout(false);
		this._InsertLettersAreaTable.ResumeLayout(false);
		this.ResumeLayout(false);
	}

}
