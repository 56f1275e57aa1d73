namespace Blaze
{
    partial class CompareMeansViewer
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.StripLine stripLine1 = new System.Windows.Forms.DataVisualization.Charting.StripLine();
            System.Windows.Forms.DataVisualization.Charting.StripLine stripLine2 = new System.Windows.Forms.DataVisualization.Charting.StripLine();
            System.Windows.Forms.DataVisualization.Charting.StripLine stripLine3 = new System.Windows.Forms.DataVisualization.Charting.StripLine();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.StripLine stripLine4 = new System.Windows.Forms.DataVisualization.Charting.StripLine();
            System.Windows.Forms.DataVisualization.Charting.StripLine stripLine5 = new System.Windows.Forms.DataVisualization.Charting.StripLine();
            System.Windows.Forms.DataVisualization.Charting.StripLine stripLine6 = new System.Windows.Forms.DataVisualization.Charting.StripLine();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.resultsGrp = new System.Windows.Forms.GroupBox();
            this.resultsGrid = new System.Windows.Forms.DataGridView();
            this.Statistic = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resultsLbl = new System.Windows.Forms.Label();
            this.significantLbl = new System.Windows.Forms.Label();
            this.pvalueReportingLbl = new System.Windows.Forms.Label();
            this.setsGrp = new System.Windows.Forms.GroupBox();
            this.set1Panel = new System.Windows.Forms.Panel();
            this.set1FilterBtn = new System.Windows.Forms.Button();
            this.set1Chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.set1TitleLbl = new System.Windows.Forms.Label();
            this.set1BigTitleLbl = new System.Windows.Forms.Label();
            this.set1StatsGrid = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.set2Panel = new System.Windows.Forms.Panel();
            this.set2StatsGrid = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.set2FilterBtn = new System.Windows.Forms.Button();
            this.set2Chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.set2BigTitleLbl = new System.Windows.Forms.Label();
            this.set2TitleLbl = new System.Windows.Forms.Label();
            this.measureCbo = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.alphaCbo = new System.Windows.Forms.ComboBox();
            this.testTypeCbo = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.twoTailRad = new System.Windows.Forms.RadioButton();
            this.oneTailRad = new System.Windows.Forms.RadioButton();
            this.mainPanel.SuspendLayout();
            this.resultsGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resultsGrid)).BeginInit();
            this.setsGrp.SuspendLayout();
            this.set1Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.set1Chart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.set1StatsGrid)).BeginInit();
            this.set2Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.set2StatsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.set2Chart)).BeginInit();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mainPanel.Controls.Add(this.resultsGrp);
            this.mainPanel.Controls.Add(this.setsGrp);
            this.mainPanel.Controls.Add(this.measureCbo);
            this.mainPanel.Controls.Add(this.label5);
            this.mainPanel.Controls.Add(this.alphaCbo);
            this.mainPanel.Controls.Add(this.testTypeCbo);
            this.mainPanel.Controls.Add(this.label1);
            this.mainPanel.Controls.Add(this.label4);
            this.mainPanel.Controls.Add(this.twoTailRad);
            this.mainPanel.Controls.Add(this.oneTailRad);
            this.mainPanel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainPanel.Location = new System.Drawing.Point(12, 14);
            this.mainPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(606, 525);
            this.mainPanel.TabIndex = 37;
            this.mainPanel.Resize += new System.EventHandler(this.setsPanel_Resize);
            // 
            // resultsGrp
            // 
            this.resultsGrp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.resultsGrp.Controls.Add(this.resultsGrid);
            this.resultsGrp.Controls.Add(this.resultsLbl);
            this.resultsGrp.Controls.Add(this.significantLbl);
            this.resultsGrp.Controls.Add(this.pvalueReportingLbl);
            this.resultsGrp.Location = new System.Drawing.Point(26, 303);
            this.resultsGrp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.resultsGrp.Name = "resultsGrp";
            this.resultsGrp.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.resultsGrp.Size = new System.Drawing.Size(559, 204);
            this.resultsGrp.TabIndex = 62;
            this.resultsGrp.TabStop = false;
            this.resultsGrp.Text = "Test Results";
            // 
            // resultsGrid
            // 
            this.resultsGrid.AllowUserToAddRows = false;
            this.resultsGrid.AllowUserToDeleteRows = false;
            this.resultsGrid.AllowUserToResizeColumns = false;
            this.resultsGrid.AllowUserToResizeRows = false;
            this.resultsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.resultsGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.resultsGrid.BackgroundColor = System.Drawing.Color.White;
            this.resultsGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.resultsGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.resultsGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.resultsGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.resultsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.resultsGrid.ColumnHeadersVisible = false;
            this.resultsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Statistic,
            this.Value});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.resultsGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.resultsGrid.GridColor = System.Drawing.Color.LightGray;
            this.resultsGrid.Location = new System.Drawing.Point(163, 65);
            this.resultsGrid.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.resultsGrid.Name = "resultsGrid";
            this.resultsGrid.ReadOnly = true;
            this.resultsGrid.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.resultsGrid.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.resultsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.resultsGrid.Size = new System.Drawing.Size(237, 83);
            this.resultsGrid.TabIndex = 50;
            // 
            // Statistic
            // 
            this.Statistic.HeaderText = "Statistic";
            this.Statistic.Name = "Statistic";
            this.Statistic.ReadOnly = true;
            this.Statistic.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Value
            // 
            this.Value.HeaderText = "Value";
            this.Value.Name = "Value";
            this.Value.ReadOnly = true;
            this.Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // resultsLbl
            // 
            this.resultsLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.resultsLbl.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.resultsLbl.Location = new System.Drawing.Point(18, 12);
            this.resultsLbl.Name = "resultsLbl";
            this.resultsLbl.Size = new System.Drawing.Size(535, 20);
            this.resultsLbl.TabIndex = 51;
            this.resultsLbl.Text = "Reject the null hypothesis";
            this.resultsLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // significantLbl
            // 
            this.significantLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.significantLbl.BackColor = System.Drawing.Color.Transparent;
            this.significantLbl.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.significantLbl.ForeColor = System.Drawing.Color.DimGray;
            this.significantLbl.Location = new System.Drawing.Point(21, 33);
            this.significantLbl.Name = "significantLbl";
            this.significantLbl.Size = new System.Drawing.Size(532, 20);
            this.significantLbl.TabIndex = 59;
            this.significantLbl.Text = "(The difference is statistically significant)";
            this.significantLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pvalueReportingLbl
            // 
            this.pvalueReportingLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pvalueReportingLbl.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pvalueReportingLbl.Location = new System.Drawing.Point(28, 150);
            this.pvalueReportingLbl.Name = "pvalueReportingLbl";
            this.pvalueReportingLbl.Size = new System.Drawing.Size(525, 47);
            this.pvalueReportingLbl.TabIndex = 57;
            this.pvalueReportingLbl.Text = "label2";
            this.pvalueReportingLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pvalueReportingLbl.Click += new System.EventHandler(this.pvalueReportingLbl_Click);
            // 
            // setsGrp
            // 
            this.setsGrp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.setsGrp.Controls.Add(this.set1Panel);
            this.setsGrp.Controls.Add(this.set2Panel);
            this.setsGrp.Location = new System.Drawing.Point(26, 58);
            this.setsGrp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.setsGrp.Name = "setsGrp";
            this.setsGrp.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.setsGrp.Size = new System.Drawing.Size(559, 241);
            this.setsGrp.TabIndex = 61;
            this.setsGrp.TabStop = false;
            this.setsGrp.Text = "Sets Tested";
            // 
            // set1Panel
            // 
            this.set1Panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.set1Panel.Controls.Add(this.set1FilterBtn);
            this.set1Panel.Controls.Add(this.set1Chart);
            this.set1Panel.Controls.Add(this.set1TitleLbl);
            this.set1Panel.Controls.Add(this.set1BigTitleLbl);
            this.set1Panel.Controls.Add(this.set1StatsGrid);
            this.set1Panel.Location = new System.Drawing.Point(6, 13);
            this.set1Panel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.set1Panel.Name = "set1Panel";
            this.set1Panel.Size = new System.Drawing.Size(273, 223);
            this.set1Panel.TabIndex = 62;
            // 
            // set1FilterBtn
            // 
            this.set1FilterBtn.Location = new System.Drawing.Point(40, 2);
            this.set1FilterBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.set1FilterBtn.Name = "set1FilterBtn";
            this.set1FilterBtn.Size = new System.Drawing.Size(85, 23);
            this.set1FilterBtn.TabIndex = 42;
            this.set1FilterBtn.Text = "Set 1";
            this.set1FilterBtn.UseVisualStyleBackColor = true;
            this.set1FilterBtn.Click += new System.EventHandler(this.set1FilterBtn_Click);
            // 
            // set1Chart
            // 
            this.set1Chart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.set1Chart.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.HorizontalCenter;
            this.set1Chart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.set1Chart.BackSecondaryColor = System.Drawing.Color.White;
            this.set1Chart.BorderlineColor = System.Drawing.Color.WhiteSmoke;
            chartArea2.AxisX.LabelAutoFitMinFontSize = 5;
            chartArea2.AxisX.LabelAutoFitStyle = ((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles)((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont)));
            chartArea2.AxisX.LabelStyle.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea2.AxisX.LabelStyle.ForeColor = System.Drawing.Color.DimGray;
            chartArea2.AxisX.LabelStyle.Format = "#.00";
            chartArea2.AxisX.LineColor = System.Drawing.Color.DimGray;
            chartArea2.AxisX.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea2.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea2.AxisX.MajorTickMark.LineColor = System.Drawing.Color.DimGray;
            stripLine1.BorderColor = System.Drawing.Color.DimGray;
            stripLine1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            stripLine1.Font = new System.Drawing.Font("Trebuchet MS", 8F);
            stripLine1.ForeColor = System.Drawing.Color.DarkGray;
            stripLine1.IntervalOffset = 4D;
            stripLine1.Text = "Mean";
            stripLine1.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Horizontal;
            stripLine2.BorderColor = System.Drawing.Color.DimGray;
            stripLine2.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            stripLine2.Font = new System.Drawing.Font("Trebuchet MS", 8F);
            stripLine2.ForeColor = System.Drawing.Color.DarkGray;
            stripLine2.IntervalOffset = 3D;
            stripLine2.Text = "Median";
            stripLine2.TextAlignment = System.Drawing.StringAlignment.Near;
            stripLine2.TextLineAlignment = System.Drawing.StringAlignment.Far;
            stripLine2.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Horizontal;
            chartArea2.AxisX.StripLines.Add(stripLine1);
            chartArea2.AxisX.StripLines.Add(stripLine2);
            chartArea2.AxisX.Title = "Value";
            chartArea2.AxisX.TitleFont = new System.Drawing.Font("Segoe UI", 8F);
            chartArea2.AxisX.TitleForeColor = System.Drawing.Color.DimGray;
            chartArea2.AxisX2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea2.AxisX2.Interval = 1D;
            chartArea2.AxisX2.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8F);
            chartArea2.AxisX2.LabelStyle.ForeColor = System.Drawing.Color.DarkGray;
            chartArea2.AxisX2.LineColor = System.Drawing.Color.DarkGray;
            chartArea2.AxisX2.MajorGrid.Enabled = false;
            chartArea2.AxisX2.MajorGrid.Interval = 1D;
            chartArea2.AxisX2.MajorGrid.LineColor = System.Drawing.Color.DimGray;
            chartArea2.AxisX2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea2.AxisX2.MajorTickMark.LineColor = System.Drawing.Color.DarkGray;
            chartArea2.AxisX2.Maximum = 100D;
            chartArea2.AxisX2.Minimum = 0D;
            stripLine3.BorderColor = System.Drawing.Color.Black;
            chartArea2.AxisX2.StripLines.Add(stripLine3);
            chartArea2.AxisX2.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Horizontal;
            chartArea2.AxisX2.Title = "Value";
            chartArea2.AxisX2.TitleFont = new System.Drawing.Font("Trebuchet MS", 8F);
            chartArea2.AxisX2.TitleForeColor = System.Drawing.Color.DarkGray;
            chartArea2.AxisY.IsLabelAutoFit = false;
            chartArea2.AxisY.LabelStyle.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea2.AxisY.LabelStyle.ForeColor = System.Drawing.Color.DimGray;
            chartArea2.AxisY.LineColor = System.Drawing.Color.DimGray;
            chartArea2.AxisY.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea2.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea2.AxisY.MajorTickMark.LineColor = System.Drawing.Color.DimGray;
            chartArea2.AxisY.Maximum = 1D;
            chartArea2.AxisY.Minimum = 0D;
            chartArea2.AxisY.MinorGrid.LineColor = System.Drawing.Color.DarkGray;
            chartArea2.AxisY.MinorTickMark.LineColor = System.Drawing.Color.DarkGray;
            chartArea2.AxisY.Title = "%";
            chartArea2.AxisY.TitleFont = new System.Drawing.Font("Segoe UI", 8F);
            chartArea2.AxisY.TitleForeColor = System.Drawing.Color.DimGray;
            chartArea2.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea2.AxisY2.Maximum = 100D;
            chartArea2.AxisY2.Minimum = 0D;
            chartArea2.BackColor = System.Drawing.Color.White;
            chartArea2.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea2.Name = "ChartArea1";
            this.set1Chart.ChartAreas.Add(chartArea2);
            this.set1Chart.Location = new System.Drawing.Point(4, 45);
            this.set1Chart.Margin = new System.Windows.Forms.Padding(2);
            this.set1Chart.Name = "set1Chart";
            this.set1Chart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Grayscale;
            series1.BorderColor = System.Drawing.Color.Goldenrod;
            series1.ChartArea = "ChartArea1";
            series1.Color = System.Drawing.Color.Wheat;
            series1.Font = new System.Drawing.Font("Tahoma", 8F);
            series1.Name = "Series1";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series2.Color = System.Drawing.Color.Transparent;
            series2.Name = "Series2";
            this.set1Chart.Series.Add(series1);
            this.set1Chart.Series.Add(series2);
            this.set1Chart.Size = new System.Drawing.Size(237, 98);
            this.set1Chart.TabIndex = 49;
            this.set1Chart.Text = "chart2";
            // 
            // set1TitleLbl
            // 
            this.set1TitleLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.set1TitleLbl.AutoEllipsis = true;
            this.set1TitleLbl.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.set1TitleLbl.Location = new System.Drawing.Point(37, 25);
            this.set1TitleLbl.Name = "set1TitleLbl";
            this.set1TitleLbl.Size = new System.Drawing.Size(223, 18);
            this.set1TitleLbl.TabIndex = 40;
            this.set1TitleLbl.Text = "Mean = 44.57";
            // 
            // set1BigTitleLbl
            // 
            this.set1BigTitleLbl.AutoSize = true;
            this.set1BigTitleLbl.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.set1BigTitleLbl.Location = new System.Drawing.Point(36, 4);
            this.set1BigTitleLbl.Name = "set1BigTitleLbl";
            this.set1BigTitleLbl.Size = new System.Drawing.Size(32, 15);
            this.set1BigTitleLbl.TabIndex = 59;
            this.set1BigTitleLbl.Text = "Set 1";
            // 
            // set1StatsGrid
            // 
            this.set1StatsGrid.AllowUserToAddRows = false;
            this.set1StatsGrid.AllowUserToDeleteRows = false;
            this.set1StatsGrid.AllowUserToResizeColumns = false;
            this.set1StatsGrid.AllowUserToResizeRows = false;
            this.set1StatsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.set1StatsGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.set1StatsGrid.BackgroundColor = System.Drawing.Color.White;
            this.set1StatsGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.set1StatsGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.set1StatsGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.set1StatsGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.set1StatsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.set1StatsGrid.ColumnHeadersVisible = false;
            this.set1StatsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.set1StatsGrid.DefaultCellStyle = dataGridViewCellStyle5;
            this.set1StatsGrid.GridColor = System.Drawing.Color.LightGray;
            this.set1StatsGrid.Location = new System.Drawing.Point(52, 147);
            this.set1StatsGrid.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.set1StatsGrid.Name = "set1StatsGrid";
            this.set1StatsGrid.ReadOnly = true;
            this.set1StatsGrid.RowHeadersVisible = false;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.set1StatsGrid.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.set1StatsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.set1StatsGrid.Size = new System.Drawing.Size(171, 69);
            this.set1StatsGrid.TabIndex = 51;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Statistic";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Value";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // set2Panel
            // 
            this.set2Panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.set2Panel.Controls.Add(this.set2StatsGrid);
            this.set2Panel.Controls.Add(this.set2FilterBtn);
            this.set2Panel.Controls.Add(this.set2Chart);
            this.set2Panel.Controls.Add(this.set2BigTitleLbl);
            this.set2Panel.Controls.Add(this.set2TitleLbl);
            this.set2Panel.Location = new System.Drawing.Point(280, 13);
            this.set2Panel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.set2Panel.Name = "set2Panel";
            this.set2Panel.Size = new System.Drawing.Size(266, 223);
            this.set2Panel.TabIndex = 61;
            // 
            // set2StatsGrid
            // 
            this.set2StatsGrid.AllowUserToAddRows = false;
            this.set2StatsGrid.AllowUserToDeleteRows = false;
            this.set2StatsGrid.AllowUserToResizeColumns = false;
            this.set2StatsGrid.AllowUserToResizeRows = false;
            this.set2StatsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.set2StatsGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.set2StatsGrid.BackgroundColor = System.Drawing.Color.White;
            this.set2StatsGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.set2StatsGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.set2StatsGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.set2StatsGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.set2StatsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.set2StatsGrid.ColumnHeadersVisible = false;
            this.set2StatsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.set2StatsGrid.DefaultCellStyle = dataGridViewCellStyle8;
            this.set2StatsGrid.GridColor = System.Drawing.Color.LightGray;
            this.set2StatsGrid.Location = new System.Drawing.Point(59, 147);
            this.set2StatsGrid.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.set2StatsGrid.Name = "set2StatsGrid";
            this.set2StatsGrid.ReadOnly = true;
            this.set2StatsGrid.RowHeadersVisible = false;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.set2StatsGrid.RowsDefaultCellStyle = dataGridViewCellStyle9;
            this.set2StatsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.set2StatsGrid.Size = new System.Drawing.Size(168, 69);
            this.set2StatsGrid.TabIndex = 53;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Statistic";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Value";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // set2FilterBtn
            // 
            this.set2FilterBtn.Location = new System.Drawing.Point(44, 2);
            this.set2FilterBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.set2FilterBtn.Name = "set2FilterBtn";
            this.set2FilterBtn.Size = new System.Drawing.Size(85, 23);
            this.set2FilterBtn.TabIndex = 45;
            this.set2FilterBtn.Text = "Set 2";
            this.set2FilterBtn.UseVisualStyleBackColor = true;
            this.set2FilterBtn.Click += new System.EventHandler(this.set2FilterBtn_Click);
            // 
            // set2Chart
            // 
            this.set2Chart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.set2Chart.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.HorizontalCenter;
            this.set2Chart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.set2Chart.BackSecondaryColor = System.Drawing.Color.White;
            this.set2Chart.BorderlineColor = System.Drawing.Color.WhiteSmoke;
            chartArea3.AxisX.LabelAutoFitMinFontSize = 5;
            chartArea3.AxisX.LabelAutoFitStyle = ((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles)(((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont)
            | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.WordWrap)));
            chartArea3.AxisX.LabelStyle.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea3.AxisX.LabelStyle.ForeColor = System.Drawing.Color.DimGray;
            chartArea3.AxisX.LabelStyle.Format = "#.00";
            chartArea3.AxisX.LineColor = System.Drawing.Color.DimGray;
            chartArea3.AxisX.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea3.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea3.AxisX.MajorTickMark.LineColor = System.Drawing.Color.DimGray;
            stripLine4.BorderColor = System.Drawing.Color.DimGray;
            stripLine4.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            stripLine4.Font = new System.Drawing.Font("Trebuchet MS", 8F);
            stripLine4.ForeColor = System.Drawing.Color.DarkGray;
            stripLine4.IntervalOffset = 4D;
            stripLine4.Text = "Mean";
            stripLine4.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Horizontal;
            stripLine5.BorderColor = System.Drawing.Color.DimGray;
            stripLine5.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            stripLine5.Font = new System.Drawing.Font("Trebuchet MS", 8F);
            stripLine5.ForeColor = System.Drawing.Color.DarkGray;
            stripLine5.IntervalOffset = 3D;
            stripLine5.Text = "Median";
            stripLine5.TextAlignment = System.Drawing.StringAlignment.Near;
            stripLine5.TextLineAlignment = System.Drawing.StringAlignment.Far;
            stripLine5.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Horizontal;

            chartArea3.AxisX.StripLines.Add(stripLine4);
            chartArea3.AxisX.StripLines.Add(stripLine5);
            chartArea3.AxisX.Title = "Value";
            chartArea3.AxisX.TitleFont = new System.Drawing.Font("Segoe UI", 8F);
            chartArea3.AxisX.TitleForeColor = System.Drawing.Color.DimGray;
            chartArea3.AxisX2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea3.AxisX2.Interval = 1D;
            chartArea3.AxisX2.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8F);
            chartArea3.AxisX2.LabelStyle.ForeColor = System.Drawing.Color.DarkGray;
            chartArea3.AxisX2.LineColor = System.Drawing.Color.DarkGray;
            chartArea3.AxisX2.MajorGrid.Enabled = false;
            chartArea3.AxisX2.MajorGrid.Interval = 1D;
            chartArea3.AxisX2.MajorGrid.LineColor = System.Drawing.Color.DimGray;
            chartArea3.AxisX2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea3.AxisX2.MajorTickMark.LineColor = System.Drawing.Color.DarkGray;
            chartArea3.AxisX2.Maximum = 100D;
            chartArea3.AxisX2.Minimum = 0D;
            stripLine6.BorderColor = System.Drawing.Color.Black;
            chartArea3.AxisX2.StripLines.Add(stripLine6);
            chartArea3.AxisX2.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Horizontal;
            chartArea3.AxisX2.Title = "Value";
            chartArea3.AxisX2.TitleFont = new System.Drawing.Font("Trebuchet MS", 8F);
            chartArea3.AxisX2.TitleForeColor = System.Drawing.Color.DarkGray;
            chartArea3.AxisY.IsLabelAutoFit = false;
            chartArea3.AxisY.LabelStyle.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea3.AxisY.LabelStyle.ForeColor = System.Drawing.Color.DimGray;
            chartArea3.AxisY.LineColor = System.Drawing.Color.DimGray;
            chartArea3.AxisY.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea3.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea3.AxisY.MajorTickMark.LineColor = System.Drawing.Color.DimGray;
            chartArea3.AxisY.Maximum = 1D;
            chartArea3.AxisY.Minimum = 0D;
            chartArea3.AxisY.MinorGrid.LineColor = System.Drawing.Color.DarkGray;
            chartArea3.AxisY.MinorTickMark.LineColor = System.Drawing.Color.DarkGray;
            chartArea3.AxisY.Title = "%";
            chartArea3.AxisY.TitleFont = new System.Drawing.Font("Segoe UI", 8F);
            chartArea3.AxisY.TitleForeColor = System.Drawing.Color.DimGray;
            chartArea3.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea3.AxisY2.Maximum = 100D;
            chartArea3.AxisY2.Minimum = 0D;
            chartArea3.BackColor = System.Drawing.Color.White;
            chartArea3.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea3.Name = "ChartArea1";
            this.set2Chart.ChartAreas.Add(chartArea3);
            this.set2Chart.Location = new System.Drawing.Point(9, 45);
            this.set2Chart.Margin = new System.Windows.Forms.Padding(2);
            this.set2Chart.Name = "set2Chart";
            this.set2Chart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Grayscale;
            series3.BorderColor = System.Drawing.Color.Goldenrod;
            series3.ChartArea = "ChartArea1";
            series3.Color = System.Drawing.Color.Wheat;
            series3.Font = new System.Drawing.Font("Tahoma", 8F);
            series3.Name = "Series1";
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series4.Color = System.Drawing.Color.Transparent;
            series4.Name = "Series2";
            this.set2Chart.Series.Add(series3);
            this.set2Chart.Series.Add(series4);
            this.set2Chart.Size = new System.Drawing.Size(237, 98);
            this.set2Chart.TabIndex = 50;
            this.set2Chart.Text = "chart2";
            // 
            // set2BigTitleLbl
            // 
            this.set2BigTitleLbl.AutoSize = true;
            this.set2BigTitleLbl.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.set2BigTitleLbl.Location = new System.Drawing.Point(40, 4);
            this.set2BigTitleLbl.Name = "set2BigTitleLbl";
            this.set2BigTitleLbl.Size = new System.Drawing.Size(32, 15);
            this.set2BigTitleLbl.TabIndex = 60;
            this.set2BigTitleLbl.Text = "Set 2";
            // 
            // set2TitleLbl
            // 
            this.set2TitleLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.set2TitleLbl.AutoEllipsis = true;
            this.set2TitleLbl.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.set2TitleLbl.Location = new System.Drawing.Point(41, 25);
            this.set2TitleLbl.Name = "set2TitleLbl";
            this.set2TitleLbl.Size = new System.Drawing.Size(186, 18);
            this.set2TitleLbl.TabIndex = 43;
            this.set2TitleLbl.Text = "Mean = 44.57";
            // 
            // measureCbo
            // 
            this.measureCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.measureCbo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.measureCbo.FormattingEnabled = true;
            this.measureCbo.Location = new System.Drawing.Point(91, 3);
            this.measureCbo.Name = "measureCbo";
            this.measureCbo.Size = new System.Drawing.Size(164, 23);
            this.measureCbo.TabIndex = 52;
            this.measureCbo.SelectedIndexChanged += new System.EventHandler(this.measureCbo_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(261, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 15);
            this.label5.TabIndex = 53;
            this.label5.Text = "using:";
            // 
            // alphaCbo
            // 
            this.alphaCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.alphaCbo.FormattingEnabled = true;
            this.alphaCbo.Items.AddRange(new object[] {
            "0.01",
            "0.05",
            "0.10",
            "0.15"});
            this.alphaCbo.Location = new System.Drawing.Point(203, 31);
            this.alphaCbo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.alphaCbo.Name = "alphaCbo";
            this.alphaCbo.Size = new System.Drawing.Size(52, 23);
            this.alphaCbo.TabIndex = 56;
            this.alphaCbo.SelectedIndexChanged += new System.EventHandler(this.alphaCbo_SelectedIndexChanged);
            // 
            // testTypeCbo
            // 
            this.testTypeCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.testTypeCbo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.testTypeCbo.FormattingEnabled = true;
            this.testTypeCbo.Location = new System.Drawing.Point(306, 3);
            this.testTypeCbo.Name = "testTypeCbo";
            this.testTypeCbo.Size = new System.Drawing.Size(164, 23);
            this.testTypeCbo.TabIndex = 52;
            this.testTypeCbo.SelectedIndexChanged += new System.EventHandler(this.testTypeCbo_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(156, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 15);
            this.label1.TabIndex = 51;
            this.label1.Text = "Alpha:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(26, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 15);
            this.label4.TabIndex = 53;
            this.label4.Text = "Compare:";
            // 
            // twoTailRad
            // 
            this.twoTailRad.AutoSize = true;
            this.twoTailRad.Location = new System.Drawing.Point(392, 28);
            this.twoTailRad.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.twoTailRad.Name = "twoTailRad";
            this.twoTailRad.Size = new System.Drawing.Size(74, 19);
            this.twoTailRad.TabIndex = 55;
            this.twoTailRad.TabStop = true;
            this.twoTailRad.Text = "2-tail test";
            this.twoTailRad.UseVisualStyleBackColor = true;
            this.twoTailRad.CheckedChanged += new System.EventHandler(this.twoTailRad_CheckedChanged);
            // 
            // oneTailRad
            // 
            this.oneTailRad.AutoSize = true;
            this.oneTailRad.Location = new System.Drawing.Point(312, 28);
            this.oneTailRad.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.oneTailRad.Name = "oneTailRad";
            this.oneTailRad.Size = new System.Drawing.Size(74, 19);
            this.oneTailRad.TabIndex = 54;
            this.oneTailRad.TabStop = true;
            this.oneTailRad.Text = "1-tail test";
            this.oneTailRad.UseVisualStyleBackColor = true;
            this.oneTailRad.CheckedChanged += new System.EventHandler(this.oneTailRad_CheckedChanged);
            // 
            // CompareMeansViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mainPanel);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CompareMeansViewer";
            this.Size = new System.Drawing.Size(621, 528);
            this.Resize += new System.EventHandler(this.CompareMeansViewer_Resize);
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.resultsGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.resultsGrid)).EndInit();
            this.setsGrp.ResumeLayout(false);
            this.set1Panel.ResumeLayout(false);
            this.set1Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.set1Chart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.set1StatsGrid)).EndInit();
            this.set2Panel.ResumeLayout(false);
            this.set2Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.set2StatsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.set2Chart)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.ComboBox alphaCbo;
        private System.Windows.Forms.RadioButton twoTailRad;
        private System.Windows.Forms.RadioButton oneTailRad;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox testTypeCbo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label set2TitleLbl;
        private System.Windows.Forms.Label set1TitleLbl;
        private System.Windows.Forms.DataVisualization.Charting.Chart set2Chart;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.Label resultsLbl;
        private System.Windows.Forms.DataGridViewTextBoxColumn Statistic;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox measureCbo;
        public System.Windows.Forms.Button set2FilterBtn;
        public System.Windows.Forms.Button set1FilterBtn;
        internal System.Windows.Forms.DataGridView set1StatsGrid;
        internal System.Windows.Forms.DataGridView set2StatsGrid;
        internal System.Windows.Forms.DataGridView resultsGrid;
        internal System.Windows.Forms.DataVisualization.Charting.Chart set1Chart;
        private System.Windows.Forms.Label pvalueReportingLbl;
        private System.Windows.Forms.Label significantLbl;
        private System.Windows.Forms.GroupBox resultsGrp;
        private System.Windows.Forms.GroupBox setsGrp;
        private System.Windows.Forms.Panel set1Panel;
        private System.Windows.Forms.Panel set2Panel;
        private System.Windows.Forms.Label set1BigTitleLbl;
        private System.Windows.Forms.Label set2BigTitleLbl;
    }
}
