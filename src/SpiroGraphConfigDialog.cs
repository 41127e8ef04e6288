/*
 * Configuration dialog for a Paint.NET effect that edits twelve settings: six integer amounts and
 * six check boxes. Each amount has two controls, a NumericUpDown and a TrackBar (an
 * AngleChooserControl for the fifth). The change handlers copy each edit to the partner control
 * and then call FinishTokenUpdate. The base EffectConfigDialog moves data through three overrides:
 * InitialInitToken builds the default token, InitDialogFromToken loads the controls from a token,
 * and InitTokenFromDialog writes the controls back. Check boxes 1/2 and 3/4 form pairs where only
 * one of each pair can be checked. The reset buttons restore the default values.
 */
using PaintDotNet;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PaintDotNet.Effects
{
    public class SpiroGraphConfigDialog
        : EffectConfigDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button buttonCancel;
        private Button buttonOk;
        private Button buttonReset;
        private GroupBox drawing_options;
        private Label label1;
        private Label label2;
        private Label label5;
        private Label label6;
        /// <summary>
        /// Each nAmountN box is paired with the sAmountN control of the same number, and the pair
        /// carries token field amountN. The designer gives them these ranges: 1 is 3–25, 2 and 3
        /// are 2–99, 4 and 6 are 1–300, and nAmount5 is -180 to 180.
        /// </summary>
        private NumericUpDown nAmount2;
        private NumericUpDown nAmount1;
        private NumericUpDown nAmount3;
        private NumericUpDown nAmount5;
        private NumericUpDown nAmount4;
        private TrackBar sAmount2;
        private TrackBar sAmount1;
        private TrackBar sAmount3;
        private TrackBar sAmount4;
        private GroupBox groupBox1;
        private Label label3;
        private Label label4;
        private Label label7;
        private Label label8;
        /// <summary>
        /// checkBoxN feeds token field checkbN. The handlers below stop 1 and 2 from both being
        /// checked, and the same for 3 and 4.
        /// </summary>
        private CheckBox checkBox5;
        private CheckBox checkBox4;
        private CheckBox checkBox3;
        private CheckBox checkBox2;
        private CheckBox checkBox1;
        /// <summary>
        /// rstN restores only pair N to its default. rst5 sits inside the Rotation group with the
        /// angle controls.
        /// </summary>
        private Button rst1;
        private Button rst2;
        private Button rst3;
        private Button rst4;
        private Button rst5;
        private Button rst6;
        private Label label9;
        private TrackBar sAmount6;
        private NumericUpDown nAmount6;
        private Label label10;
        private CheckBox checkBox6;
        /// <summary>
        /// Unlike the other sAmount fields this is an angle chooser, so its handler is
        /// sAmount5_Changed and it has no clamping of its own.
        /// </summary>
        private AngleChooserControl sAmount5;

        public SpiroGraphConfigDialog()
        {
            InitializeComponent();
        }

        protected override void InitialInitToken()
        {
            // These twelve values are the same defaults the reset buttons apply: 5, 5, 50, 98, 0,
            // 100, with only the third flag set.
            theEffectToken = new SpiroGraphConfigToken(5, 5, 50, 98, 0, 100, false, false, true, false, false, false);
        }

        /// <summary>
        /// Reads the sliders and the angle chooser, not the numeric boxes. This works because every
        /// handler keeps each pair equal, so either control of a pair holds the current value.
        /// </summary>
        protected override void InitTokenFromDialog()
        {
            ((SpiroGraphConfigToken)EffectToken).amount1 = sAmount1.Value;
            ((SpiroGraphConfigToken)EffectToken).amount2 = sAmount2.Value;
            ((SpiroGraphConfigToken)EffectToken).amount3 = sAmount3.Value;
            ((SpiroGraphConfigToken)EffectToken).amount4 = sAmount4.Value;
            ((SpiroGraphConfigToken)EffectToken).amount5 = sAmount5.Value;
            ((SpiroGraphConfigToken)EffectToken).amount6 = sAmount6.Value;
            ((SpiroGraphConfigToken)EffectToken).checkb1 = checkBox1.Checked;
            ((SpiroGraphConfigToken)EffectToken).checkb2 = checkBox2.Checked;
            ((SpiroGraphConfigToken)EffectToken).checkb3 = checkBox3.Checked;
            ((SpiroGraphConfigToken)EffectToken).checkb4 = checkBox4.Checked;
            ((SpiroGraphConfigToken)EffectToken).checkb5 = checkBox5.Checked;
            ((SpiroGraphConfigToken)EffectToken).checkb6 = checkBox6.Checked;
        }

        /// <summary>
        /// Every token value must lie inside its control's Minimum..Maximum range, since TrackBar
        /// and NumericUpDown throw ArgumentOutOfRangeException on an out-of-range Value. Each
        /// assignment that changes a value also fires that control's handler, which syncs the
        /// partner and calls FinishTokenUpdate.
        /// </summary>
        protected override void InitDialogFromToken(EffectConfigToken effectToken)
        {
            SpiroGraphConfigToken token = (SpiroGraphConfigToken)effectToken;

            sAmount1.Value = token.amount1;
            sAmount2.Value = token.amount2;
            sAmount3.Value = token.amount3;
            sAmount4.Value = token.amount4;
            sAmount5.Value = token.amount5;
            sAmount6.Value = token.amount6;

            // Once the sliders are set, their handlers have usually already copied these values.
            // In that case the numeric assignments change nothing and raise no event.
            nAmount1.Value = token.amount1;
            nAmount2.Value = token.amount2;
            nAmount3.Value = token.amount3;
            nAmount4.Value = token.amount4;
            nAmount5.Value = token.amount5;
            nAmount6.Value = token.amount6;

            // Loading checkb1 and checkb2 both true leaves only checkBox2 checked, because setting
            // checkBox2 fires its handler and that clears checkBox1. Flags 3 and 4 behave the same
            // way.
            checkBox1.Checked = token.checkb1;
            checkBox2.Checked = token.checkb2;
            checkBox3.Checked = token.checkb3;
            checkBox4.Checked = token.checkb4;
            checkBox5.Checked = token.checkb5;
            checkBox6.Checked = token.checkb6;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonReset = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.nAmount2 = new System.Windows.Forms.NumericUpDown();
            this.nAmount1 = new System.Windows.Forms.NumericUpDown();
            this.nAmount3 = new System.Windows.Forms.NumericUpDown();
            this.nAmount5 = new System.Windows.Forms.NumericUpDown();
            this.nAmount4 = new System.Windows.Forms.NumericUpDown();
            this.drawing_options = new System.Windows.Forms.GroupBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.sAmount2 = new System.Windows.Forms.TrackBar();
            this.sAmount1 = new System.Windows.Forms.TrackBar();
            this.sAmount3 = new System.Windows.Forms.TrackBar();
            this.sAmount4 = new System.Windows.Forms.TrackBar();
            this.sAmount5 = new PaintDotNet.AngleChooserControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rst5 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.rst1 = new System.Windows.Forms.Button();
            this.rst2 = new System.Windows.Forms.Button();
            this.rst3 = new System.Windows.Forms.Button();
            this.rst4 = new System.Windows.Forms.Button();
            this.rst6 = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.sAmount6 = new System.Windows.Forms.TrackBar();
            this.nAmount6 = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nAmount2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nAmount1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nAmount3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nAmount5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nAmount4)).BeginInit();
            this.drawing_options.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sAmount2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sAmount1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sAmount3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sAmount4)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sAmount6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nAmount6)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(406, 252);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.Location = new System.Drawing.Point(325, 252);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 6;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonReset
            // 
            this.buttonReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonReset.Location = new System.Drawing.Point(215, 252);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(75, 23);
            this.buttonReset.TabIndex = 7;
            this.buttonReset.Text = "Reset all";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(160, 159);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "Zoom";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(155, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Angles";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(152, 61);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Density";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(158, 110);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(36, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "Depth";
            // 
            // nAmount2
            // 
            this.nAmount2.Location = new System.Drawing.Point(361, 61);
            this.nAmount2.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.nAmount2.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nAmount2.Name = "nAmount2";
            this.nAmount2.Size = new System.Drawing.Size(68, 20);
            this.nAmount2.TabIndex = 3;
            this.nAmount2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nAmount2.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nAmount2.ValueChanged += new System.EventHandler(this.nAmount2_ValueChanged);
            // 
            // nAmount1
            // 
            this.nAmount1.Location = new System.Drawing.Point(361, 12);
            this.nAmount1.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.nAmount1.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nAmount1.Name = "nAmount1";
            this.nAmount1.Size = new System.Drawing.Size(68, 20);
            this.nAmount1.TabIndex = 0;
            this.nAmount1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nAmount1.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nAmount1.ValueChanged += new System.EventHandler(this.nAmount1_ValueChanged);
            // 
            // nAmount3
            // 
            this.nAmount3.Location = new System.Drawing.Point(361, 110);
            this.nAmount3.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.nAmount3.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nAmount3.Name = "nAmount3";
            this.nAmount3.Size = new System.Drawing.Size(68, 20);
            this.nAmount3.TabIndex = 2;
            this.nAmount3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nAmount3.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nAmount3.ValueChanged += new System.EventHandler(this.nAmount3_ValueChanged);
            // 
            // nAmount5
            // 
            this.nAmount5.Location = new System.Drawing.Point(76, 21);
            this.nAmount5.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.nAmount5.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.nAmount5.Name = "nAmount5";
            this.nAmount5.Size = new System.Drawing.Size(52, 20);
            this.nAmount5.TabIndex = 1;
            this.nAmount5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nAmount5.ValueChanged += new System.EventHandler(this.nAmount5_ValueChanged);
            // 
            // nAmount4
            // 
            this.nAmount4.Location = new System.Drawing.Point(361, 159);
            this.nAmount4.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.nAmount4.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nAmount4.Name = "nAmount4";
            this.nAmount4.Size = new System.Drawing.Size(68, 20);
            this.nAmount4.TabIndex = 50;
            this.nAmount4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nAmount4.Value = new decimal(new int[] {
            98,
            0,
            0,
            0});
            this.nAmount4.ValueChanged += new System.EventHandler(this.nAmount4_ValueChanged);
            // 
            // drawing_options
            // 
            this.drawing_options.Controls.Add(this.checkBox6);
            this.drawing_options.Controls.Add(this.checkBox5);
            this.drawing_options.Controls.Add(this.checkBox4);
            this.drawing_options.Controls.Add(this.checkBox3);
            this.drawing_options.Controls.Add(this.checkBox2);
            this.drawing_options.Controls.Add(this.checkBox1);
            this.drawing_options.Location = new System.Drawing.Point(6, 98);
            this.drawing_options.Name = "drawing_options";
            this.drawing_options.Size = new System.Drawing.Size(134, 164);
            this.drawing_options.TabIndex = 17;
            this.drawing_options.TabStop = false;
            this.drawing_options.Text = "Drawing options";
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(6, 66);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(117, 17);
            this.checkBox6.TabIndex = 5;
            this.checkBox6.Text = "Black && White lines";
            this.checkBox6.UseVisualStyleBackColor = true;
            this.checkBox6.CheckedChanged += new System.EventHandler(this.checkBox6_CheckedChanged);
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(6, 135);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(105, 17);
            this.checkBox5.TabIndex = 4;
            this.checkBox5.Text = "Fit rectangle size";
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(6, 112);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(113, 17);
            this.checkBox4.TabIndex = 3;
            this.checkBox4.Text = "Filled with gradient";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Checked = true;
            this.checkBox3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox3.Location = new System.Drawing.Point(6, 89);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(122, 17);
            this.checkBox3.TabIndex = 2;
            this.checkBox3.Text = "Filled with solid color";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(6, 43);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(122, 17);
            this.checkBox2.TabIndex = 1;
            this.checkBox2.Text = "Lines switched color";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(7, 20);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(51, 17);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "Lines";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // sAmount2
            // 
            this.sAmount2.Location = new System.Drawing.Point(200, 61);
            this.sAmount2.Maximum = 99;
            this.sAmount2.Minimum = 2;
            this.sAmount2.Name = "sAmount2";
            this.sAmount2.Size = new System.Drawing.Size(155, 42);
            this.sAmount2.TabIndex = 0;
            this.sAmount2.TickFrequency = 10;
            this.sAmount2.Value = 5;
            this.sAmount2.ValueChanged += new System.EventHandler(this.sAmount2_ValueChanged);
            // 
            // sAmount1
            // 
            this.sAmount1.Location = new System.Drawing.Point(200, 12);
            this.sAmount1.Maximum = 25;
            this.sAmount1.Minimum = 3;
            this.sAmount1.Name = "sAmount1";
            this.sAmount1.Size = new System.Drawing.Size(155, 42);
            this.sAmount1.TabIndex = 0;
            this.sAmount1.Value = 5;
            this.sAmount1.ValueChanged += new System.EventHandler(this.sAmount1_ValueChanged);
            // 
            // sAmount3
            // 
            this.sAmount3.Location = new System.Drawing.Point(200, 110);
            this.sAmount3.Maximum = 99;
            this.sAmount3.Minimum = 2;
            this.sAmount3.Name = "sAmount3";
            this.sAmount3.Size = new System.Drawing.Size(155, 42);
            this.sAmount3.TabIndex = 13;
            this.sAmount3.TickFrequency = 10;
            this.sAmount3.Value = 50;
            this.sAmount3.ValueChanged += new System.EventHandler(this.sAmount3_ValueChanged);
            // 
            // sAmount4
            // 
            this.sAmount4.LargeChange = 20;
            this.sAmount4.Location = new System.Drawing.Point(200, 159);
            this.sAmount4.Maximum = 300;
            this.sAmount4.Minimum = 1;
            this.sAmount4.Name = "sAmount4";
            this.sAmount4.Size = new System.Drawing.Size(155, 42);
            this.sAmount4.TabIndex = 20;
            this.sAmount4.TickFrequency = 30;
            this.sAmount4.Value = 98;
            this.sAmount4.ValueChanged += new System.EventHandler(this.sAmount4_ValueChanged);
            // 
            // sAmount5
            // 
            this.sAmount5.Location = new System.Drawing.Point(7, 15);
            this.sAmount5.Name = "sAmount5";
            this.sAmount5.Size = new System.Drawing.Size(56, 56);
            this.sAmount5.TabIndex = 52;
            this.sAmount5.TabStop = false;
            this.sAmount5.Value = 0;
            this.sAmount5.ValueDouble = 0D;
            this.sAmount5.ValueChanged += new System.EventHandler(this.sAmount5_Changed);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rst5);
            this.groupBox1.Controls.Add(this.nAmount5);
            this.groupBox1.Controls.Add(this.sAmount5);
            this.groupBox1.Location = new System.Drawing.Point(6, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(134, 76);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Rotation";
            // 
            // rst5
            // 
            this.rst5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rst5.Location = new System.Drawing.Point(84, 50);
            this.rst5.Name = "rst5";
            this.rst5.Size = new System.Drawing.Size(44, 20);
            this.rst5.TabIndex = 59;
            this.rst5.Text = "Reset";
            this.rst5.UseVisualStyleBackColor = true;
            this.rst5.Click += new System.EventHandler(this.rst5_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(361, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 51;
            this.label3.Text = "(3 - 25)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(361, 84);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 13);
            this.label4.TabIndex = 52;
            this.label4.Text = "(2 - 99)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(361, 133);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 13);
            this.label7.TabIndex = 53;
            this.label7.Text = "(2 - 99)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(361, 182);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(46, 13);
            this.label8.TabIndex = 54;
            this.label8.Text = "(1 - 300)";
            // 
            // rst1
            // 
            this.rst1.Location = new System.Drawing.Point(435, 12);
            this.rst1.Name = "rst1";
            this.rst1.Size = new System.Drawing.Size(44, 20);
            this.rst1.TabIndex = 55;
            this.rst1.Text = "Reset";
            this.rst1.UseVisualStyleBackColor = true;
            this.rst1.Click += new System.EventHandler(this.rst1_Click);
            // 
            // rst2
            // 
            this.rst2.Location = new System.Drawing.Point(435, 61);
            this.rst2.Name = "rst2";
            this.rst2.Size = new System.Drawing.Size(44, 20);
            this.rst2.TabIndex = 56;
            this.rst2.Text = "Reset";
            this.rst2.UseVisualStyleBackColor = true;
            this.rst2.Click += new System.EventHandler(this.rst2_Click);
            // 
            // rst3
            // 
            this.rst3.Location = new System.Drawing.Point(435, 112);
            this.rst3.Name = "rst3";
            this.rst3.Size = new System.Drawing.Size(44, 20);
            this.rst3.TabIndex = 57;
            this.rst3.Text = "Reset";
            this.rst3.UseVisualStyleBackColor = true;
            this.rst3.Click += new System.EventHandler(this.rst3_Click);
            // 
            // rst4
            // 
            this.rst4.Location = new System.Drawing.Point(435, 159);
            this.rst4.Name = "rst4";
            this.rst4.Size = new System.Drawing.Size(44, 20);
            this.rst4.TabIndex = 58;
            this.rst4.Text = "Reset";
            this.rst4.UseVisualStyleBackColor = true;
            this.rst4.Click += new System.EventHandler(this.rst4_Click);
            // 
            // rst6
            // 
            this.rst6.Location = new System.Drawing.Point(435, 208);
            this.rst6.Name = "rst6";
            this.rst6.Size = new System.Drawing.Size(44, 20);
            this.rst6.TabIndex = 63;
            this.rst6.Text = "Reset";
            this.rst6.UseVisualStyleBackColor = true;
            this.rst6.Click += new System.EventHandler(this.rst6_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(361, 231);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(46, 13);
            this.label9.TabIndex = 62;
            this.label9.Text = "(1 - 300)";
            // 
            // sAmount6
            // 
            this.sAmount6.LargeChange = 20;
            this.sAmount6.Location = new System.Drawing.Point(200, 208);
            this.sAmount6.Maximum = 300;
            this.sAmount6.Minimum = 1;
            this.sAmount6.Name = "sAmount6";
            this.sAmount6.Size = new System.Drawing.Size(155, 42);
            this.sAmount6.TabIndex = 60;
            this.sAmount6.TickFrequency = 30;
            this.sAmount6.Value = 100;
            this.sAmount6.ValueChanged += new System.EventHandler(this.sAmount6_ValueChanged);
            // 
            // nAmount6
            // 
            this.nAmount6.Location = new System.Drawing.Point(361, 208);
            this.nAmount6.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.nAmount6.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nAmount6.Name = "nAmount6";
            this.nAmount6.Size = new System.Drawing.Size(68, 20);
            this.nAmount6.TabIndex = 61;
            this.nAmount6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nAmount6.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nAmount6.ValueChanged += new System.EventHandler(this.nAmount6_ValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(147, 208);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 13);
            this.label10.TabIndex = 59;
            this.label10.Text = "Gradient";
            // 
            // SpiroGraphConfigDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(493, 283);
            this.Controls.Add(this.rst6);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.sAmount6);
            this.Controls.Add(this.nAmount6);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.rst4);
            this.Controls.Add(this.rst3);
            this.Controls.Add(this.rst2);
            this.Controls.Add(this.rst1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.sAmount4);
            this.Controls.Add(this.sAmount3);
            this.Controls.Add(this.sAmount1);
            this.Controls.Add(this.sAmount2);
            this.Controls.Add(this.nAmount4);
            this.Controls.Add(this.nAmount3);
            this.Controls.Add(this.nAmount1);
            this.Controls.Add(this.nAmount2);
            this.Controls.Add(this.drawing_options);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "SpiroGraphConfigDialog";
            this.Text = "SpiroGraph Configuration Dialog";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.buttonCancel, 0);
            this.Controls.SetChildIndex(this.buttonOk, 0);
            this.Controls.SetChildIndex(this.buttonReset, 0);
            this.Controls.SetChildIndex(this.drawing_options, 0);
            this.Controls.SetChildIndex(this.nAmount2, 0);
            this.Controls.SetChildIndex(this.nAmount1, 0);
            this.Controls.SetChildIndex(this.nAmount3, 0);
            this.Controls.SetChildIndex(this.nAmount4, 0);
            this.Controls.SetChildIndex(this.sAmount2, 0);
            this.Controls.SetChildIndex(this.sAmount1, 0);
            this.Controls.SetChildIndex(this.sAmount3, 0);
            this.Controls.SetChildIndex(this.sAmount4, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.rst1, 0);
            this.Controls.SetChildIndex(this.rst2, 0);
            this.Controls.SetChildIndex(this.rst3, 0);
            this.Controls.SetChildIndex(this.rst4, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.nAmount6, 0);
            this.Controls.SetChildIndex(this.sAmount6, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.rst6, 0);
            ((System.ComponentModel.ISupportInitialize)(this.nAmount2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nAmount1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nAmount3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nAmount5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nAmount4)).EndInit();
            this.drawing_options.ResumeLayout(false);
            this.drawing_options.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sAmount2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sAmount1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sAmount3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sAmount4)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sAmount6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nAmount6)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        /// <summary>
        /// The sync stops after one round trip because a control raises ValueChanged only when its
        /// value actually changes. For example, the user types 7 here: sAmount1 becomes 7 and its
        /// handler writes 7 back. That write is no change, so no event fires. As a result
        /// FinishTokenUpdate runs twice for one edit.
        /// </summary>
        private void nAmount1_ValueChanged(object sender, EventArgs e)
        {
            if (nAmount1.Value < nAmount1.Minimum)
            {
                nAmount1.Value = nAmount1.Minimum;
            }
            if (nAmount1.Value > nAmount1.Maximum)
            {
                nAmount1.Value = nAmount1.Maximum;
            }
            // The cast is exact because nAmount1 keeps its default of zero decimal places, so it
            // only holds whole numbers.
            sAmount1.Value = (int)nAmount1.Value;
            FinishTokenUpdate();
        }
        /// <summary>
        /// This is the mirror of nAmount1_ValueChanged. Dragging the slider from 5 to 6 runs the
        /// numeric handler first, through the assignment below, and then this method's own
        /// FinishTokenUpdate.
        /// </summary>
        private void sAmount1_ValueChanged(object sender, EventArgs e)
        {
            if (sAmount1.Value < sAmount1.Minimum)
            {
                sAmount1.Value = sAmount1.Minimum;
            }
            if (sAmount1.Value > sAmount1.Maximum)
            {
                sAmount1.Value = sAmount1.Maximum;
            }
            nAmount1.Value = sAmount1.Value;
            FinishTokenUpdate();
        }
        private void nAmount2_ValueChanged(object sender, EventArgs e)
        {
            if (nAmount2.Value < nAmount2.Minimum)
            {
                nAmount2.Value = nAmount2.Minimum;
            }
            if (nAmount2.Value > nAmount2.Maximum)
            {
                nAmount2.Value = nAmount2.Maximum;
            }
            sAmount2.Value = (int)nAmount2.Value;
            FinishTokenUpdate();
        }
        private void sAmount2_ValueChanged(object sender, EventArgs e)
        {
            if (sAmount2.Value < sAmount2.Minimum)
            {
                sAmount2.Value = sAmount2.Minimum;
            }
            if (sAmount2.Value > sAmount2.Maximum)
            {
                sAmount2.Value = sAmount2.Maximum;
            }
            nAmount2.Value = sAmount2.Value;
            FinishTokenUpdate();
        }
        private void nAmount3_ValueChanged(object sender, EventArgs e)
        {
            if (nAmount3.Value < nAmount3.Minimum)
            {
                nAmount3.Value = nAmount3.Minimum;
            }
            if (nAmount3.Value > nAmount3.Maximum)
            {
                nAmount3.Value = nAmount3.Maximum;
            }
            sAmount3.Value = (int)nAmount3.Value;
            FinishTokenUpdate();
        }
        private void sAmount3_ValueChanged(object sender, EventArgs e)
        {
            if (sAmount3.Value < sAmount3.Minimum)
            {
                sAmount3.Value = sAmount3.Minimum;
            }
            if (sAmount3.Value > sAmount3.Maximum)
            {
                sAmount3.Value = sAmount3.Maximum;
            }
            nAmount3.Value = sAmount3.Value;
            FinishTokenUpdate();
        }
        /// <summary>
        /// No clamping happens here. nAmount5 accepts only -180 to 180, so an angle outside that
        /// range would make the assignment throw.
        /// </summary>
        private void sAmount5_Changed(object sender, EventArgs e)
        {
            nAmount5.Value = sAmount5.Value;

            FinishTokenUpdate();
        }
        /// <summary>
        /// Writing the angle chooser fires sAmount5_Changed when the value changes. That handler
        /// copies the same value back, which ends the loop.
        /// </summary>
        private void nAmount5_ValueChanged(object sender, EventArgs e)
        {
            if (nAmount5.Value < nAmount5.Minimum)
            {
                nAmount5.Value = nAmount5.Minimum;
            }
            if (nAmount5.Value > nAmount5.Maximum)
            {
                nAmount5.Value = nAmount5.Maximum;
            }
            sAmount5.Value = (int)nAmount5.Value;
            FinishTokenUpdate();
        }
        private void nAmount4_ValueChanged(object sender, EventArgs e)
        {
            if (nAmount4.Value < nAmount4.Minimum)
            {
                nAmount4.Value = nAmount4.Minimum;
            }
            if (nAmount4.Value > nAmount4.Maximum)
            {
                nAmount4.Value = nAmount4.Maximum;
            }
            sAmount4.Value = (int)nAmount4.Value;
            FinishTokenUpdate();
        }
        private void sAmount4_ValueChanged(object sender, EventArgs e)
        {
            if (sAmount4.Value < sAmount4.Minimum)
            {
                sAmount4.Value = sAmount4.Minimum;
            }
            if (sAmount4.Value > sAmount4.Maximum)
            {
                sAmount4.Value = sAmount4.Maximum;
            }
            nAmount4.Value = sAmount4.Value;
            FinishTokenUpdate();
        }
        private void nAmount6_ValueChanged(object sender, EventArgs e)
        {
            if (nAmount6.Value < nAmount6.Minimum)
            {
                nAmount6.Value = nAmount6.Minimum;
            }
            if (nAmount6.Value > nAmount6.Maximum)
            {
                nAmount6.Value = nAmount6.Maximum;
            }
            sAmount6.Value = (int)nAmount6.Value;
            FinishTokenUpdate();
        }
        private void sAmount6_ValueChanged(object sender, EventArgs e)
        {
            if (sAmount6.Value < sAmount6.Minimum)
            {
                sAmount6.Value = sAmount6.Minimum;
            }
            if (sAmount6.Value > sAmount6.Maximum)
            {
                sAmount6.Value = sAmount6.Maximum;
            }
            nAmount6.Value = sAmount6.Value;
            FinishTokenUpdate();
        }
        /// <summary>
        /// FinishTokenUpdate runs before DialogResult is set, so the token reflects the final
        /// control state when the dialog closes with OK.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            FinishTokenUpdate();
            this.DialogResult = DialogResult.OK;

            this.Close();
        }
        /// <summary>
        /// The Cancel result comes from the designer, which sets buttonCancel.DialogResult and
        /// makes the button the form's CancelButton. This method only closes the form.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The numeric boxes are set first, and each change passes on to its slider through the
        /// handlers. The slider assignments that follow then match already and raise no event. For
        /// example, if amount4 was 200, setting nAmount4 to 98 moves sAmount4 to 98, and the later
        /// sAmount4 assignment does nothing.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            nAmount1.Value = 5;
            nAmount2.Value = 5;
            nAmount3.Value = 50;
            nAmount4.Value = 98;
            nAmount5.Value = 0;
            nAmount6.Value = 100;
            sAmount1.Value = 5;
            sAmount2.Value = 5;
            sAmount3.Value = 50;
            sAmount4.Value = 98;
            sAmount5.Value = 0;
            sAmount6.Value = 100;
            checkBox1.Checked = false;
            checkBox2.Checked = false;
            // Checking checkBox3 triggers its handler, which clears checkBox4. The explicit false
            // on the next line then confirms that state.
            checkBox3.Checked = true;
            checkBox4.Checked = false;
            checkBox5.Checked = false;
            checkBox6.Checked = false;
            ((SpiroGraphConfigToken)EffectToken).amount1 = (int)nAmount1.Value;
            ((SpiroGraphConfigToken)EffectToken).amount2 = (int)nAmount2.Value;
            ((SpiroGraphConfigToken)EffectToken).amount3 = (int)nAmount3.Value;
            ((SpiroGraphConfigToken)EffectToken).amount4 = (int)nAmount4.Value;
            ((SpiroGraphConfigToken)EffectToken).amount5 = (int)nAmount5.Value;
            ((SpiroGraphConfigToken)EffectToken).amount6 = (int)nAmount6.Value;
            ((SpiroGraphConfigToken)EffectToken).checkb1 = checkBox1.Checked;
            ((SpiroGraphConfigToken)EffectToken).checkb2 = checkBox2.Checked;
            ((SpiroGraphConfigToken)EffectToken).checkb3 = checkBox3.Checked;
            ((SpiroGraphConfigToken)EffectToken).checkb4 = checkBox4.Checked;
            ((SpiroGraphConfigToken)EffectToken).checkb5 = checkBox5.Checked;
            ((SpiroGraphConfigToken)EffectToken).checkb6 = checkBox6.Checked;
            // The token fields were already written directly from the controls just above, before
            // this final notification.
            FinishTokenUpdate();
        }

        /// <summary>
        /// Only the checked transition clears the partner. Unchecking box 1 leaves box 2 alone, so
        /// both boxes can be off together. Clearing checkBox2 here fires checkBox2's handler, which
        /// just calls FinishTokenUpdate.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                checkBox2.Checked = false;
            }
            FinishTokenUpdate();
        }

        /// <summary>
        /// This is the mirror of checkBox1_CheckedChanged. It keeps 1 and 2 from being checked at
        /// the same time.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked)
            {
                checkBox1.Checked = false;
            }
            FinishTokenUpdate();
        }

        /// <summary>
        /// Boxes 3 and 4 exclude each other the same way as 1 and 2. Unchecking either one never
        /// re-checks the other.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox3.Checked)
            {
                checkBox4.Checked = false;
            }
            FinishTokenUpdate();
        }

        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox4.Checked)
            {
                checkBox3.Checked = false;
            }
            FinishTokenUpdate();
        }

        /// <summary>
        /// Boxes 5 and 6 are independent and have no partner to clear.
        /// </summary>
        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            FinishTokenUpdate();
        }

        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            FinishTokenUpdate();
        }

        /// <summary>
        /// Setting nAmount1 fires its handler when the value changes, and that already moves
        /// sAmount1 to 5. The slider line then changes nothing, and FinishTokenUpdate runs once
        /// more here.
        /// </summary>
        private void rst1_Click(object sender, EventArgs e)
        {
            nAmount1.Value = 5;
            sAmount1.Value = 5;
            FinishTokenUpdate();
        }

        private void rst2_Click(object sender, EventArgs e)
        {
            nAmount2.Value = 5;
            sAmount2.Value = 5;
            FinishTokenUpdate();
        }

        private void rst3_Click(object sender, EventArgs e)
        {
            nAmount3.Value = 50;
            sAmount3.Value = 50;
            FinishTokenUpdate();
        }

        private void rst4_Click(object sender, EventArgs e)
        {
            nAmount4.Value = 98;
            sAmount4.Value = 98;
            FinishTokenUpdate();
        }

        /// <summary>
        /// If the angle is already 0, neither assignment raises an event, and only the call below
        /// reports the reset.
        /// </summary>
        private void rst5_Click(object sender, EventArgs e)
        {
            nAmount5.Value = 0;
            sAmount5.Value = 0;
            FinishTokenUpdate();
        }

        /// <summary>
        /// Restores the default of 100 for the sixth pair, which has the range 1–300. Setting the
        /// numeric box first moves the slider through the handlers.
        /// </summary>
        private void rst6_Click(object sender, EventArgs e)
        {
            nAmount6.Value = 100;
            sAmount6.Value = 100;
            FinishTokenUpdate();
        }
    }
}
