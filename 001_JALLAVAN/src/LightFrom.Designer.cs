namespace JALLAVAN
{
    partial class LightFrom
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LightFrom));
            this.imageButtontip = new Common.ImageButton();
            this.BtnSetColor = new Common.ImageButton();
            this.BtnMode9 = new Common.ImageButton();
            this.BtnMode8 = new Common.ImageButton();
            this.BtnMode7 = new Common.ImageButton();
            this.BtnMode6 = new Common.ImageButton();
            this.BtnMode5 = new Common.ImageButton();
            this.BtnMode4 = new Common.ImageButton();
            this.BtnMode3 = new Common.ImageButton();
            this.BtnMode2 = new Common.ImageButton();
            this.BtnMode1 = new Common.ImageButton();
            this.imageButton11 = new Common.ImageButton();
            this.pictureBoxEx1 = new Common.PictureBoxEx();
            this.groupBoxspeed = new System.Windows.Forms.GroupBox();
            this.radiospeed4 = new System.Windows.Forms.RadioButton();
            this.radiospeed3 = new System.Windows.Forms.RadioButton();
            this.radiospeed2 = new System.Windows.Forms.RadioButton();
            this.radiospeed1 = new System.Windows.Forms.RadioButton();
            this.groupBoxlightlv = new System.Windows.Forms.GroupBox();
            this.radiolight4 = new System.Windows.Forms.RadioButton();
            this.radiolight3 = new System.Windows.Forms.RadioButton();
            this.radiolight1 = new System.Windows.Forms.RadioButton();
            this.radiolight2 = new System.Windows.Forms.RadioButton();
            this.labelShowTip = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtontip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnSetColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnMode9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnMode8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnMode7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnMode6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnMode5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnMode4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnMode3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnMode2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnMode1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEx1)).BeginInit();
            this.groupBoxspeed.SuspendLayout();
            this.groupBoxlightlv.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageButtontip
            // 
            this.imageButtontip.action = 0;
            this.imageButtontip.BackColor = System.Drawing.Color.Transparent;
            this.imageButtontip.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imageButtontip.DownImage = null;
            this.imageButtontip.flag = 0;
            this.imageButtontip.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.imageButtontip.ForeColor = System.Drawing.Color.White;
            this.imageButtontip.HoverImage = null;
            this.imageButtontip.id = 0;
            this.imageButtontip.IsSmall = false;
            this.imageButtontip.Location = new System.Drawing.Point(17, 102);
            this.imageButtontip.Name = "imageButtontip";
            this.imageButtontip.NormalImage = global::JALLAVAN.Properties.Resources.右边_共用主题框;
            this.imageButtontip.Size = new System.Drawing.Size(101, 27);
            this.imageButtontip.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imageButtontip.TabIndex = 146;
            this.imageButtontip.TabStop = false;
            this.imageButtontip.temptag = ((byte)(0));
            this.imageButtontip.Text = "灯光设置";
            this.imageButtontip.ToolTipText = null;
            this.imageButtontip.value = 0;
            // 
            // BtnSetColor
            // 
            this.BtnSetColor.action = 0;
            this.BtnSetColor.BackColor = System.Drawing.Color.Transparent;
            this.BtnSetColor.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnSetColor.DownImage = global::JALLAVAN.Properties.Resources.小_红按钮_100;
            this.BtnSetColor.flag = 0;
            this.BtnSetColor.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSetColor.ForeColor = System.Drawing.Color.White;
            this.BtnSetColor.HoverImage = global::JALLAVAN.Properties.Resources.小_白按钮_100;
            this.BtnSetColor.id = 0;
            this.BtnSetColor.IsSmall = false;
            this.BtnSetColor.Location = new System.Drawing.Point(41, 586);
            this.BtnSetColor.Name = "BtnSetColor";
            this.BtnSetColor.NormalImage = global::JALLAVAN.Properties.Resources.小_原按钮_100;
            this.BtnSetColor.Size = new System.Drawing.Size(100, 28);
            this.BtnSetColor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.BtnSetColor.TabIndex = 145;
            this.BtnSetColor.TabStop = false;
            this.BtnSetColor.temptag = ((byte)(0));
            this.BtnSetColor.Text = "颜色设置";
            this.BtnSetColor.ToolTipText = null;
            this.BtnSetColor.value = 0;
            this.BtnSetColor.Visible = false;
            this.BtnSetColor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnSetColor_MouseClick);
            // 
            // BtnMode9
            // 
            this.BtnMode9.action = 0;
            this.BtnMode9.BackColor = System.Drawing.Color.Transparent;
            this.BtnMode9.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnMode9.DownImage = null;
            this.BtnMode9.flag = 0;
            this.BtnMode9.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.BtnMode9.ForeColor = System.Drawing.Color.White;
            this.BtnMode9.HoverImage = null;
            this.BtnMode9.id = 0;
            this.BtnMode9.IsSmall = false;
            this.BtnMode9.Location = new System.Drawing.Point(37, 370);
            this.BtnMode9.Name = "BtnMode9";
            this.BtnMode9.NormalImage = global::JALLAVAN.Properties.Resources.灯设置_底框2;
            this.BtnMode9.Size = new System.Drawing.Size(224, 28);
            this.BtnMode9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.BtnMode9.TabIndex = 144;
            this.BtnMode9.TabStop = false;
            this.BtnMode9.temptag = ((byte)(0));
            this.BtnMode9.Text = "漂流碰撞模式";
            this.BtnMode9.ToolTipText = null;
            this.BtnMode9.value = 8;
            this.BtnMode9.Click += new System.EventHandler(this.BtnMode1_Click);
            // 
            // BtnMode8
            // 
            this.BtnMode8.action = 0;
            this.BtnMode8.BackColor = System.Drawing.Color.Transparent;
            this.BtnMode8.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnMode8.DownImage = null;
            this.BtnMode8.flag = 0;
            this.BtnMode8.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.BtnMode8.ForeColor = System.Drawing.Color.White;
            this.BtnMode8.HoverImage = null;
            this.BtnMode8.id = 0;
            this.BtnMode8.IsSmall = false;
            this.BtnMode8.Location = new System.Drawing.Point(37, 342);
            this.BtnMode8.Name = "BtnMode8";
            this.BtnMode8.NormalImage = global::JALLAVAN.Properties.Resources.灯设置_底框2;
            this.BtnMode8.Size = new System.Drawing.Size(224, 28);
            this.BtnMode8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.BtnMode8.TabIndex = 143;
            this.BtnMode8.TabStop = false;
            this.BtnMode8.temptag = ((byte)(0));
            this.BtnMode8.Text = "按键激光模式";
            this.BtnMode8.ToolTipText = null;
            this.BtnMode8.value = 7;
            this.BtnMode8.Click += new System.EventHandler(this.BtnMode1_Click);
            // 
            // BtnMode7
            // 
            this.BtnMode7.action = 0;
            this.BtnMode7.BackColor = System.Drawing.Color.Transparent;
            this.BtnMode7.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnMode7.DownImage = null;
            this.BtnMode7.flag = 0;
            this.BtnMode7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.BtnMode7.ForeColor = System.Drawing.Color.White;
            this.BtnMode7.HoverImage = null;
            this.BtnMode7.id = 0;
            this.BtnMode7.IsSmall = false;
            this.BtnMode7.Location = new System.Drawing.Point(37, 314);
            this.BtnMode7.Name = "BtnMode7";
            this.BtnMode7.NormalImage = global::JALLAVAN.Properties.Resources.灯设置_底框2;
            this.BtnMode7.Size = new System.Drawing.Size(224, 28);
            this.BtnMode7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.BtnMode7.TabIndex = 142;
            this.BtnMode7.TabStop = false;
            this.BtnMode7.temptag = ((byte)(0));
            this.BtnMode7.Text = "随机呼吸模式";
            this.BtnMode7.ToolTipText = null;
            this.BtnMode7.value = 6;
            this.BtnMode7.Click += new System.EventHandler(this.BtnMode1_Click);
            // 
            // BtnMode6
            // 
            this.BtnMode6.action = 0;
            this.BtnMode6.BackColor = System.Drawing.Color.Transparent;
            this.BtnMode6.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnMode6.DownImage = null;
            this.BtnMode6.flag = 0;
            this.BtnMode6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.BtnMode6.ForeColor = System.Drawing.Color.White;
            this.BtnMode6.HoverImage = null;
            this.BtnMode6.id = 0;
            this.BtnMode6.IsSmall = false;
            this.BtnMode6.Location = new System.Drawing.Point(37, 286);
            this.BtnMode6.Name = "BtnMode6";
            this.BtnMode6.NormalImage = global::JALLAVAN.Properties.Resources.灯设置_底框2;
            this.BtnMode6.Size = new System.Drawing.Size(224, 28);
            this.BtnMode6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.BtnMode6.TabIndex = 141;
            this.BtnMode6.TabStop = false;
            this.BtnMode6.temptag = ((byte)(0));
            this.BtnMode6.Text = "单键点亮模式";
            this.BtnMode6.ToolTipText = null;
            this.BtnMode6.value = 5;
            this.BtnMode6.Click += new System.EventHandler(this.BtnMode1_Click);
            // 
            // BtnMode5
            // 
            this.BtnMode5.action = 0;
            this.BtnMode5.BackColor = System.Drawing.Color.Transparent;
            this.BtnMode5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnMode5.DownImage = null;
            this.BtnMode5.flag = 0;
            this.BtnMode5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.BtnMode5.ForeColor = System.Drawing.Color.White;
            this.BtnMode5.HoverImage = null;
            this.BtnMode5.id = 0;
            this.BtnMode5.IsSmall = false;
            this.BtnMode5.Location = new System.Drawing.Point(37, 258);
            this.BtnMode5.Name = "BtnMode5";
            this.BtnMode5.NormalImage = global::JALLAVAN.Properties.Resources.灯设置_底框2;
            this.BtnMode5.Size = new System.Drawing.Size(224, 28);
            this.BtnMode5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.BtnMode5.TabIndex = 140;
            this.BtnMode5.TabStop = false;
            this.BtnMode5.temptag = ((byte)(0));
            this.BtnMode5.Text = "全键交替呼吸模式";
            this.BtnMode5.ToolTipText = null;
            this.BtnMode5.value = 4;
            this.BtnMode5.Click += new System.EventHandler(this.BtnMode1_Click);
            // 
            // BtnMode4
            // 
            this.BtnMode4.action = 0;
            this.BtnMode4.BackColor = System.Drawing.Color.Transparent;
            this.BtnMode4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnMode4.DownImage = null;
            this.BtnMode4.flag = 0;
            this.BtnMode4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.BtnMode4.ForeColor = System.Drawing.Color.White;
            this.BtnMode4.HoverImage = null;
            this.BtnMode4.id = 0;
            this.BtnMode4.IsSmall = false;
            this.BtnMode4.Location = new System.Drawing.Point(37, 230);
            this.BtnMode4.Name = "BtnMode4";
            this.BtnMode4.NormalImage = global::JALLAVAN.Properties.Resources.灯设置_底框2;
            this.BtnMode4.Size = new System.Drawing.Size(224, 28);
            this.BtnMode4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.BtnMode4.TabIndex = 139;
            this.BtnMode4.TabStop = false;
            this.BtnMode4.temptag = ((byte)(0));
            this.BtnMode4.Text = "自定义灯光模式";
            this.BtnMode4.ToolTipText = null;
            this.BtnMode4.value = 3;
            this.BtnMode4.Click += new System.EventHandler(this.BtnMode1_Click);
            // 
            // BtnMode3
            // 
            this.BtnMode3.action = 0;
            this.BtnMode3.BackColor = System.Drawing.Color.Transparent;
            this.BtnMode3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnMode3.DownImage = null;
            this.BtnMode3.flag = 0;
            this.BtnMode3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.BtnMode3.ForeColor = System.Drawing.Color.White;
            this.BtnMode3.HoverImage = null;
            this.BtnMode3.id = 0;
            this.BtnMode3.IsSmall = false;
            this.BtnMode3.Location = new System.Drawing.Point(37, 202);
            this.BtnMode3.Name = "BtnMode3";
            this.BtnMode3.NormalImage = global::JALLAVAN.Properties.Resources.灯设置_底框2;
            this.BtnMode3.Size = new System.Drawing.Size(224, 28);
            this.BtnMode3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.BtnMode3.TabIndex = 138;
            this.BtnMode3.TabStop = false;
            this.BtnMode3.temptag = ((byte)(0));
            this.BtnMode3.Text = "螺旋跑灯模式";
            this.BtnMode3.ToolTipText = null;
            this.BtnMode3.value = 2;
            this.BtnMode3.Click += new System.EventHandler(this.BtnMode1_Click);
            // 
            // BtnMode2
            // 
            this.BtnMode2.action = 0;
            this.BtnMode2.BackColor = System.Drawing.Color.Transparent;
            this.BtnMode2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnMode2.DownImage = null;
            this.BtnMode2.flag = 0;
            this.BtnMode2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.BtnMode2.ForeColor = System.Drawing.Color.White;
            this.BtnMode2.HoverImage = null;
            this.BtnMode2.id = 0;
            this.BtnMode2.IsSmall = false;
            this.BtnMode2.Location = new System.Drawing.Point(37, 174);
            this.BtnMode2.Name = "BtnMode2";
            this.BtnMode2.NormalImage = global::JALLAVAN.Properties.Resources.灯设置_底框2;
            this.BtnMode2.Size = new System.Drawing.Size(224, 28);
            this.BtnMode2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.BtnMode2.TabIndex = 137;
            this.BtnMode2.TabStop = false;
            this.BtnMode2.temptag = ((byte)(0));
            this.BtnMode2.Text = "全键常亮模式";
            this.BtnMode2.ToolTipText = null;
            this.BtnMode2.value = 1;
            this.BtnMode2.Click += new System.EventHandler(this.BtnMode1_Click);
            // 
            // BtnMode1
            // 
            this.BtnMode1.action = 0;
            this.BtnMode1.BackColor = System.Drawing.Color.Transparent;
            this.BtnMode1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnMode1.DownImage = null;
            this.BtnMode1.flag = 0;
            this.BtnMode1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.BtnMode1.ForeColor = System.Drawing.Color.White;
            this.BtnMode1.HoverImage = null;
            this.BtnMode1.id = 0;
            this.BtnMode1.IsSmall = false;
            this.BtnMode1.Location = new System.Drawing.Point(37, 146);
            this.BtnMode1.Name = "BtnMode1";
            this.BtnMode1.NormalImage = global::JALLAVAN.Properties.Resources.灯设置_底框2;
            this.BtnMode1.Size = new System.Drawing.Size(224, 28);
            this.BtnMode1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.BtnMode1.TabIndex = 136;
            this.BtnMode1.TabStop = false;
            this.BtnMode1.temptag = ((byte)(0));
            this.BtnMode1.Text = "关闭灯光";
            this.BtnMode1.ToolTipText = null;
            this.BtnMode1.value = 0;
            this.BtnMode1.Click += new System.EventHandler(this.BtnMode1_Click);
            // 
            // imageButton11
            // 
            this.imageButton11.action = 0;
            this.imageButton11.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imageButton11.DownImage = global::JALLAVAN.Properties.Resources.小_红按钮_100;
            this.imageButton11.flag = 0;
            this.imageButton11.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.imageButton11.ForeColor = System.Drawing.Color.White;
            this.imageButton11.HoverImage = global::JALLAVAN.Properties.Resources.小_白按钮_100;
            this.imageButton11.id = 0;
            this.imageButton11.IsSmall = false;
            this.imageButton11.Location = new System.Drawing.Point(98, 586);
            this.imageButton11.Name = "imageButton11";
            this.imageButton11.NormalImage = global::JALLAVAN.Properties.Resources.小_原按钮_100;
            this.imageButton11.Size = new System.Drawing.Size(100, 28);
            this.imageButton11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imageButton11.TabIndex = 134;
            this.imageButton11.TabStop = false;
            this.imageButton11.temptag = ((byte)(0));
            this.imageButton11.Text = "切换";
            this.imageButton11.ToolTipText = null;
            this.imageButton11.value = 0;
            this.imageButton11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.imageButton11_MouseDown);
            // 
            // pictureBoxEx1
            // 
            this.pictureBoxEx1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxEx1.DownImage = null;
            this.pictureBoxEx1.HoverBackColor = System.Drawing.Color.Empty;
            this.pictureBoxEx1.HoverImage = global::JALLAVAN.Properties.Resources.KG610CloseHover;
            this.pictureBoxEx1.Image = global::JALLAVAN.Properties.Resources.KG610CloseNormal;
            this.pictureBoxEx1.IsSmall = false;
            this.pictureBoxEx1.LeaveBackColor = System.Drawing.Color.Empty;
            this.pictureBoxEx1.Location = new System.Drawing.Point(17, 18);
            this.pictureBoxEx1.Name = "pictureBoxEx1";
            this.pictureBoxEx1.NormalImage = global::JALLAVAN.Properties.Resources.KG610CloseNormal;
            this.pictureBoxEx1.Size = new System.Drawing.Size(19, 19);
            this.pictureBoxEx1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxEx1.TabIndex = 133;
            this.pictureBoxEx1.TabStop = false;
            this.pictureBoxEx1.ToolTipText = null;
            this.pictureBoxEx1.Click += new System.EventHandler(this.pictureBoxEx1_Click);
            // 
            // groupBoxspeed
            // 
            this.groupBoxspeed.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxspeed.Controls.Add(this.radiospeed4);
            this.groupBoxspeed.Controls.Add(this.radiospeed3);
            this.groupBoxspeed.Controls.Add(this.radiospeed2);
            this.groupBoxspeed.Controls.Add(this.radiospeed1);
            this.groupBoxspeed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.groupBoxspeed.ForeColor = System.Drawing.Color.White;
            this.groupBoxspeed.Location = new System.Drawing.Point(152, 410);
            this.groupBoxspeed.Name = "groupBoxspeed";
            this.groupBoxspeed.Size = new System.Drawing.Size(110, 138);
            this.groupBoxspeed.TabIndex = 147;
            this.groupBoxspeed.TabStop = false;
            this.groupBoxspeed.Text = "速度";
            // 
            // radiospeed4
            // 
            this.radiospeed4.AutoSize = true;
            this.radiospeed4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.radiospeed4.Location = new System.Drawing.Point(10, 107);
            this.radiospeed4.Name = "radiospeed4";
            this.radiospeed4.Size = new System.Drawing.Size(57, 21);
            this.radiospeed4.TabIndex = 3;
            this.radiospeed4.TabStop = true;
            this.radiospeed4.Tag = "3";
            this.radiospeed4.Text = "速度4";
            this.radiospeed4.UseVisualStyleBackColor = true;
            this.radiospeed4.CheckedChanged += new System.EventHandler(this.radiospeed1_CheckedChanged);
            this.radiospeed4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LightFrom_KeyDown);
            // 
            // radiospeed3
            // 
            this.radiospeed3.AutoSize = true;
            this.radiospeed3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.radiospeed3.Location = new System.Drawing.Point(10, 78);
            this.radiospeed3.Name = "radiospeed3";
            this.radiospeed3.Size = new System.Drawing.Size(57, 21);
            this.radiospeed3.TabIndex = 2;
            this.radiospeed3.TabStop = true;
            this.radiospeed3.Tag = "2";
            this.radiospeed3.Text = "速度3";
            this.radiospeed3.UseVisualStyleBackColor = true;
            this.radiospeed3.CheckedChanged += new System.EventHandler(this.radiospeed1_CheckedChanged);
            this.radiospeed3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LightFrom_KeyDown);
            // 
            // radiospeed2
            // 
            this.radiospeed2.AutoSize = true;
            this.radiospeed2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.radiospeed2.Location = new System.Drawing.Point(10, 49);
            this.radiospeed2.Name = "radiospeed2";
            this.radiospeed2.Size = new System.Drawing.Size(57, 21);
            this.radiospeed2.TabIndex = 1;
            this.radiospeed2.TabStop = true;
            this.radiospeed2.Tag = "1";
            this.radiospeed2.Text = "速度2";
            this.radiospeed2.UseVisualStyleBackColor = true;
            this.radiospeed2.CheckedChanged += new System.EventHandler(this.radiospeed1_CheckedChanged);
            this.radiospeed2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LightFrom_KeyDown);
            // 
            // radiospeed1
            // 
            this.radiospeed1.AutoSize = true;
            this.radiospeed1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.radiospeed1.Location = new System.Drawing.Point(10, 20);
            this.radiospeed1.Name = "radiospeed1";
            this.radiospeed1.Size = new System.Drawing.Size(57, 21);
            this.radiospeed1.TabIndex = 0;
            this.radiospeed1.TabStop = true;
            this.radiospeed1.Tag = "0";
            this.radiospeed1.Text = "速度1";
            this.radiospeed1.UseVisualStyleBackColor = true;
            this.radiospeed1.CheckedChanged += new System.EventHandler(this.radiospeed1_CheckedChanged);
            this.radiospeed1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LightFrom_KeyDown);
            // 
            // groupBoxlightlv
            // 
            this.groupBoxlightlv.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxlightlv.Controls.Add(this.radiolight4);
            this.groupBoxlightlv.Controls.Add(this.radiolight3);
            this.groupBoxlightlv.Controls.Add(this.radiolight1);
            this.groupBoxlightlv.Controls.Add(this.radiolight2);
            this.groupBoxlightlv.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.groupBoxlightlv.ForeColor = System.Drawing.Color.White;
            this.groupBoxlightlv.Location = new System.Drawing.Point(36, 410);
            this.groupBoxlightlv.Name = "groupBoxlightlv";
            this.groupBoxlightlv.Size = new System.Drawing.Size(110, 138);
            this.groupBoxlightlv.TabIndex = 148;
            this.groupBoxlightlv.TabStop = false;
            this.groupBoxlightlv.Text = "亮度";
            // 
            // radiolight4
            // 
            this.radiolight4.AutoSize = true;
            this.radiolight4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.radiolight4.Location = new System.Drawing.Point(9, 107);
            this.radiolight4.Name = "radiolight4";
            this.radiolight4.Size = new System.Drawing.Size(57, 21);
            this.radiolight4.TabIndex = 7;
            this.radiolight4.TabStop = true;
            this.radiolight4.Tag = "3";
            this.radiolight4.Text = "亮度4";
            this.radiolight4.UseVisualStyleBackColor = true;
            this.radiolight4.CheckedChanged += new System.EventHandler(this.radiolight1_CheckedChanged);
            this.radiolight4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LightFrom_KeyDown);
            // 
            // radiolight3
            // 
            this.radiolight3.AutoSize = true;
            this.radiolight3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.radiolight3.Location = new System.Drawing.Point(9, 78);
            this.radiolight3.Name = "radiolight3";
            this.radiolight3.Size = new System.Drawing.Size(57, 21);
            this.radiolight3.TabIndex = 6;
            this.radiolight3.TabStop = true;
            this.radiolight3.Tag = "2";
            this.radiolight3.Text = "亮度3";
            this.radiolight3.UseVisualStyleBackColor = true;
            this.radiolight3.CheckedChanged += new System.EventHandler(this.radiolight1_CheckedChanged);
            this.radiolight3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LightFrom_KeyDown);
            // 
            // radiolight1
            // 
            this.radiolight1.AutoSize = true;
            this.radiolight1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.radiolight1.Location = new System.Drawing.Point(9, 20);
            this.radiolight1.Name = "radiolight1";
            this.radiolight1.Size = new System.Drawing.Size(57, 21);
            this.radiolight1.TabIndex = 4;
            this.radiolight1.TabStop = true;
            this.radiolight1.Tag = "0";
            this.radiolight1.Text = "亮度1";
            this.radiolight1.UseVisualStyleBackColor = true;
            this.radiolight1.CheckedChanged += new System.EventHandler(this.radiolight1_CheckedChanged);
            this.radiolight1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LightFrom_KeyDown);
            // 
            // radiolight2
            // 
            this.radiolight2.AutoSize = true;
            this.radiolight2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.radiolight2.Location = new System.Drawing.Point(9, 49);
            this.radiolight2.Name = "radiolight2";
            this.radiolight2.Size = new System.Drawing.Size(57, 21);
            this.radiolight2.TabIndex = 5;
            this.radiolight2.TabStop = true;
            this.radiolight2.Tag = "1";
            this.radiolight2.Text = "亮度2";
            this.radiolight2.UseVisualStyleBackColor = true;
            this.radiolight2.CheckedChanged += new System.EventHandler(this.radiolight1_CheckedChanged);
            this.radiolight2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LightFrom_KeyDown);
            // 
            // labelShowTip
            // 
            this.labelShowTip.BackColor = System.Drawing.Color.Transparent;
            this.labelShowTip.ForeColor = System.Drawing.Color.White;
            this.labelShowTip.Location = new System.Drawing.Point(45, 2);
            this.labelShowTip.Name = "labelShowTip";
            this.labelShowTip.Size = new System.Drawing.Size(238, 97);
            this.labelShowTip.TabIndex = 149;
            this.labelShowTip.Text = "l";
            this.labelShowTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelShowTip.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Other_MouseDown);
            // 
            // LightFrom
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.BackgroundImage = global::JALLAVAN.Properties.Resources.灯设置底框;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(293, 661);
            this.Controls.Add(this.labelShowTip);
            this.Controls.Add(this.groupBoxlightlv);
            this.Controls.Add(this.groupBoxspeed);
            this.Controls.Add(this.imageButtontip);
            this.Controls.Add(this.BtnSetColor);
            this.Controls.Add(this.BtnMode9);
            this.Controls.Add(this.BtnMode8);
            this.Controls.Add(this.BtnMode7);
            this.Controls.Add(this.BtnMode6);
            this.Controls.Add(this.BtnMode5);
            this.Controls.Add(this.BtnMode4);
            this.Controls.Add(this.BtnMode3);
            this.Controls.Add(this.BtnMode2);
            this.Controls.Add(this.BtnMode1);
            this.Controls.Add(this.imageButton11);
            this.Controls.Add(this.pictureBoxEx1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(293, 661);
            this.MinimumSize = new System.Drawing.Size(293, 661);
            this.Name = "LightFrom";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Other";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LightFrom_FormClosing);
            this.Load += new System.EventHandler(this.Other_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LightFrom_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Other_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.imageButtontip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnSetColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnMode9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnMode8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnMode7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnMode6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnMode5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnMode4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnMode3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnMode2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnMode1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEx1)).EndInit();
            this.groupBoxspeed.ResumeLayout(false);
            this.groupBoxspeed.PerformLayout();
            this.groupBoxlightlv.ResumeLayout(false);
            this.groupBoxlightlv.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Common.ImageButton BtnMode9;
        private Common.ImageButton BtnMode8;
        private Common.ImageButton BtnMode7;
        private Common.ImageButton BtnMode6;
        private Common.ImageButton BtnMode5;
        private Common.ImageButton BtnMode4;
        private Common.ImageButton BtnMode3;
        private Common.ImageButton BtnMode2;
        private Common.ImageButton BtnMode1;
        private Common.ImageButton imageButton11;
        private Common.PictureBoxEx pictureBoxEx1;
        private Common.ImageButton BtnSetColor;
        private Common.ImageButton imageButtontip;
        private System.Windows.Forms.GroupBox groupBoxspeed;
        private System.Windows.Forms.GroupBox groupBoxlightlv;
        private System.Windows.Forms.RadioButton radiospeed4;
        private System.Windows.Forms.RadioButton radiospeed3;
        private System.Windows.Forms.RadioButton radiospeed2;
        private System.Windows.Forms.RadioButton radiospeed1;
        private System.Windows.Forms.RadioButton radiolight4;
        private System.Windows.Forms.RadioButton radiolight3;
        private System.Windows.Forms.RadioButton radiolight2;
        private System.Windows.Forms.RadioButton radiolight1;
        private System.Windows.Forms.Label labelShowTip;
    }
}
