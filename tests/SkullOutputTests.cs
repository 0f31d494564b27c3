/*
 * xUnit tests that drive the SkullOutput plug-in through Initialize, Setup with its real dialog,
 * ChannelArray and Setting.CalcEvent. Each test builds its own PlugIn XML node and a minimal
 * IExecutable holding the named channels, so no host program is needed. RunSetup relies on Setup
 * running a message loop while its dialog is open. A WinForms timer ticking in that loop finds the
 * dialog, records its rows, and lets the test edit it and close it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Vixen;
using Xunit;

namespace SkullOutput.Tests
{
    public class SkullOutputTests
    {
        class Sequence : IExecutable
        {
            public List<Channel> Channels { get; set; }
        }

        static SkullOutput Initialize(XmlNode setupNode, params string[] channelNames)
        {
            SkullOutput plugIn = new SkullOutput();
            Sequence sequence = new Sequence { Channels = channelNames.Select(name => new Channel(name)).ToList() };
            plugIn.Initialize(sequence, new SetupData(), setupNode);
            return plugIn;
        }

        static XmlNode PlugInNode(string xml)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            return document.DocumentElement;
        }

        // Runs Setup, handing the open SetupDialog's table to the test; returns each axis row as shown.
        static string[] RunSetup(SkullOutput plugIn, Action<TableLayoutPanel, Form> drive)
        {
            string[] shown = null;
            // A WinForms timer ticks on the UI thread, so it can touch the dialog's controls; it
            // polls every 100 ms.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.OfType<SetupDialog>().FirstOrDefault();
                // Ticks before the dialog opens do nothing and the timer keeps polling.
                if (dialog == null) return;
                // Stopped first so that ticks arriving while drive runs do not read the table
                // again.
                timer.Stop();
                TableLayoutPanel table = dialog.Controls.OfType<TableLayoutPanel>().Single();
                // Skips the header row and joins columns 0 to 6 per axis, using the selected
                // channel name for the combo box, for example "Nod -45 45 0 128 255 a".
                shown = Enumerable.Range(1, table.RowCount - 1)
                    .Select(row => string.Join(" ", Enumerable.Range(0, 7).Select(column => table.GetControlFromPosition(column, row).Text)))
                    .ToArray();
                drive(table, dialog);
            };
            timer.Start();
            plugIn.Setup();
            timer.Dispose();
            // Stays null if the dialog never appeared before Setup returned.
            return shown;
        }

        [Fact]
        public void FirstSetupSavesFourDefaultAxesWithTheDialogsEdits()
        {
            // Having no Settings child, the plug-in shows four default axes.
            XmlNode node = PlugInNode("<PlugIn from=\"1\" to=\"4\" />");
            SkullOutput plugIn = Initialize(node, "a", "b", "c", "d");

            string[] shown = RunSetup(plugIn, (table, dialog) =>
            {
                ((NumericUpDown)table.GetControlFromPosition(2, 4)).Value = 30;
                ((ComboBox)table.GetControlFromPosition(6, 4)).SelectedIndex = 3;
                ((IButtonControl)dialog.AcceptButton).PerformClick();
            });

            Assert.Equal(new[] { "Nod -45 45 0 128 255 a", "Rotate -45 45 0 128 255 a", "Tilt -45 45 0 128 255 a", "Jaw -45 45 0 128 255 a" }, shown);
            XmlNodeList axes = node.SelectNodes("Settings/Axis");
            Assert.Equal(new[] { "Nod", "Rotate", "Tilt", "Jaw" }, axes.Cast<XmlNode>().Select(axis => axis.InnerText));
            // Only Jaw's edits appear, and the channel is stored as its index, not its name.
            Assert.Equal("<Axis SkullNeg=\"-45\" SkullPos=\"30\" EventNeg=\"0\" EventCenter=\"128\" EventPos=\"255\" Channel=\"3\">Jaw</Axis>", axes[3].OuterXml);
        }

        [Fact]
        public void SavedAxesAreShownInDocumentOrderAndCancelKeepsThem()
        {
            // With from 2 the list starts at the second channel, so index 1 shows c and index 0
            // shows b; rows keep the saved order, Jaw before Nod.
            XmlNode node = PlugInNode("<PlugIn from=\"2\" to=\"3\"><Settings>"
                + "<Axis SkullNeg=\"-20\" SkullPos=\"60\" EventNeg=\"10\" EventCenter=\"100\" EventPos=\"250\" Channel=\"1\">Jaw</Axis>"
                + "<Axis SkullNeg=\"-45\" SkullPos=\"45\" EventNeg=\"255\" EventCenter=\"128\" EventPos=\"0\" Channel=\"0\">Nod</Axis>"
                + "</Settings></PlugIn>");
            string saved = node.OuterXml;
            SkullOutput plugIn = Initialize(node, "a", "b", "c");

            string[] shown = RunSetup(plugIn, (table, dialog) =>
            {
                ((NumericUpDown)table.GetControlFromPosition(1, 1)).Value = -10;
                ((IButtonControl)dialog.CancelButton).PerformClick();
            });

            Assert.Equal(new[] { "Jaw -20 60 10 100 250 c", "Nod -45 45 255 128 0 b" }, shown);
            // Cancel leaves the XML text unchanged even though a field was edited.
            Assert.Equal(saved, node.OuterXml);
        }

        [Fact]
        public void ChannelArrayListsTheSequencesChannelNamesInOrder()
        {
            SkullOutput plugIn = Initialize(PlugInNode("<PlugIn from=\"1\" to=\"2\" />"), "left eye", "jaw");

            Assert.Equal(new[] { "left eye", "jaw" }, plugIn.ChannelArray());
        }

        [Fact]
        public void CalcEventMapsLevelsToAngles()
        {
            Setting rotate = new Setting("Rotate");
            // Rotate's defaults: 200 is 72 above center 128, and the positive span is 255 - 128 =
            // 127, giving 45 × 72 / 127, about 25.5.
            Assert.Equal(45.0 / 127 * 72, rotate.CalcEvent(200), 6);
            // 64 is 64 below center and the negative span is 128, so -45 × 64 / 128 = -22.5.
            Assert.Equal(-22.5, rotate.CalcEvent(64), 6);

            Setting clamped = new Setting("Tilt", -30, 30, 50, 128, 200, 0);
            // Levels beyond EventPos 200 or below EventNeg 50 clamp to the skull limits.
            Assert.Equal(30, clamped.CalcEvent(255), 6);
            Assert.Equal(-30, clamped.CalcEvent(10), 6);

            Setting mirrored = new Setting("Tilt", -40, 40, 228, 128, 28, 0);
            // With EventNeg above EventPos, 178 is 50 of 100 steps toward 228, giving -40 × 0.5 =
            // -20; 0 lies past 28 and clamps to 40.
            Assert.Equal(-20, mirrored.CalcEvent(178), 6);
            Assert.Equal(40, mirrored.CalcEvent(0), 6);

            // Nod at 200 gives the negative of Rotate's result, and Jaw at 64 gives +22.5.
            Assert.Equal(-45.0 / 127 * 72, new Setting("Nod").CalcEvent(200), 6);
            Assert.Equal(22.5, new Setting("Jaw").CalcEvent(64), 6);
        }
    }
}
