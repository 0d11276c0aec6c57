/*
 * Runs a Windows shutdown, restart or log-off command when a clock shown on screen reaches a time
 * the user typed. Timer1 keeps Label2 showing the current time. Each action button checks that a
 * target time has been entered, then starts its own timer (Timer2, Timer3 or Timer4). On every
 * tick that timer compares Label2's text with TextBox1's text as plain strings; on a match it runs
 * the shutdown command and closes the form. Abort stops all three timers and restores the buttons.
 * Hide moves the window to the tray icon, and double-clicking the icon restores it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Auto_Shutdown_v2.My.Resources;

namespace Auto_Shutdown_v2
{
    /// <summary>
    /// Each control lives in a private field behind an internal property. The setters of
    /// event-bearing controls attach the handler, so the assignments in InitializeComponent are
    /// what connect every Click and Tick event.
    /// </summary>
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class Form1 : Form
    {

        [DebuggerNonUserCode()]
        public Form1()
        {
            // Load is attached directly because the form has no wrapping property. The call that
            // follows creates the controls, and their property setters wire up the remaining
            // handlers.
            Load += Form1_Load;
            InitializeComponent();
        }

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The try/finally makes base.Dispose run even if disposing the container throws.
            try
            {
                // components owns the four timers and the NotifyIcon, because they were
                // constructed with it. Disposing the container stops the timers and removes the
                // tray icon.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.PictureBox1 = new PictureBox();
            this.GroupBox1 = new GroupBox();
            this.Label5 = new Label();
            this.TextBox1 = new TextBox();
            this.Label4 = new Label();
            this.Label3 = new Label();
            this.Label2 = new Label();
            this.Label1 = new Label();
            this.Timer1 = new Timer(components);
            this.Button1 = new Button();
            this.Button2 = new Button();
            this.Button3 = new Button();
            this.Button4 = new Button();
            this.Button5 = new Button();
            this.Button6 = new Button();
            this.Button7 = new Button();
            this.Timer2 = new Timer(components);
            this.Timer3 = new Timer(components);
            this.Timer4 = new Timer(components);
            this.NotifyIcon1 = new NotifyIcon(components);
            this.Label6 = new Label();
            ((System.ComponentModel.ISupportInitialize)this.PictureBox1).BeginInit();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PictureBox1
            // 
            this.PictureBox1.BackgroundImage = (Image)resources.GetObject("PictureBox1.BackgroundImage");
            this.PictureBox1.BackgroundImageLayout = ImageLayout.Center;
            this.PictureBox1.BorderStyle = BorderStyle.Fixed3D;
            this.PictureBox1.ErrorImage = null;
            this.PictureBox1.InitialImage = null;
            this.PictureBox1.Location = new Point(29, 12);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new Size(382, 96);
            this.PictureBox1.TabIndex = 0;
            this.PictureBox1.TabStop = false;
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.Button7);
            this.GroupBox1.Controls.Add(this.Label5);
            this.GroupBox1.Controls.Add(this.TextBox1);
            this.GroupBox1.Controls.Add(this.Label4);
            this.GroupBox1.Controls.Add(this.Label3);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Controls.Add(this.Label1);
            this.GroupBox1.Font = new System.Drawing.Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.GroupBox1.ForeColor = Color.White;
            this.GroupBox1.Location = new Point(12, 114);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new Size(416, 138);
            this.GroupBox1.TabIndex = 1;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Time";
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Font = new System.Drawing.Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Label5.ForeColor = Color.White;
            this.Label5.Location = new Point(287, 80);
            this.Label5.Name = "Label5";
            this.Label5.Size = new Size(68, 19);
            this.Label5.TabIndex = 7;
            this.Label5.Text = "AM/PM";
            // 
            // TextBox1
            // 
            this.TextBox1.Font = new System.Drawing.Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.TextBox1.Location = new Point(185, 77);
            this.TextBox1.MaxLength = 8;
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Size = new Size(90, 27);
            this.TextBox1.TabIndex = 6;
            this.TextBox1.Text = "00:00:00";
            this.TextBox1.TextAlign = HorizontalAlignment.Center;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Font = new System.Drawing.Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Label4.ForeColor = Color.White;
            this.Label4.Location = new Point(37, 80);
            this.Label4.Name = "Label4";
            this.Label4.Size = new Size(134, 19);
            this.Label4.TabIndex = 5;
            this.Label4.Text = "Custom Set Time:";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Font = new System.Drawing.Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Label3.ForeColor = Color.White;
            this.Label3.Location = new Point(287, 48);
            this.Label3.Name = "Label3";
            this.Label3.Size = new Size(68, 19);
            this.Label3.TabIndex = 4;
            this.Label3.Text = "AM/PM";
            // 
            // Label2
            // 
            this.Label2.BorderStyle = BorderStyle.Fixed3D;
            this.Label2.Font = new System.Drawing.Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Label2.ForeColor = Color.White;
            this.Label2.Location = new Point(185, 43);
            this.Label2.Name = "Label2";
            this.Label2.Size = new Size(90, 28);
            this.Label2.TabIndex = 3;
            this.Label2.Text = "00:00:00";
            this.Label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Label1.ForeColor = Color.White;
            this.Label1.Location = new Point(37, 48);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(107, 19);
            this.Label1.TabIndex = 2;
            this.Label1.Text = "Current Time:";
            // 
            // Button1
            // 
            this.Button1.FlatStyle = FlatStyle.System;
            this.Button1.Font = new System.Drawing.Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Button1.Location = new Point(12, 258);
            this.Button1.Name = "Button1";
            this.Button1.Size = new Size(134, 40);
            this.Button1.TabIndex = 2;
            this.Button1.Text = "Shutdown";
            this.Button1.UseVisualStyleBackColor = true;
            // 
            // Button2
            // 
            this.Button2.FlatStyle = FlatStyle.System;
            this.Button2.Font = new System.Drawing.Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Button2.Location = new Point(153, 258);
            this.Button2.Name = "Button2";
            this.Button2.Size = new Size(134, 40);
            this.Button2.TabIndex = 3;
            this.Button2.Text = "Restart";
            this.Button2.UseVisualStyleBackColor = true;
            // 
            // Button3
            // 
            this.Button3.FlatStyle = FlatStyle.System;
            this.Button3.Font = new System.Drawing.Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Button3.Location = new Point(294, 258);
            this.Button3.Name = "Button3";
            this.Button3.Size = new Size(134, 40);
            this.Button3.TabIndex = 4;
            this.Button3.Text = "Log Off";
            this.Button3.UseVisualStyleBackColor = true;
            // 
            // Button4
            // 
            this.Button4.FlatStyle = FlatStyle.System;
            this.Button4.Font = new System.Drawing.Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Button4.Location = new Point(12, 304);
            this.Button4.Name = "Button4";
            this.Button4.Size = new Size(134, 40);
            this.Button4.TabIndex = 5;
            this.Button4.Text = "Abort";
            this.Button4.UseVisualStyleBackColor = true;
            // 
            // Button5
            // 
            this.Button5.FlatStyle = FlatStyle.System;
            this.Button5.Font = new System.Drawing.Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Button5.Location = new Point(153, 304);
            this.Button5.Name = "Button5";
            this.Button5.Size = new Size(134, 40);
            this.Button5.TabIndex = 6;
            this.Button5.Text = "Hide";
            this.Button5.UseVisualStyleBackColor = true;
            // 
            // Button6
            // 
            this.Button6.FlatStyle = FlatStyle.System;
            this.Button6.Font = new System.Drawing.Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Button6.Location = new Point(294, 304);
            this.Button6.Name = "Button6";
            this.Button6.Size = new Size(134, 40);
            this.Button6.TabIndex = 7;
            this.Button6.Text = "Exit";
            this.Button6.UseVisualStyleBackColor = true;
            // 
            // Button7
            // 
            this.Button7.FlatStyle = FlatStyle.Flat;
            this.Button7.Location = new Point(361, 43);
            this.Button7.Name = "Button7";
            this.Button7.Size = new Size(18, 61);
            this.Button7.TabIndex = 8;
            this.Button7.Text = "^";
            this.Button7.UseVisualStyleBackColor = true;
            // 
            // NotifyIcon1
            // 
            this.NotifyIcon1.Icon = (Icon)resources.GetObject("NotifyIcon1.Icon");
            this.NotifyIcon1.Text = "NotifyIcon1";
            this.NotifyIcon1.Visible = true;
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Font = new System.Drawing.Font("Comic Sans MS", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Label6.ForeColor = Color.White;
            this.Label6.Location = new Point(417, 4);
            this.Label6.Name = "Label6";
            this.Label6.Size = new Size(19, 23);
            this.Label6.TabIndex = 8;
            this.Label6.Text = "?";
            this.Label6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(6.0F, 13.0F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.ClientSize = new Size(440, 357);
            this.Controls.Add(this.Label6);
            this.Controls.Add(this.Button6);
            this.Controls.Add(this.Button5);
            this.Controls.Add(this.Button4);
            this.Controls.Add(this.Button3);
            this.Controls.Add(this.Button2);
            this.Controls.Add(this.Button1);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.PictureBox1);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Auto Shutdown v2.0";
            ((System.ComponentModel.ISupportInitialize)this.PictureBox1).EndInit();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// The controls without events use a plain getter and a setter that only stores the value.
        /// Synchronized locks on the form instance for the duration of the set.
        /// </summary>
        internal virtual PictureBox PictureBox1
        {
            get
            {
                return _PictureBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox1 = value;
            }
        }
        private PictureBox _PictureBox1;
        internal virtual GroupBox GroupBox1
        {
            get
            {
                return _GroupBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox1 = value;
            }
        }
        private GroupBox _GroupBox1;
        internal virtual Label Label5
        {
            get
            {
                return _Label5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label5 = value;
            }
        }
        private Label _Label5;
        internal virtual TextBox TextBox1
        {
            get
            {
                return _TextBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox1 = value;
            }
        }
        private TextBox _TextBox1;
        internal virtual Label Label4
        {
            get
            {
                return _Label4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label4 = value;
            }
        }
        private Label _Label4;
        internal virtual Label Label3
        {
            get
            {
                return _Label3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }
        private Label _Label3;
        internal virtual Label Label2
        {
            get
            {
                return _Label2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }
        private Label _Label2;
        internal virtual Label Label1
        {
            get
            {
                return _Label1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }
        private Label _Label1;

        /// <summary>
        /// Puts the form in its idle state. The clock runs, the target is reset to the unset value
        /// "00:00:00", and Abort and Hide stay disabled until an action is armed.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            Timer1.Start();
            TextBox1.Text = "00:00:00";
            Button4.Enabled = false;
            Button5.Enabled = false;
            // The designer sets the icon visible, so it is turned off here. Only Hide shows it
            // again.
            NotifyIcon1.Visible = false;
            My.MyProject.Computer.Audio.Play(Resources.Sound, AudioPlayMode.Background);
        }

        internal virtual Timer Timer1
        {
            get
            {
                return _Timer1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // A new delegate is built on every set. Removal still works because delegates to
                // the same method on the same instance compare equal. Detaching from the old timer
                // before swapping prevents a replaced timer from still calling this handler.
                System.EventHandler eventHandler = Timer1_Tick;
                if (_Timer1 != null)
                {
                    _Timer1.Tick -= eventHandler;
                }

                _Timer1 = value;
                if (_Timer1 != null)
                {
                    _Timer1.Tick += eventHandler;
                }
            }
        }
        private Timer _Timer1;

        /// <summary>
        /// No Interval is set for Timer1, so it uses the WinForms default of 100 ms. The label
        /// therefore changes within a tenth of a second of each new second.
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            // "hh" is the 12-hour hour with no AM/PM part. For example, 14:05:09 is shown as
            // "02:05:09". The action timers compare against exactly this text, so a target has to
            // be typed in the same zero-padded 12-hour form.
            Label2.Text = Strings.Format(DateAndTime.TimeOfDay, "hh:mm:ss");
        }

        internal virtual Button Button1
        {
            get
            {
                return _Button1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = Button1_Click;
                if (_Button1 != null)
                {
                    _Button1.Click -= eventHandler;
                }

                _Button1 = value;
                if (_Button1 != null)
                {
                    _Button1.Click += eventHandler;
                }
            }
        }
        private Button _Button1;

        /// <summary>
        /// "00:00:00" is the sentinel meaning no target is set. In that case only the reminder
        /// sound plays and nothing is armed. The else-if is simply the complement of that test.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            if (TextBox1.Text == "00:00:00")
            {
                My.MyProject.Computer.Audio.Play(Resources.Set_time, AudioPlayMode.Background);
            }
            else if (TextBox1.Text != "00:00:00")
            {
                // Only Timer2 starts, and the other action buttons are disabled, so one armed
                // action at a time is the normal state. Abort is the only way back.
                Timer2.Start();
                Button1.Enabled = false;
                Button2.Enabled = false;
                Button3.Enabled = false;
                Button4.Enabled = true;
                Button5.Enabled = true;
                Button7.Enabled = false;
                // The target is locked while armed. Editing it would change what the running timer
                // compares against.
                TextBox1.ReadOnly = true;
                My.MyProject.Computer.Audio.Play(Resources.Shutdown, AudioPlayMode.Background);
            }
        }

        internal virtual Button Button2
        {
            get
            {
                return _Button2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = Button2_Click;
                if (_Button2 != null)
                {
                    _Button2.Click -= eventHandler;
                }

                _Button2 = value;
                if (_Button2 != null)
                {
                    _Button2.Click += eventHandler;
                }
            }
        }
        private Button _Button2;
        internal virtual Button Button3
        {
            get
            {
                return _Button3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = Button3_Click;
                if (_Button3 != null)
                {
                    _Button3.Click -= eventHandler;
                }

                _Button3 = value;
                if (_Button3 != null)
                {
                    _Button3.Click += eventHandler;
                }
            }
        }
        private Button _Button3;
        internal virtual Button Button4
        {
            get
            {
                return _Button4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = Button4_Click;
                if (_Button4 != null)
                {
                    _Button4.Click -= eventHandler;
                }

                _Button4 = value;
                if (_Button4 != null)
                {
                    _Button4.Click += eventHandler;
                }
            }
        }
        private Button _Button4;
        internal virtual Button Button5
        {
            get
            {
                return _Button5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = Button5_Click;
                if (_Button5 != null)
                {
                    _Button5.Click -= eventHandler;
                }

                _Button5 = value;
                if (_Button5 != null)
                {
                    _Button5.Click += eventHandler;
                }
            }
        }
        private Button _Button5;
        internal virtual Button Button6
        {
            get
            {
                return _Button6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = Button6_Click;
                if (_Button6 != null)
                {
                    _Button6.Click -= eventHandler;
                }

                _Button6 = value;
                if (_Button6 != null)
                {
                    _Button6.Click += eventHandler;
                }
            }
        }
        private Button _Button6;
        internal virtual Button Button7
        {
            get
            {
                return _Button7;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = Button7_Click;
                if (_Button7 != null)
                {
                    _Button7.Click -= eventHandler;
                }

                _Button7 = value;
                if (_Button7 != null)
                {
                    _Button7.Click += eventHandler;
                }
            }
        }
        private Button _Button7;
        internal virtual Timer Timer2
        {
            get
            {
                return _Timer2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = Timer2_Tick;
                if (_Timer2 != null)
                {
                    _Timer2.Tick -= eventHandler;
                }

                _Timer2 = value;
                if (_Timer2 != null)
                {
                    _Timer2.Tick += eventHandler;
                }
            }
        }
        private Timer _Timer2;

        /// <summary>
        /// The match is exact string equality. For example, "2:05:09" never equals "02:05:09".
        /// Because the label holds one value for a whole second, several ticks may see the match.
        /// The command and Close run on the first of them.
        /// </summary>
        private void Timer2_Tick(object sender, EventArgs e)
        {
            if (Label2.Text == TextBox1.Text)
            {
                // Wait is false, so Shell returns at once after launching the command. -s asks
                // Windows to shut down.
                Interaction.Shell("shutdown -s", AppWinStyle.MinimizedFocus, false);
                // Closing the form also disposes the container, which stops this timer so no
                // second command is launched.
                Close();
            }
        }

        /// <summary>
        /// Same flow as Button1_Click, but it arms Timer3, the restart timer.
        /// </summary>
        private void Button2_Click(object sender, EventArgs e)
        {
            if (TextBox1.Text == "00:00:00")
            {
                My.MyProject.Computer.Audio.Play(Resources.Set_time, AudioPlayMode.Background);
            }
            else if (TextBox1.Text != "00:00:00")
            {
                Timer3.Start();
                Button1.Enabled = false;
                Button2.Enabled = false;
                Button3.Enabled = false;
                Button4.Enabled = true;
                Button5.Enabled = true;
                Button7.Enabled = false;
                TextBox1.ReadOnly = true;
                My.MyProject.Computer.Audio.Play(Resources.Restart, AudioPlayMode.Background);
            }
        }

        internal virtual Timer Timer3
        {
            get
            {
                return _Timer3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = Timer3_Tick;
                if (_Timer3 != null)
                {
                    _Timer3.Tick -= eventHandler;
                }

                _Timer3 = value;
                if (_Timer3 != null)
                {
                    _Timer3.Tick += eventHandler;
                }
            }
        }
        private Timer _Timer3;

        private void Timer3_Tick(object sender, EventArgs e)
        {
            // Same string match as Timer2_Tick.
            if (Label2.Text == TextBox1.Text)
            {
                // -r asks Windows to restart.
                Interaction.Shell("shutdown -r", AppWinStyle.MinimizedFocus, false);
                Close();
            }
        }

        /// <summary>
        /// Same flow again, arming Timer4, the log-off timer.
        /// </summary>
        private void Button3_Click(object sender, EventArgs e)
        {
            if (TextBox1.Text == "00:00:00")
            {
                My.MyProject.Computer.Audio.Play(Resources.Set_time, AudioPlayMode.Background);
            }
            else if (TextBox1.Text != "00:00:00")
            {
                Timer4.Start();
                Button1.Enabled = false;
                Button2.Enabled = false;
                Button3.Enabled = false;
                Button4.Enabled = true;
                Button5.Enabled = true;
                Button7.Enabled = false;
                TextBox1.ReadOnly = true;
                My.MyProject.Computer.Audio.Play(Resources.Log_Off, AudioPlayMode.Background);
            }
        }

        internal virtual Timer Timer4
        {
            get
            {
                return _Timer4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = Timer4_Tick;
                if (_Timer4 != null)
                {
                    _Timer4.Tick -= eventHandler;
                }

                _Timer4 = value;
                if (_Timer4 != null)
                {
                    _Timer4.Tick += eventHandler;
                }
            }
        }
        private Timer _Timer4;

        private void Timer4_Tick(object sender, EventArgs e)
        {
            // Same string match as Timer2_Tick.
            if (Label2.Text == TextBox1.Text)
            {
                // -l logs off the current user.
                Interaction.Shell("shutdown -l", AppWinStyle.MinimizedFocus, false);
                Close();
            }
        }

        /// <summary>
        /// Returns the form to the idle state from Form1_Load without resetting the typed target.
        /// All three timers are stopped because the form does not record which one was started.
        /// Stopping a timer that is not running has no effect.
        /// </summary>
        private void Button4_Click(object sender, EventArgs e)
        {
            Button1.Enabled = true;
            Button2.Enabled = true;
            Button3.Enabled = true;
            Button4.Enabled = false;
            Button5.Enabled = false;
            Button7.Enabled = true;
            TextBox1.ReadOnly = false;
            Timer2.Stop();
            Timer3.Stop();
            Timer4.Stop();
            My.MyProject.Computer.Audio.Play(Resources.Abort, AudioPlayMode.Background);
        }

        /// <summary>
        /// Hides the window but keeps the form and its timers alive. An armed action still fires
        /// while hidden, and Timer1 keeps updating Label2 for the comparison.
        /// </summary>
        private void Button5_Click(object sender, EventArgs e)
        {
            Hide();
            // Hide is enabled only while an action is armed, so the tray icon appears only in that
            // state. Double-clicking it is the only way back to the window.
            NotifyIcon1.Visible = true;
            NotifyIcon1.Text = "Double click to open Auto Shutdown v2.0";
            My.MyProject.Computer.Audio.Play(Resources.Hidden, AudioPlayMode.Background);
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void Button6_Click(object sender, EventArgs e)
        {
            // EndApp ends the process at once. Any armed action is abandoned without running its
            // command, and Dispose is not reached through Close.
            ProjectData.EndApp();
        }

        internal virtual NotifyIcon NotifyIcon1
        {
            get
            {
                return _NotifyIcon1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // This handler uses MouseEventHandler rather than EventHandler, because
                // MouseDoubleClick carries mouse details. The attach and detach pattern is
                // otherwise the same as the other setters.
                System.Windows.Forms.MouseEventHandler eventHandler = NotifyIcon1_MouseDoubleClick;
                if (_NotifyIcon1 != null)
                {
                    _NotifyIcon1.MouseDoubleClick -= eventHandler;
                }

                _NotifyIcon1 = value;
                if (_NotifyIcon1 != null)
                {
                    _NotifyIcon1.MouseDoubleClick += eventHandler;
                }
            }
        }
        private NotifyIcon _NotifyIcon1;

        /// <summary>
        /// Reverses Button5_Click by showing the form and removing the tray icon. Timers that are
        /// already running are left untouched.
        /// </summary>
        private void NotifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Show();
            NotifyIcon1.Visible = false;
        }
        internal virtual Label Label6
        {
            get
            {
                return _Label6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Label6 acts as a clickable "?" link, so its setter wires Click like the buttons
                // do.
                System.EventHandler eventHandler = Label6_Click;
                if (_Label6 != null)
                {
                    _Label6.Click -= eventHandler;
                }

                _Label6 = value;
                if (_Label6 != null)
                {
                    _Label6.Click += eventHandler;
                }
            }
        }
        private Label _Label6;

        /// <summary>
        /// Copies the currently displayed time into the target box. The action timers are stopped
        /// first, so a copied value equal to the clock cannot match on the very next tick. Button7
        /// is disabled while an action is armed, so these stops normally act on timers that are
        /// already stopped.
        /// </summary>
        private void Button7_Click(object sender, EventArgs e)
        {
            Timer2.Stop();
            Timer3.Stop();
            Timer4.Stop();
            TextBox1.Text = Label2.Text;
        }

        private void Label6_Click(object sender, EventArgs e)
        {
            // Opens the project's default Form2 instance without closing or hiding this form.
            My.MyProject.Forms.Form2.Show();
        }
    }
}
