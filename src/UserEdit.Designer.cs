namespace R
{
    partial class UserEdit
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserEdit));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.status = new System.Windows.Forms.StatusStrip();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.leftColumnLayout = new System.Windows.Forms.TableLayoutPanel();
            this.toolsGroupBox = new System.Windows.Forms.GroupBox();
            this.toolsLayout = new System.Windows.Forms.TableLayoutPanel();
            this.reinitButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.schemeLayout = new System.Windows.Forms.TableLayoutPanel();
            this.aField = new System.Windows.Forms.TextBox();
            this.lscreenField = new System.Windows.Forms.TextBox();
            this.xmultiplierField = new System.Windows.Forms.TextBox();
            this.pixelSizeField = new System.Windows.Forms.TextBox();
            this.topPanelLayout = new System.Windows.Forms.TableLayoutPanel();
            this.curveIndexSpin = new System.Windows.Forms.NumericUpDown();
            this.fringeStepLabel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.measuredDistanceLabel = new System.Windows.Forms.Label();
            this.deviationLabel = new System.Windows.Forms.Label();
            this.pictureArea = new System.Windows.Forms.PictureBox();
            this.restoreButton = new System.Windows.Forms.Button();
            this.handRadio = new System.Windows.Forms.RadioButton();
            this.cropRadio = new System.Windows.Forms.RadioButton();
            this.delRadio = new System.Windows.Forms.RadioButton();
            this.connectorToolRadio = new System.Windows.Forms.RadioButton();
            this.referenceFringeRadio = new System.Windows.Forms.RadioButton();
            this.measurementRadio = new System.Windows.Forms.RadioButton();
            this.resultButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.leftColumnLayout.SuspendLayout();
            this.toolsGroupBox.SuspendLayout();
            this.toolsLayout.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.schemeLayout.SuspendLayout();
            this.topPanelLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.curveIndexSpin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureArea)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.status, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.topPanelLayout, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(763, 583);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // status
            // 
            this.status.Dock = System.Windows.Forms.DockStyle.Fill;
            this.status.Location = new System.Drawing.Point(0, 558);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(763, 25);
            this.status.TabIndex = 1;
            this.status.Text = "statusStrip1";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.pictureArea, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.leftColumnLayout, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 33);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(757, 522);
            this.tableLayoutPanel2.TabIndex = 0;
            this.tableLayoutPanel2.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel2_Paint);
            // 
            // leftColumnLayout
            // 
            this.leftColumnLayout.ColumnCount = 1;
            this.leftColumnLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.leftColumnLayout.Controls.Add(this.restoreButton, 0, 0);
            this.leftColumnLayout.Controls.Add(this.toolsGroupBox, 0, 3);
            this.leftColumnLayout.Controls.Add(this.reinitButton, 0, 1);
            this.leftColumnLayout.Controls.Add(this.resultButton, 0, 2);
            this.leftColumnLayout.Controls.Add(this.groupBox1, 0, 4);
            this.leftColumnLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftColumnLayout.Location = new System.Drawing.Point(3, 3);
            this.leftColumnLayout.Name = "leftColumnLayout";
            this.leftColumnLayout.RowCount = 5;
            this.leftColumnLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.leftColumnLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.leftColumnLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.leftColumnLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 215F));
            this.leftColumnLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.leftColumnLayout.Size = new System.Drawing.Size(74, 516);
            this.leftColumnLayout.TabIndex = 1;
            // 
            // toolsGroupBox
            // 
            this.toolsGroupBox.Controls.Add(this.toolsLayout);
            this.toolsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolsGroupBox.Location = new System.Drawing.Point(3, 93);
            this.toolsGroupBox.Name = "toolsGroupBox";
            this.toolsGroupBox.Size = new System.Drawing.Size(68, 209);
            this.toolsGroupBox.TabIndex = 1;
            this.toolsGroupBox.TabStop = false;
            this.toolsGroupBox.Text = "Tools";
            // 
            // toolsLayout
            // 
            this.toolsLayout.ColumnCount = 1;
            this.toolsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.toolsLayout.Controls.Add(this.handRadio, 0, 0);
            this.toolsLayout.Controls.Add(this.cropRadio, 0, 1);
            this.toolsLayout.Controls.Add(this.delRadio, 0, 2);
            this.toolsLayout.Controls.Add(this.connectorToolRadio, 0, 3);
            this.toolsLayout.Controls.Add(this.referenceFringeRadio, 0, 4);
            this.toolsLayout.Controls.Add(this.measurementRadio, 0, 5);
            this.toolsLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolsLayout.Location = new System.Drawing.Point(3, 16);
            this.toolsLayout.Name = "toolsLayout";
            this.toolsLayout.RowCount = 7;
            this.toolsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.toolsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.toolsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.toolsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.toolsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.toolsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.toolsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.toolsLayout.Size = new System.Drawing.Size(62, 190);
            this.toolsLayout.TabIndex = 0;
            this.toolsLayout.Paint += new System.Windows.Forms.PaintEventHandler(this.toolsLayout_Paint);
            // 
            // reinitButton
            // 
            this.reinitButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reinitButton.Location = new System.Drawing.Point(3, 33);
            this.reinitButton.Name = "reinitButton";
            this.reinitButton.Size = new System.Drawing.Size(68, 24);
            this.reinitButton.TabIndex = 2;
            this.reinitButton.Text = "Reinit";
            this.reinitButton.UseVisualStyleBackColor = true;
            this.reinitButton.Click += new System.EventHandler(this.reinitButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.schemeLayout);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 308);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(68, 205);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // schemeLayout
            // 
            this.schemeLayout.ColumnCount = 1;
            this.schemeLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.schemeLayout.Controls.Add(this.label1, 0, 0);
            this.schemeLayout.Controls.Add(this.aField, 0, 1);
            this.schemeLayout.Controls.Add(this.label2, 0, 2);
            this.schemeLayout.Controls.Add(this.lscreenField, 0, 3);
            this.schemeLayout.Controls.Add(this.label3, 0, 4);
            this.schemeLayout.Controls.Add(this.xmultiplierField, 0, 5);
            this.schemeLayout.Controls.Add(this.label4, 0, 6);
            this.schemeLayout.Controls.Add(this.pixelSizeField, 0, 7);
            this.schemeLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.schemeLayout.Location = new System.Drawing.Point(3, 16);
            this.schemeLayout.Margin = new System.Windows.Forms.Padding(0);
            this.schemeLayout.Name = "schemeLayout";
            this.schemeLayout.RowCount = 9;
            this.schemeLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.schemeLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.schemeLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.schemeLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.schemeLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.schemeLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.schemeLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.schemeLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.schemeLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.schemeLayout.Size = new System.Drawing.Size(62, 186);
            this.schemeLayout.TabIndex = 0;
            this.schemeLayout.Paint += new System.Windows.Forms.PaintEventHandler(this.schemeLayout_Paint);
            // 
            // aField
            // 
            this.aField.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aField.Location = new System.Drawing.Point(3, 23);
            this.aField.Name = "aField";
            this.aField.Size = new System.Drawing.Size(56, 20);
            this.aField.TabIndex = 1;
            this.aField.TextChanged += new System.EventHandler(this.aField_TextChanged);
            // 
            // lscreenField
            // 
            this.lscreenField.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lscreenField.Location = new System.Drawing.Point(3, 73);
            this.lscreenField.Name = "lscreenField";
            this.lscreenField.Size = new System.Drawing.Size(56, 20);
            this.lscreenField.TabIndex = 3;
            this.lscreenField.TextChanged += new System.EventHandler(this.lscreenField_TextChanged);
            // 
            // xmultiplierField
            // 
            this.xmultiplierField.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xmultiplierField.Location = new System.Drawing.Point(3, 123);
            this.xmultiplierField.Name = "xmultiplierField";
            this.xmultiplierField.Size = new System.Drawing.Size(56, 20);
            this.xmultiplierField.TabIndex = 5;
            this.xmultiplierField.TextChanged += new System.EventHandler(this.xmultiplierField_TextChanged);
            // 
            // pixelSizeField
            // 
            this.pixelSizeField.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pixelSizeField.Location = new System.Drawing.Point(3, 173);
            this.pixelSizeField.Name = "pixelSizeField";
            this.pixelSizeField.Size = new System.Drawing.Size(56, 20);
            this.pixelSizeField.TabIndex = 7;
            this.pixelSizeField.TextChanged += new System.EventHandler(this.pixelSizeField_TextChanged);
            // 
            // topPanelLayout
            // 
            this.topPanelLayout.ColumnCount = 7;
            this.topPanelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.topPanelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.topPanelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.topPanelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.topPanelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.topPanelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.topPanelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.topPanelLayout.Controls.Add(this.curveIndexSpin, 6, 0);
            this.topPanelLayout.Controls.Add(this.fringeStepLabel, 4, 0);
            this.topPanelLayout.Controls.Add(this.label5, 5, 0);
            this.topPanelLayout.Controls.Add(this.measuredDistanceLabel, 0, 0);
            this.topPanelLayout.Controls.Add(this.deviationLabel, 2, 0);
            this.topPanelLayout.Controls.Add(this.label6, 1, 0);
            this.topPanelLayout.Controls.Add(this.label7, 3, 0);
            this.topPanelLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topPanelLayout.Location = new System.Drawing.Point(3, 3);
            this.topPanelLayout.Name = "topPanelLayout";
            this.topPanelLayout.RowCount = 1;
            this.topPanelLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.topPanelLayout.Size = new System.Drawing.Size(757, 24);
            this.topPanelLayout.TabIndex = 2;
            // 
            // curveIndexSpin
            // 
            this.curveIndexSpin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.curveIndexSpin.Location = new System.Drawing.Point(710, 3);
            this.curveIndexSpin.Name = "curveIndexSpin";
            this.curveIndexSpin.Size = new System.Drawing.Size(44, 20);
            this.curveIndexSpin.TabIndex = 0;
            this.curveIndexSpin.ValueChanged += new System.EventHandler(this.curveIndexSpin_ValueChanged);
            // 
            // fringeStepLabel
            // 
            this.fringeStepLabel.AutoSize = true;
            this.fringeStepLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fringeStepLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fringeStepLabel.Location = new System.Drawing.Point(550, 0);
            this.fringeStepLabel.Name = "fringeStepLabel";
            this.fringeStepLabel.Size = new System.Drawing.Size(64, 24);
            this.fringeStepLabel.TabIndex = 1;
            this.fringeStepLabel.Text = "step";
            this.fringeStepLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label5.Location = new System.Drawing.Point(620, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 24);
            this.label5.TabIndex = 2;
            this.label5.Text = "Curve index";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // measuredDistanceLabel
            // 
            this.measuredDistanceLabel.AutoSize = true;
            this.measuredDistanceLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.measuredDistanceLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.measuredDistanceLabel.Location = new System.Drawing.Point(3, 0);
            this.measuredDistanceLabel.Name = "measuredDistanceLabel";
            this.measuredDistanceLabel.Size = new System.Drawing.Size(411, 24);
            this.measuredDistanceLabel.TabIndex = 3;
            this.measuredDistanceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // deviationLabel
            // 
            this.deviationLabel.AutoSize = true;
            this.deviationLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.deviationLabel.Location = new System.Drawing.Point(450, 0);
            this.deviationLabel.Name = "deviationLabel";
            this.deviationLabel.Size = new System.Drawing.Size(64, 24);
            this.deviationLabel.TabIndex = 4;
            this.deviationLabel.Text = "dev";
            this.deviationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureArea
            // 
            this.pictureArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureArea.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.pictureArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureArea.Location = new System.Drawing.Point(83, 3);
            this.pictureArea.Name = "pictureArea";
            this.pictureArea.Size = new System.Drawing.Size(671, 516);
            this.pictureArea.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureArea.TabIndex = 0;
            this.pictureArea.TabStop = false;
            this.pictureArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureArea_MouseDown);
            this.pictureArea.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureArea_MouseMove);
            this.pictureArea.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureArea_MouseUp);
            // 
            // restoreButton
            // 
            this.restoreButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.restoreButton.Image = global::R.Properties.Resources.undo3;
            this.restoreButton.Location = new System.Drawing.Point(3, 3);
            this.restoreButton.Name = "restoreButton";
            this.restoreButton.Size = new System.Drawing.Size(68, 24);
            this.restoreButton.TabIndex = 0;
            this.restoreButton.UseVisualStyleBackColor = true;
            this.restoreButton.Click += new System.EventHandler(this.restoreButton_Click);
            // 
            // handRadio
            // 
            this.handRadio.Appearance = System.Windows.Forms.Appearance.Button;
            this.handRadio.AutoSize = true;
            this.handRadio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.handRadio.Image = global::R.Properties.Resources.hand2;
            this.handRadio.Location = new System.Drawing.Point(3, 3);
            this.handRadio.Name = "handRadio";
            this.handRadio.Size = new System.Drawing.Size(56, 24);
            this.handRadio.TabIndex = 0;
            this.handRadio.UseVisualStyleBackColor = true;
            this.handRadio.Click += new System.EventHandler(this.handRadio_Click);
            // 
            // cropRadio
            // 
            this.cropRadio.Appearance = System.Windows.Forms.Appearance.Button;
            this.cropRadio.AutoSize = true;
            this.cropRadio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cropRadio.Image = global::R.Properties.Resources.crop;
            this.cropRadio.Location = new System.Drawing.Point(3, 33);
            this.cropRadio.Name = "cropRadio";
            this.cropRadio.Size = new System.Drawing.Size(56, 24);
            this.cropRadio.TabIndex = 1;
            this.cropRadio.UseVisualStyleBackColor = true;
            this.cropRadio.Click += new System.EventHandler(this.cropRadio_Click);
            // 
            // delRadio
            // 
            this.delRadio.Appearance = System.Windows.Forms.Appearance.Button;
            this.delRadio.AutoSize = true;
            this.delRadio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.delRadio.Image = global::R.Properties.Resources.cut;
            this.delRadio.Location = new System.Drawing.Point(3, 63);
            this.delRadio.Name = "delRadio";
            this.delRadio.Size = new System.Drawing.Size(56, 24);
            this.delRadio.TabIndex = 2;
            this.delRadio.UseVisualStyleBackColor = true;
            this.delRadio.CheckedChanged += new System.EventHandler(this.delRadio_CheckedChanged);
            // 
            // connectorToolRadio
            // 
            this.connectorToolRadio.Appearance = System.Windows.Forms.Appearance.Button;
            this.connectorToolRadio.AutoSize = true;
            this.connectorToolRadio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.connectorToolRadio.Image = global::R.Properties.Resources.connectorTool1;
            this.connectorToolRadio.Location = new System.Drawing.Point(3, 93);
            this.connectorToolRadio.Name = "connectorToolRadio";
            this.connectorToolRadio.Size = new System.Drawing.Size(56, 24);
            this.connectorToolRadio.TabIndex = 3;
            this.connectorToolRadio.UseVisualStyleBackColor = true;
            this.connectorToolRadio.CheckedChanged += new System.EventHandler(this.connectorToolRadio_CheckedChanged);
            // 
            // referenceFringeRadio
            // 
            this.referenceFringeRadio.Appearance = System.Windows.Forms.Appearance.Button;
            this.referenceFringeRadio.AutoSize = true;
            this.referenceFringeRadio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.referenceFringeRadio.Image = global::R.Properties.Resources.reference;
            this.referenceFringeRadio.Location = new System.Drawing.Point(3, 123);
            this.referenceFringeRadio.Name = "referenceFringeRadio";
            this.referenceFringeRadio.Size = new System.Drawing.Size(56, 24);
            this.referenceFringeRadio.TabIndex = 4;
            this.referenceFringeRadio.UseVisualStyleBackColor = true;
            this.referenceFringeRadio.CheckedChanged += new System.EventHandler(this.referenceFringeRadio_CheckedChanged);
            // 
            // measurementRadio
            // 
            this.measurementRadio.Appearance = System.Windows.Forms.Appearance.Button;
            this.measurementRadio.AutoSize = true;
            this.measurementRadio.Checked = true;
            this.measurementRadio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.measurementRadio.Image = global::R.Properties.Resources.measurement_button3;
            this.measurementRadio.Location = new System.Drawing.Point(3, 153);
            this.measurementRadio.Name = "measurementRadio";
            this.measurementRadio.Size = new System.Drawing.Size(56, 24);
            this.measurementRadio.TabIndex = 5;
            this.measurementRadio.TabStop = true;
            this.measurementRadio.UseVisualStyleBackColor = true;
            this.measurementRadio.CheckedChanged += new System.EventHandler(this.measurementRadio_CheckedChanged);
            // 
            // resultButton
            // 
            this.resultButton.BackgroundImage = global::R.Properties.Resources.result_button;
            this.resultButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.resultButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultButton.Location = new System.Drawing.Point(3, 63);
            this.resultButton.Name = "resultButton";
            this.resultButton.Size = new System.Drawing.Size(68, 24);
            this.resultButton.TabIndex = 3;
            this.resultButton.UseVisualStyleBackColor = true;
            this.resultButton.Click += new System.EventHandler(this.resultButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Image = global::R.Properties.Resources.A_icon;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 20);
            this.label1.TabIndex = 0;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Image = global::R.Properties.Resources.Lscreen_icon;
            this.label2.Location = new System.Drawing.Point(3, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 20);
            this.label2.TabIndex = 2;
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.Image = global::R.Properties.Resources.mult_icon_;
            this.label3.Location = new System.Drawing.Point(3, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 20);
            this.label3.TabIndex = 4;
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label4.Image = global::R.Properties.Resources.pixel_icon;
            this.label4.Location = new System.Drawing.Point(3, 150);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 20);
            this.label4.TabIndex = 6;
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Image = global::R.Properties.Resources.deviation;
            this.label6.Location = new System.Drawing.Point(420, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(24, 24);
            this.label6.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Image = global::R.Properties.Resources.fringe;
            this.label7.Location = new System.Drawing.Point(520, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 24);
            this.label7.TabIndex = 6;
            // 
            // UserEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(763, 583);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UserEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Manual skeleton edit";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.UserEdit_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.leftColumnLayout.ResumeLayout(false);
            this.toolsGroupBox.ResumeLayout(false);
            this.toolsLayout.ResumeLayout(false);
            this.toolsLayout.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.schemeLayout.ResumeLayout(false);
            this.schemeLayout.PerformLayout();
            this.topPanelLayout.ResumeLayout(false);
            this.topPanelLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.curveIndexSpin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureArea)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.PictureBox pictureArea;
        private System.Windows.Forms.TableLayoutPanel leftColumnLayout;
        private System.Windows.Forms.Button restoreButton;
        private System.Windows.Forms.StatusStrip status;
        private System.Windows.Forms.TableLayoutPanel topPanelLayout;
        private System.Windows.Forms.NumericUpDown curveIndexSpin;
        private System.Windows.Forms.GroupBox toolsGroupBox;
        private System.Windows.Forms.TableLayoutPanel toolsLayout;
        private System.Windows.Forms.RadioButton handRadio;
        private System.Windows.Forms.RadioButton cropRadio;
        private System.Windows.Forms.RadioButton delRadio;
        private System.Windows.Forms.RadioButton connectorToolRadio;
        private System.Windows.Forms.RadioButton referenceFringeRadio;
        private System.Windows.Forms.Button reinitButton;
        private System.Windows.Forms.Button resultButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel schemeLayout;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox aField;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox lscreenField;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox xmultiplierField;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox pixelSizeField;
        private System.Windows.Forms.Label fringeStepLabel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label measuredDistanceLabel;
        private System.Windows.Forms.RadioButton measurementRadio;
        private System.Windows.Forms.Label deviationLabel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
    }
}
