using System;
using System.Windows.Forms;
using LLRP;
using Xunit;

namespace OneReaderController.Tests
{
    /// <summary>
    /// One test a job of the program, run as a user runs it: through the main window, against the reader stand-in.
    /// </summary>
    public class JobTests
    {
        const string EPC1 = "300833B2DDD9014000000001";
        const string EPC2 = "300833B2DDD90140000000000000000A"; // 128 bits

        [Fact]
        public void RegisteredReadersArePickedByTheirListEntry()
        {
            using (Form1 form = Window.Open())
            {
                Window.AddReader(form, "dock", "127.0.0.1", 5084);
                Window.AddReader(form, "gate", "localhost", 5085);
                // Entries read "name (ip)" in the order added, so index 1 is the second reader;
                // picking an entry is what sets Form1.SelectedReader.
                Assert.Equal("gate (localhost)", Window.Find<ListBox>(form, "ReadersListBox").Items[1]);

                Window.Pick(form, "ReadersListBox", 1);
                Assert.Equal("gate", Form1.SelectedReader.Name);
                Window.Pick(form, "ReadersListBox", 0);
                Assert.Equal("dock", Form1.SelectedReader.Name);
            }
        }

        [Fact]
        public void ConnectingReadsTheCapabilities()
        {
            using (ReaderStandIn reader = new ReaderStandIn())
            using (Form1 form = Window.Open())
            {
                Window.Connect(form, "127.0.0.1", reader);

                Assert.True(Form1.SelectedReader.CapabilitiesGet);
                Assert.Equal(4, Form1.SelectedReader.NumGPI);
                Assert.Contains(Form1.SelectedReader.readerFirmware, Window.Find<Label>(form, "CapabilitiesLabel").Text);
            }
        }

        [Fact]
        public void DisconnectingFreesTheReaderForTheNextClient()
        {
            using (ReaderStandIn reader = new ReaderStandIn())
            using (Form1 form = Window.Open())
            {
                Window.Connect(form, "127.0.0.1", reader);
                Window.Click(form, "DisconnectButton");
                Assert.False(Form1.SelectedReader.Connected);

                Readers next = new Readers("127.0.0.1", "next", reader.Port);
                Assert.True(next.Connect());
                next.ReaderCapabilities();
                Assert.True(next.CapabilitiesGet);
                next.Disconnect();
            }
        }

        [Fact]
        public void ReaderConfigIsSentFromItsDialog()
        {
            using (ReaderStandIn reader = new ReaderStandIn())
            using (Form1 form = Window.Open())
            {
                Window.Connect(form, "127.0.0.1", reader);
                // Armed before the click: the timer finds the config dialog once it is shown and
                // presses send with the values unchanged.
                Window.WhenShown("sendConfigButton", null);
                Window.Click(form, "SetReaderConfigButton");

                Assert.True(Form1.SelectedReader.ConfigSet);
                Assert.Contains("M_Success", Window.Find<Label>(form, "StatusLabel").Text);
            }
        }

        [Fact]
        public void AddedROSpecIsListedDisabled()
        {
            using (ReaderStandIn reader = new ReaderStandIn())
            using (Form1 form = Window.Open())
            {
                Window.Connect(form, "127.0.0.1", reader);
                Window.AddROSpec(form);

                Assert.Equal("1 - Disabled", Window.Find<ListBox>(form, "ROSpecListBox").Items[0]);
                Assert.True(Form1.usedROSpecID.ContainsKey(1));
            }
        }

