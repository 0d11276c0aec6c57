/*
 * Drives Form1 in-process through its controls and lets its timers run by pumping the message
 * loop. The tests cover the clock, arming Shutdown, Restart and Log Off, Abort, hiding to the
 * tray, and the help window. The static constructor runs once before any test, so a shutdown
 * command looked up on PATH finds the stubs folder first. Each arming test names a fresh log file
 * through SHUTDOWN_LOG and reads back the argument written there. Using blocks dispose the forms,
 * except where a test waits for the form to close itself.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Auto_Shutdown_v2.My;
using Xunit;

namespace Auto_Shutdown_v2.Tests
{
    public class Form1Tests
    {
        // Puts stubs/shutdown first on PATH, so that no test reaches the machine's own.
        static Form1Tests()
        {
            // The path is taken from the test binaries' folder, so it holds only while the build
            // output stays four folders below the folder that contains stubs.
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        private static Form1 Start()
        {
            var form = new Form1();
            form.Show();
            // done is always false here, so this waits the full 300 ms while the form loads and
            // its clock sets its first text.
            Pump(() => false, 300);
            return form;
        }

        // Lets the form's timers tick until done or the time runs out.
        private static void Pump(Func<bool> done, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            // done is checked before each pump, so a condition that is already true returns at
            // once. Otherwise the loop ends at the timeout even if done never becomes true, and
            // the following assertion fails.
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private static string Later(int seconds)
        {
            // hh is the 12-hour clock, so 15:04:05 becomes 03:04:05, matching the text the form
            // shows in Label2.
            return DateTime.Now.AddSeconds(seconds).ToString("hh:mm:ss");
        }

        private static void Raise(object target, string method, EventArgs e)
        {
            // Calls the non-public On method that takes exactly this event-argument type, which
            // raises the event as a user action would.
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(target, new object[] { e });
        }

        // Names a new file for stubs/shutdown to log to.
        private static string UseStandIn()
        {
            string log = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
            // The form starts a child process that inherits this variable. The file is not created
            // here, so its absence means nothing ran.
            Environment.SetEnvironmentVariable("SHUTDOWN_LOG", log);
            return log;
        }

        private static void AssertAsAtStart(Form1 form)
        {
            Assert.True(form.Button1.Enabled && form.Button2.Enabled && form.Button3.Enabled && form.Button7.Enabled);
            Assert.False(form.Button4.Enabled || form.Button5.Enabled || form.TextBox1.ReadOnly);
        }

        [Fact]
        public void StartOpensTheWindowWithAbortAndHideDisabledAndTheTrayIconHidden()
        {
            using (Form1 form = Start())
            {
                Assert.True(form.Visible);
                Assert.Equal("Auto Shutdown v2.0", form.Text);
                Assert.NotNull(form.PictureBox1.BackgroundImage);
                Assert.NotNull(form.NotifyIcon1.Icon);
                AssertAsAtStart(form);
                Assert.False(form.NotifyIcon1.Visible);
            }
        }

        [Fact]
        public void ClockShowsTheTimeOfDay()
        {
            using (Form1 form = Start())
            {
                string first = form.Label2.Text;
                Pump(() => form.Label2.Text != first, 1500);
                Assert.NotEqual(first, form.Label2.Text);
                // The current second and the one before are both accepted, because the clock may
                // tick between reading the label and formatting the time.
                Assert.Contains(form.Label2.Text, new[] { Later(0), Later(-1) });
            }
        }

        [Fact]
        public void CaretCopiesTheCurrentTimeIntoTheBox()
        {
            using (Form1 form = Start())
            {
                form.Button7.PerformClick();
                Assert.Equal(form.Label2.Text, form.TextBox1.Text);
                // The box starts at 00:00:00, so a different value shows that the copy happened.
                Assert.NotEqual("00:00:00", form.TextBox1.Text);
            }
        }

        [Theory]
        [InlineData("Button1", "-s")]
        [InlineData("Button2", "-r")]
        [InlineData("Button3", "-l")]
        public void ArmedButtonRunsShutdownAtTheSetTimeAndCloses(string button, string argument)
        {
            string log = UseStandIn();
            using (Form1 form = Start())
            {
                // Two seconds ahead leaves time to check the armed state before the action fires.
                form.TextBox1.Text = Later(2);
                ((Button)form.Controls.Find(button, true)[0]).PerformClick();
                Assert.False(form.Button1.Enabled || form.Button2.Enabled || form.Button3.Enabled || form.Button7.Enabled);
                Assert.True(form.Button4.Enabled && form.Button5.Enabled && form.TextBox1.ReadOnly);

                // The form disposes itself after running the command, so disposal shows the timer
                // fired; 4 s leaves 2 s beyond the set time.
                Pump(() => form.IsDisposed, 4000);
                Assert.True(form.IsDisposed);
            }
            // The child process may write after the form is gone, so the log is polled before it
            // is read. Trim drops a trailing newline.
            Pump(() => File.Exists(log), 3000);
            Assert.Equal(argument, File.ReadAllText(log).Trim());
        }

        [Fact]
        public void AbortStopsTheArmedActionAndRestoresTheControls()
        {
            string log = UseStandIn();
            using (Form1 form = Start())
            {
                form.TextBox1.Text = Later(1);
                form.Button1.PerformClick();
                form.Button4.PerformClick();
                // 2.5 s passes the time set 1 s ahead, so an action still armed would have run by
                // now.
                Pump(() => false, 2500);
                Assert.False(form.IsDisposed);
                Assert.False(File.Exists(log));
                AssertAsAtStart(form);
            }
        }

        [Fact]
        public void ButtonsArmNothingWhileTheBoxIsLeftAtZero()
        {
            using (Form1 form = Start())
            {
                form.Button1.PerformClick();
                form.Button2.PerformClick();
                form.Button3.PerformClick();
                // With the box left at 00:00:00, none of the three timers may start.
                Assert.False(form.Timer2.Enabled || form.Timer3.Enabled || form.Timer4.Enabled);
                AssertAsAtStart(form);
            }
        }

        [Fact]
        public void HideGoesToTheTrayAndADoubleClickOnTheIconBringsTheWindowBack()
        {
            using (Form1 form = Start())
            {
                // An hour ahead keeps the action from firing while the test runs.
                form.TextBox1.Text = Later(3600);
                form.Button1.PerformClick();
                form.Button5.PerformClick();
                Pump(() => false, 100);
                Assert.False(form.Visible);
                Assert.True(form.NotifyIcon1.Visible);
                Assert.Equal("Double click to open Auto Shutdown v2.0", form.NotifyIcon1.Text);

                // The left button with a click count of 2 reproduces the double click that brings
                // the window back.
                Raise(form.NotifyIcon1, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Pump(() => false, 100);
                Assert.True(form.Visible);
                Assert.False(form.NotifyIcon1.Visible);
            }
        }

        [Fact]
        public void QuestionMarkOpensForm2AndANewOneOnceItWasClosed()
        {
            using (Form1 form = Start())
            {
                Raise(form.Label6, "OnClick", EventArgs.Empty);
                Form2 first = MyProject.Forms.Form2;
                Assert.True(first.Visible);

                first.Close();
                // Pumping lets the close finish and dispose the window before the next click.
                Pump(() => false, 100);
                Raise(form.Label6, "OnClick", EventArgs.Empty);
                Form2 second = MyProject.Forms.Form2;
                // MyForms returns a new instance once the first is disposed, so the second click
                // must show a different window.
                Assert.NotSame(first, second);
                Assert.True(second.Visible);
                second.Close();
            }
        }
    }
}
