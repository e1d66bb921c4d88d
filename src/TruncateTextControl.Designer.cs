public partial class TruncateTextControl
{
    // UserControl overrides dispose to clean up the component list.
    [System.Diagnostics.DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components;

    // NOTE: The following procedure is required by the Windows Form Designer
    // It can be modified using the Windows Form Designer.  
    // Do not modify it using the code editor.
    internal System.Windows.Forms.GroupBox grpTruncateText;
    internal NumericTextBox txtDeleteTextAll;
    internal StartingPositionPicker splDeleteText;
    internal System.Windows.Forms.Label lblTruncateArea;
    internal System.Windows.Forms.ComboBox cboDeleteTextArea;
    internal System.Windows.Forms.CheckBox chkDeleteTextAll;
    internal System.Windows.Forms.Label lblDeleteTextAll2;
    internal System.Windows.Forms.Label lblDeleteTextAll1;
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        grpTruncateText = new System.Windows.Forms.GroupBox();
        tblDeleteText = new System.Windows.Forms.TableLayoutPanel();
        lblTruncateArea = new System.Windows.Forms.Label();
        lblDeleteTextAll2 = new System.Windows.Forms.Label();
        txtDeleteTextAll = new NumericTextBox();
        cboDeleteTextArea = new System.Windows.Forms.ComboBox();
        lblDeleteTextAll1 = new System.Windows.Forms.Label();
        chkDeleteTextAll = new System.Windows.Forms.CheckBox();
        splDeleteText = new StartingPositionPicker();
        grpTruncateText.SuspendLayout();
        tblDeleteText.SuspendLayout();
        this.SuspendLayout();
        // 
        // grpTruncateText
        // 
        grpTruncateText.Controls.Add(tblDeleteText);
        grpTruncateText.Dock = System.Windows.Forms.DockStyle.Fill;
        grpTruncateText.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        grpTruncateText.Location = new System.Drawing.Point(0, 0);
        grpTruncateText.Name = "grpTruncateText";
        grpTruncateText.Size = new System.Drawing.Size(168, 300);
        grpTruncateText.TabIndex = 5;
        grpTruncateText.TabStop = false;
        grpTruncateText.Tag = "Help30";
        grpTruncateText.Text = "Truncate Characters";
        // 
        // tblDeleteText
        // 
        tblDeleteText.ColumnCount = 3;
        tblDeleteText.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.16049f));
        tblDeleteText.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.8642f));
        tblDeleteText.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 41.35802f));
        tblDeleteText.Controls.Add(lblTruncateArea, 0, 0);
        tblDeleteText.Controls.Add(lblDeleteTextAll2, 2, 4);
        tblDeleteText.Controls.Add(txtDeleteTextAll, 1, 4);
        tblDeleteText.Controls.Add(cboDeleteTextArea, 0, 1);
        tblDeleteText.Controls.Add(lblDeleteTextAll1, 0, 4);
        tblDeleteText.Controls.Add(chkDeleteTextAll, 0, 2);
        tblDeleteText.Controls.Add(splDeleteText, 0, 3);
        tblDeleteText.Dock = System.Windows.Forms.DockStyle.Fill;
        tblDeleteText.Location = new System.Drawing.Point(3, 17);
        tblDeleteText.Name = "tblDeleteText";
        tblDeleteText.RowCount = 5;
        tblDeleteText.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.97849f));
        tblDeleteText.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.35484f));
        tblDeleteText.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.78853f));
        tblDeleteText.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.80645f));
        tblDeleteText.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.07168f));
        tblDeleteText.Size = new System.Drawing.Size(162, 280);
        tblDeleteText.TabIndex = 7;
        // 
        // lblTruncateArea
        // 
        tblDeleteText.SetColumnSpan(lblTruncateArea, 3);
        lblTruncateArea.Dock = System.Windows.Forms.DockStyle.Fill;
        lblTruncateArea.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblTruncateArea.Location = new System.Drawing.Point(3, 0);
        lblTruncateArea.Name = "lblTruncateArea";
        lblTruncateArea.Size = new System.Drawing.Size(156, 39);
        lblTruncateArea.TabIndex = 0;
        lblTruncateArea.Text = "These controls allow you to truncate a fixed number of characters from the file or directory name.";
        lblTruncateArea.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // lblDeleteTextAll2
        // 
        lblDeleteTextAll2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
        lblDeleteTextAll2.Dock = System.Windows.Forms.DockStyle.Fill;
        lblDeleteTextAll2.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDeleteTextAll2.Location = new System.Drawing.Point(97, 229);
        lblDeleteTextAll2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
        lblDeleteTextAll2.Name = "lblDeleteTextAll2";
        lblDeleteTextAll2.Size = new System.Drawing.Size(62, 51);
        lblDeleteTextAll2.TabIndex = 6;
        lblDeleteTextAll2.Text = "~";
        // 
        // txtDeleteTextAll
        // 
        txtDeleteTextAll.AllowDecimal = false;
        txtDeleteTextAll.AllowNegative = false;
        txtDeleteTextAll.Dock = System.Windows.Forms.DockStyle.Fill;
        txtDeleteTextAll.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        txtDeleteTextAll.Location = new System.Drawing.Point(47, 226);
        txtDeleteTextAll.MaxTextLength = 3;
        txtDeleteTextAll.Name = "txtDeleteTextAll";
        txtDeleteTextAll.NumericValue = null;
        txtDeleteTextAll.Size = new System.Drawing.Size(44, 51);
        txtDeleteTextAll.TabIndex = 5;
        txtDeleteTextAll.TextHasChanged += new System.EventHandler(PreviewUpdated);
        // 
        // cboDeleteTextArea
        // 
        tblDeleteText.SetColumnSpan(cboDeleteTextArea, 3);
        cboDeleteTextArea.Dock = System.Windows.Forms.DockStyle.Fill;
        cboDeleteTextArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cboDeleteTextArea.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        cboDeleteTextArea.Items.AddRange(new object[] { "File (excluding extension)", "File (including extension)", "Directory" });
        cboDeleteTextArea.Location = new System.Drawing.Point(3, 42);
        cboDeleteTextArea.Name = "cboDeleteTextArea";
        cboDeleteTextArea.Size = new System.Drawing.Size(156, 21);
        cboDeleteTextArea.TabIndex = 1;
        cboDeleteTextArea.SelectedIndexChanged += new System.EventHandler(cboDeleteTextArea_SelectedIndexChanged);
        // 
        // lblDeleteTextAll1
        // 
        lblDeleteTextAll1.Dock = System.Windows.Forms.DockStyle.Fill;
        lblDeleteTextAll1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDeleteTextAll1.Location = new System.Drawing.Point(3, 229);
        lblDeleteTextAll1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
        lblDeleteTextAll1.Name = "lblDeleteTextAll1";
        lblDeleteTextAll1.Size = new System.Drawing.Size(38, 51);
        lblDeleteTextAll1.TabIndex = 4;
        lblDeleteTextAll1.Text = "Number of Characters";
        lblDeleteTextAll1.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // chkDeleteTextAll
        // 
        chkDeleteTextAll.AutoSize = true;
        chkDeleteTextAll.Checked = true;
        chkDeleteTextAll.CheckState = System.Windows.Forms.CheckState.Checked;
        tblDeleteText.SetColumnSpan(chkDeleteTextAll, 3);
        chkDeleteTextAll.Dock = System.Windows.Forms.DockStyle.Fill;
        chkDeleteTextAll.Location = new System.Drawing.Point(3, 96);
        chkDeleteTextAll.Name = "chkDeleteTextAll";
        chkDeleteTextAll.Size = new System.Drawing.Size(156, 52);
        chkDeleteTextAll.TabIndex = 2;
        chkDeleteTextAll.Text = "Delete Text in the whole \r\nfile or directory name";
        chkDeleteTextAll.UseVisualStyleBackColor = true;
        chkDeleteTextAll.CheckedChanged += new System.EventHandler(chkDeleteTextAll_CheckedChanged);
        // 
        // splDeleteText
        // 
        tblDeleteText.SetColumnSpan(splDeleteText, 3);
        splDeleteText.Dock = System.Windows.Forms.DockStyle.Fill;
        splDeleteText.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        splDeleteText.Location = new System.Drawing.Point(3, 154);
        splDeleteText.DigitCount = 3;
        splDeleteText.MinimumSize = new System.Drawing.Size(144, 40);
        splDeleteText.Name = "splDeleteText";
        splDeleteText.SelectedPosition = new StartingPositionPicker.StartingPosition?();
        splDeleteText.Size = new System.Drawing.Size(156, 40);
        splDeleteText.PositionValue = null;
        splDeleteText.TabIndex = 3;
        splDeleteText.StartingPostionList_Changed += new System.EventHandler(splDeleteText_StartingPostionList_Changed);
        // 
        // TruncateTextControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(grpTruncateText);
        this.Name = "CtlDeleteText";
        grpTruncateText.ResumeLayout(false);
        tblDeleteText.ResumeLayout(false);
        tblDeleteText.PerformLayout();
        this.ResumeLayout(false);

    }
    private System.Windows.Forms.TableLayoutPanel tblDeleteText;
}