        [Fact]
        public void ROSpecGoesThroughItsStatesUntilDeleted()
        {
            using (ReaderStandIn reader = new ReaderStandIn())
            using (Form1 form = Window.Open())
            {
                Window.Connect(form, "127.0.0.1", reader);
                Window.AddROSpec(form);
                ListBox list = Window.Find<ListBox>(form, "ROSpecListBox");

                string[] buttons = { "EnableROSpecButton", "StartROSpecButton", "StopROSpecButton", "DisableROSpecButton" };
                string[] states = { "1 - Inactive", "1 - Active", "1 - Inactive", "1 - Disabled" };
                for (int i = 0; i < buttons.Length; i++)
                {
                    Window.ROSpec(form, 0, buttons[i]);
                    Assert.Equal(states[i], list.Items[0]);
                    Assert.Contains("M_Success", Window.Find<Label>(form, "StatusLabel").Text);
                }

                Window.Click(form, "DisconnectButton");
                // With no connection every ROSpec button, delete included, reports no answer and
                // leaves the listed state as it was.
                foreach (string button in new string[] { "EnableROSpecButton", "StartROSpecButton", "StopROSpecButton", "DisableROSpecButton", "DeleteROSpecButton" })
                {
                    Window.ROSpec(form, 0, button);
                    Assert.Equal("The reader did not answer", Window.Find<Label>(form, "StatusLabel").Text);
                    Assert.Equal("1 - Disabled", list.Items[0]);
                }
                Window.Click(form, "ConnectButton");
                Window.ROSpec(form, 0, "DeleteROSpecButton");
                Assert.Empty(list.Items);
                Assert.Empty(Form1.SelectedReader.Synchronise().ROSpec);
            }
        }

        [Fact]
        public void SynchroniseListsTheROSpecsTheReaderHolds()
        {
            using (ReaderStandIn reader = new ReaderStandIn())
            {
                using (Form1 form = Window.Open())
                {
                    Window.Connect(form, "127.0.0.1", reader);
                    Window.AddROSpec(form);
                    Window.ROSpec(form, 0, "EnableROSpecButton");
                    Window.Click(form, "DisconnectButton");
                }
                using (Form1 form = Window.Open())
                {
                    Window.Connect(form, "127.0.0.1", reader);
                    Window.Click(form, "SynchroniseButton");

                    Assert.Equal("1 - Inactive", Window.Find<ListBox>(form, "ROSpecListBox").Items[0]);
                    Assert.True(Form1.usedROSpecID.ContainsKey(1));
                    Assert.True(Form1.SelectedReader.Synchronized);
                    Window.AddROSpec(form);
                    Assert.Equal("2 - Disabled", Window.Find<ListBox>(form, "ROSpecListBox").Items[1]);
                }
            }
        }

        [Fact]
        public void TagReportsAreCountedAndTheActiveTagsShown()
        {
            using (ReaderStandIn reader = new ReaderStandIn(EPC1, EPC2))
            using (Form1 form = Window.Open())
            {
                Window.Connect(form, "127.0.0.1", reader);
                Window.AddROSpec(form);
                Window.ROSpec(form, 0, "EnableROSpecButton");
                Window.ROSpec(form, 0, "StartROSpecButton");
                ListBox tags = Window.Find<ListBox>(form, "TagListBox");
                // Tags arrive in a report sent after the start answer, so the test waits while
                // pumping window messages instead of checking at once.
                Window.WaitFor(delegate { return tags.Items.Count == 2; });

                Window.ROSpec(form, 0, "StopROSpecButton");
                Window.ROSpec(form, 0, "StartROSpecButton");
                // The second start resends both EPCs, so each tag's count rises from 1 to 2.
                Window.WaitFor(delegate { return ((Tag)Form1.TagList[0]).GetCount() == 2; });
                Assert.Equal("EPC = " + EPC1 + ",    Count = 2", tags.Items[0]);
                Assert.Equal("EPC = " + EPC2 + ",    Count = 2", tags.Items[1]);

                // An empty tag file makes the next start send a report without tag data; the list
                // then shows no tags while TagList still holds both entries.
                reader.SetTags();
                Window.ROSpec(form, 0, "StopROSpecButton");
                Window.ROSpec(form, 0, "StartROSpecButton");
                Window.WaitFor(delegate { return tags.Items.Count == 0; });
                Assert.Equal(2, Form1.TagList.Count);
            }
        }
    }
}
