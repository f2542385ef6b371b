/*
 * Drives the Commander's main window as Program builds it, with its real controls, either against
 * the device simulator or alone. The helpers find controls by name anywhere in the form and pump
 * the Windows message loop while polling a condition, so the form's events run on the test thread
 * while it waits. Where a user's click or wait has no public handle, they reach protected or
 * private members by reflection. The view test flips saved settings and flips them back before it
 * ends, since settings are shared with the other tests in the process.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PerseusControl;
using PerseusIconControl;
using Xunit;
using Settings = PerseusControl.Properties.Settings;

namespace Perseus.Tests
{
    /// <summary>
    /// The Commander's window as Program starts it, driven as a user drives it.
    /// </summary>
    public class CommanderTests
    {
        static T Find<T>(Form form, string name) where T : Control
        {
            // Searches all nested controls. A name that matches none throws at [0], so a renamed
            // control fails the test here.
            return (T)form.Controls.Find(name, true)[0];
        }

        static ToolStripMenuItem MenuItem(Form form, string name)
        {
            // Looks only at the items directly under each top-level menu; First throws when no
            // item has the name.
            return form.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(menu => menu.DropDownItems.OfType<ToolStripMenuItem>()).First(item => item.Name == name);
        }

        static bool PumpUntil(Func<bool> condition)
        {
            // DoEvents runs the queued window messages before each check, so worker completions
            // and other form events reach the form while the test waits. The result is the last
            // check made after WaitFor's limit.
            return DeviceSimulator.WaitFor(() => { Application.DoEvents(); return condition(); });
        }

        /// <summary>
        /// A user waits for a move to end (the wait cursor goes) before the next one.
        /// </summary>
        static bool MoveDone(MainForm form)
        {
            // The worker is a private field read by name; if the field is renamed, GetField gives
            // null and this line throws.
            var worker = (BackgroundWorker)typeof(MainForm).GetField("MovePerseus", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            // Both are needed because the first test puts the cursor back by hand while the worker
            // still runs, so the cursor alone does not show that the move has ended.
            return form.Cursor == Cursors.Default && !worker.IsBusy;
        }

        static void ClickAt(PerseusDevice device, int x, int y)
        {
            // OnMouseClick is protected, so it is invoked by reflection. x and y are in the
            // control's own coordinates, as a real click would pass them.
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(device, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        [Fact]
        public void ConnectsAtStartMovesAndDisconnects()
        {
            using (var device = new DeviceSimulator())
            {
                ServerTests.SelectorOn(device);
                // With /connect the form connects at start, and the port buttons become enabled
                // once it has.
                MainForm form = Program.CreateMainForm(new[] { "/connect" });
                form.Show();
                Assert.True(PumpUntil(() => Find<Button>(form, "Port1Button").Enabled));

                Find<Button>(form, "Port3Button").PerformClick();
                // A click just as the cursor comes back, while the worker is still busy, starts
                // nothing.
                form.Cursor = Cursors.Default;
                Find<Button>(form, "Port2Button").PerformClick();
                // Only the Port3 move is awaited, since the Port2 click started nothing.
                Assert.True(PumpUntil(() => Find<PictureBox>(form, "Port3Light").Image != null && MoveDone(form)));

                PerseusDevice picture = Find<PerseusDevice>(form, "PerseusDevice");
                // Clicks right of centre by two fifths of the shorter side. On a 400 by 300
                // picture that is (200 + 300*2/5, 150) = (320, 150), the spot the last test maps
                // to port 2.
                ClickAt(picture, picture.Width / 2 + Math.Min(picture.Width, picture.Height) * 2 / 5, picture.Height / 2);
                Assert.True(PumpUntil(() => Find<PictureBox>(form, "Port2Light").Image != null && MoveDone(form)));

                // A switch made by hand on the device; the form follows it without any click.
                device.Type("4");
                Assert.True(PumpUntil(() => Find<PictureBox>(form, "Port4Light").Image != null));

                MenuItem(form, "dissconnectToolStripMenuItem").PerformClick();
                // Disconnecting disables the port buttons at once, with no pumping.
                Assert.False(Find<Button>(form, "Port1Button").Enabled);
                form.Close();
            }
        }

        [Fact]
        public void ViewChoicesAreKeptForTheNextStart()
        {
            MainForm form = Program.CreateMainForm(new string[0]);
            form.Show();
            // The night mode before the click, to compare the restarted form with.
            bool nightMode = Settings.Default.NightModeOn;
            MenuItem(form, "nightModeToolStripMenuItem").PerformClick();
            MenuItem(form, "alwaysOnTopToolStripMenuItem").PerformClick();
            MenuItem(form, "hidePerseusControlToolStripMenuItem").PerformClick();
            bool showPicture = Settings.Default.ShowPerseusControl;
            form.Close();

            // Reload discards the in-memory values and reads back those saved, as a new process
            // would.
            Settings.Default.Reload();
            MainForm restarted = Program.CreateMainForm(new string[0]);
            // Night mode shows as a black background.
            Assert.Equal(!nightMode, restarted.BackColor == Color.Black);
            Assert.Equal(Settings.Default.AlwaysOnTop, restarted.TopMost);
            Assert.Equal(showPicture, MenuItem(restarted, "hidePerseusControlToolStripMenuItem").Checked);
            Assert.NotEqual(nightMode, Settings.Default.NightModeOn);

            // Each choice is clicked once more to turn it back, so later tests and runs start from
            // the same view.
            restarted.Show();
            MenuItem(restarted, "nightModeToolStripMenuItem").PerformClick();
            MenuItem(restarted, "alwaysOnTopToolStripMenuItem").PerformClick();
            MenuItem(restarted, "hidePerseusControlToolStripMenuItem").PerformClick();
            restarted.Close();
        }

        [Fact]
        public void NewVersionCheckerComparesWithTheNewestVersion()
        {
            string updates = Path.GetTempFileName();
            // The checker reads the product list from the location in this setting, here a
            // temporary file.
            Settings.Default["UpdateInformationUrl"] = updates;
            Assembly assembly = typeof(MainForm).Assembly;
            string current = assembly.GetName().Version.ToString();
            // Newer, older, equal, and equal with the up-to-date notice asked for. A notice
            // appears only for a newer version, or when told to report being up to date.
            var cases = new[]
            {
                ("99.0.0.0", false, "A new version of PerseusSoftware is available: 99.0.0.0"),
                ("0.9", false, null),
                (current, false, null),
                (current, true, "PerseusSoftware " + current + " is the newest version."),
            };
            foreach (var (newest, tellWhenUpToDate, expected) in cases)
            {
                File.WriteAllText(updates, $"<products><product name=\"PerseusSoftware\" version=\"{newest}\" url=\"http://localhost/\" /></products>");
                new NewVersionChecker().CheckForNewVersion(assembly, "PerseusSoftware", tellWhenUpToDate, null);
                List<Form> shown = Application.OpenForms.OfType<NewVersionForm>().Cast<Form>().ToList();
                Assert.Equal(expected == null ? 0 : 1, shown.Count);
                // With no notice shown the list is empty and Assert.All checks nothing, so the
                // null text is never used.
                Assert.All(shown, notice => Assert.StartsWith(expected, notice.Controls.Find("MessageLabel", true)[0].Text));
                shown.ForEach(notice => notice.Close());
            }
            // A product name missing from the list throws ArgumentException.
            Assert.Throws<ArgumentException>(() => new NewVersionChecker().CheckForNewVersion(assembly, "OtherProduct", true, null));
            File.Delete(updates);
        }

        [Fact]
        public void ClickingAPortOfThePictureRequestsThatPort()
        {
            // The picture alone, outside any form. Each port request is raised with the port
            // number as sender.
            var device = new PerseusDevice { Size = new Size(400, 300) };
            var requested = new List<object>();
            device.NewPositionRequested += (sender, e) => requested.Add(sender);
            // Clockwise from the top, then the body in the middle.
            ClickAt(device, 200, 30);
            ClickAt(device, 320, 150);
            ClickAt(device, 200, 270);
            ClickAt(device, 80, 150);
            ClickAt(device, 200, 150);
            // The body click adds nothing, so only the four ports appear, in click order.
            Assert.Equal(new object[] { 1, 2, 3, 4 }, requested);
        }
    }
}
