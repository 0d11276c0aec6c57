/*
 * Builds the help window: a fixed, centred black form holding one white Tahoma label that explains
 * each control of the main window.
 */
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Auto_Shutdown_v2
{
    // The help window that Form1's "?" label opens.
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class Form2 : Form
    {

        [DebuggerNonUserCode()]
        public Form2()
        {
            InitializeComponent();
        }

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.Label1 = new Label();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Label1.ForeColor = Color.White;
            this.Label1.Location = new Point(12, 12);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(400, 112);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Current Time shows the time now." + "\r\n" +
                "Type a time into Custom Set Time as hh:mm:ss, or click ^ to copy the current time." + "\r\n" +
                "Click Shutdown, Restart or Log Off: it is done when Current Time reaches that time." + "\r\n" +
                "Abort cancels it." + "\r\n" +
                "Hide puts the window in the tray; double click the tray icon to bring it back." + "\r\n" +
                "Exit closes the program.";
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new SizeF(6.0F, 13.0F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = Color.Black;
            this.ClientSize = new Size(440, 136);
            this.Controls.Add(this.Label1);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "Form2";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Auto Shutdown v2.0";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        internal virtual Label Label1
        {
            get
            {
                return _Label1;
            }

            // Synchronized locks on the form instance, so assignments to the label from several
            // threads run one at a time.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }
        private Label _Label1;
    }
}
