using System;
using System.Windows.Forms;
using LLRP;
using Xunit;

namespace OneReaderController.Tests
{
    /// <summary>
    /// The AddROSpec dialog: which properties it shows for each choice, and the message it builds from them.
    /// </summary>
    public class AddROSpecRuleTests
    {
        private AddROSpecForm form;
        private AddRospec_Param param;

        /// <summary>
        /// xUnit builds a new instance for every test, so each one gets a fresh dialog and an empty
        /// usedROSpecID.
        /// </summary>
        public AddROSpecRuleTests()
        {
            Form1.usedROSpecID.Clear();
            form = new AddROSpecForm();
            form.Show();
            param = (AddRospec_Param)Window.Find<PropertyGrid>(form, "AddROSpecPropertyGrid").SelectedObject;
        }

        private bool Shows(string property)
        {
            // Climbs from the selected item to the root, then checks rows one level under each
            // category; a property the grid hides, or one nested deeper, is not found.
            GridItem root = Window.Find<PropertyGrid>(form, "AddROSpecPropertyGrid").SelectedGridItem;
            while (root.Parent != null)
                root = root.Parent;
            foreach (GridItem category in root.GridItems)
                foreach (GridItem row in category.GridItems)
                    if (row.Label == property)
                        return true;
            return false;
        }

        private PARAM_ROSpec Validate()
        {
            Window.Click(form, "ValidateROSpecButton");
            // The message is read only after the validate click builds it.
            return form.GetAddROSpecMsg.ROSpec;
        }

        [Fact]
        public void StartTriggerShowsAndSendsOnlyItsOwnValues()
        {
            param.ROSpecStartTriggerType = ENUM_ROSpecStartTriggerType.Periodic;
            Assert.True(Shows("Period") && Shows("Offset"));
            Assert.False(Shows("GPIEvent"));
            param.ROSpecStartTriggerType = ENUM_ROSpecStartTriggerType.Immediate;
            // Immediate shows neither periodic value; each trigger type shows only its own rows.
            Assert.False(Shows("Period") || Shows("Offset"));
            param.ROSpecStartTriggerType = ENUM_ROSpecStartTriggerType.GPI;
            Assert.True(Shows("GPIStartPortNumber") && Shows("GPIEvent") && Shows("Timeout"));
            param.GPIStartPortNumber = 3;

            PARAM_ROSpec rospec = Validate();
            PARAM_ROSpecStartTrigger start = rospec.ROBoundarySpec.ROSpecStartTrigger;
            Assert.Equal(ENUM_ROSpecStartTriggerType.GPI, start.ROSpecStartTriggerType);
            Assert.Equal(3, start.GPITriggerValue.GPIPortNum);
            // The type was Periodic earlier, but once it is GPI no periodic value goes out.
            Assert.Null(start.PeriodicTriggerValue);
            // Without tag filtering the inventory spec carries no antenna configuration.
            Assert.Null(((PARAM_AISpec)rospec.SpecParameter[0]).InventoryParameterSpec[0].AntennaConfiguration);
        }

        [Fact]
        public void StopTriggersShowAndSendOnlyTheirOwnValues()
        {
            param.ROSpecStopTriggerType = ENUM_ROSpecStopTriggerType.Duration;
            Assert.True(Shows("DurationTriggerValue"));
            param.ROSpecStopTriggerType = ENUM_ROSpecStopTriggerType.GPI_With_Timeout;
            Assert.True(Shows("GPIStopTimeout"));
            Assert.False(Shows("DurationTriggerValue"));
            param.AISpecStopTriggerType = ENUM_AISpecStopTriggerType.Tag_Observation;
            Assert.True(Shows("TagObservationTimeout") && Shows("NumberOfTag"));
            param.TagObservationTriggerType = ENUM_TagObservationTriggerType.N_Attempts_To_See_All_Tags_In_FOV_Or_Timeout;
            // This observation type swaps NumberOfTag for NumberOfAttempts, and the number of tags
            // is then sent as 0.
            Assert.True(Shows("NumberOfAttempts"));
            Assert.False(Shows("NumberOfTag"));
            param.GPIStopTimeout = 100;
            param.NumberOfAttempts = 5;

            PARAM_ROSpec rospec = Validate();
            // The literal is 100u since Timeout is unsigned.
            Assert.Equal(100u, rospec.ROBoundarySpec.ROSpecStopTrigger.GPITriggerValue.Timeout);
            PARAM_AISpecStopTrigger aiStop = ((PARAM_AISpec)rospec.SpecParameter[0]).AISpecStopTrigger;
            Assert.Equal(5, aiStop.TagObservationTrigger.NumberOfAttempts);
            Assert.Equal(0, aiStop.TagObservationTrigger.NumberOfTags);
        }

        [Fact]
        public void TagFilterSendsMemoryBankPointerAndMask()
        {
            param.UseTagFiltering = true;
            Assert.True(Shows("MemoryBankString") && Shows("PointerHexa") && Shows("TrunkAction") && Shows("TagMaskString"));
            param.MemoryBankString = AddRospec_Param.MemoryBankType.TagID;
            // MemoryBank is a bit array: TagID sets only bit 0, while EPC, chosen next, sets bit
            // 1, as mask.MB shows below.
            Assert.True(param.MemoryBank[0]);
            Assert.False(param.MemoryBank[1]);
            param.MemoryBankString = AddRospec_Param.MemoryBankType.EPC;
            // Hex 1A is 1×16 + 10 = 26, the pointer sent.
            param.PointerHexa = "1A";
            param.TagMaskString = "ab12";
            // Turning filtering off hides the rows but keeps their values, which are sent once it
            // is back on; the lower-case mask comes back as AB12.
            param.UseTagFiltering = false;
            Assert.False(Shows("MemoryBankString") || Shows("TagMaskString"));
            param.UseTagFiltering = true;

            PARAM_AISpec aispec = (PARAM_AISpec)Validate().SpecParameter[0];
            PARAM_C1G2InventoryCommand command = (PARAM_C1G2InventoryCommand)
                aispec.InventoryParameterSpec[0].AntennaConfiguration[0].AirProtocolInventoryCommandSettings[0];
            PARAM_C1G2TagInventoryMask mask = command.C1G2Filter[0].C1G2TagInventoryMask;
            Assert.False(mask.MB[0]);
            Assert.True(mask.MB[1]);
            Assert.Equal(26, mask.Pointer);
            Assert.Equal("AB12", mask.TagMask.ToHexString());
        }

        [Fact]
        public void NewROSpecTakesTheLowestUnusedID()
        {
            // With IDs 1 and 3 in use, the lowest free ID is 2, and validating also marks it used.
            Form1.usedROSpecID.Add(1, true);
            Form1.usedROSpecID.Add(3, true);

            Assert.Equal(2u, Validate().ROSpecID);
            Assert.True(Form1.usedROSpecID.ContainsKey(2));
        }
    }

    /// <summary>
    /// The SetReaderConfig dialog: what goes into the message for the reader picked in the main window.
    /// </summary>
    public class SetReaderConfigRuleTests
    {
        private static SetReaderConfig Open(ushort ports)
        {
            Form1.SelectedReader = new Readers("127.0.0.1", "config");
            // Counts are set before the dialog is made, since the dialog sizes its port and
            // antenna entries from the selected reader.
            Form1.SelectedReader.NumGPI = ports;
            Form1.SelectedReader.NumGPO = ports;
            Form1.SelectedReader.maxAntenna = 4;
            SetReaderConfig form = new SetReaderConfig();
            form.Show();
            return form;
        }

        private static object Grid(SetReaderConfig form, string name)
        {
            return Window.Find<PropertyGrid>(form, name).SelectedObject;
        }

        private static MSG_SET_READER_CONFIG Send(SetReaderConfig form)
        {
            Window.Click(form, "sendConfigButton");
            return form.SetConfigMessage;
        }

        [Fact]
        public void NotSpecifiedEventsAreLeftOut()
        {
            SetReaderConfig form = Open(4);
            SetReaderConfigParam events = (SetReaderConfigParam)Grid(form, "ReaderEventNotificationPropertyGrid");
            events.GPIEvent = SetReaderConfigParam.validation.NotSpecified;
            events.AntennaEvent = SetReaderConfigParam.validation.Disable;

            PARAM_EventNotificationState[] states = Send(form).ReaderEventNotificationSpec.EventNotificationState;
            // Eight states go out with no GPIEvent among them, and each is enabled except
            // AntennaEvent, the one set to Disable.
            Assert.Equal(8, states.Length);
            foreach (PARAM_EventNotificationState state in states)
            {
                Assert.NotEqual(ENUM_NotificationEventType.GPIEvent, state.EventType);
                Assert.Equal(state.EventType != ENUM_NotificationEventType.AntennaEvent, state.NotificationState);
            }
        }

        [Fact]
        public void EachPortAndAntennaOfTheReaderHasOneEntry()
        {
            SetReaderConfig form = Open(2);
            SetReaderConfig_GPIPortCurrentState_Param gpi = (SetReaderConfig_GPIPortCurrentState_Param)Grid(form, "GPIPortPropertygrid");
            GridItem shown = Window.Find<PropertyGrid>(form, "GPIPortPropertygrid").SelectedGridItem;
            // With 2 ports the GPI grid shows 2 rows; the GPO object has 4 public properties, yet
            // only 2 GPOWriteData entries are sent, one for each port the reader has.
            Assert.Equal(2, shown.Parent.Parent.GridItems.Count);
            Assert.Equal(4, ((SetReaderConfig_GPOWriteData_Param)Grid(form, "GPOWriteDataPropertygrid")).PublicProperties.Count);
            gpi.Port2 = true;
            ((SetReaderConfig_AntennaProperties)Grid(form, "AntennaPropertiesPropertyGrid")).Gain3 = 7;

            MSG_SET_READER_CONFIG msg = Send(form);
            // Port2 maps to index 1 with GPIPortNum 2, and Gain3 to antenna index 2: entries are
            // numbered from 1.
            Assert.Equal(2, msg.GPIPortCurrentState.Length);
            Assert.False(msg.GPIPortCurrentState[0].Config);
            Assert.True(msg.GPIPortCurrentState[1].Config);
            Assert.Equal(2, msg.GPIPortCurrentState[1].GPIPortNum);
            Assert.Equal(2, msg.GPOWriteData.Length);
            Assert.Equal(4, msg.AntennaProperties.Length);
            Assert.Equal(7, msg.AntennaProperties[2].AntennaGain);
        }

        [Fact]
        public void GPOAndGPIAreLeftOutForAReaderWithoutThem()
        {
            SetReaderConfig form = Open(0);
            // With 0 ports the GPI checkbox starts unchecked and neither GPO nor GPI data is sent.
            Assert.False(Window.Find<CheckBox>(form, "EnableGPIPortCurrentStateCheckbox").Checked);

            MSG_SET_READER_CONFIG msg = Send(form);
            Assert.Null(msg.GPOWriteData);
            Assert.Null(msg.GPIPortCurrentState);
        }

        [Fact]
        public void EPCMemorySelectorOnlyForClass1Gen2()
        {
            // The default selector adds nothing; only Class1Gen2 adds a C1G2 selector, carrying
            // EnableCRC.
            Assert.Empty(Send(Open(4)).ROReportSpec.TagReportContentSelector.AirProtocolEPCMemorySelector);

            SetReaderConfig form = Open(4);
            SetReaderConfig_ROReport_Param report = (SetReaderConfig_ROReport_Param)Grid(form, "ROReportSpecPropertyGrid");
            report.AirProtocolSpecificEPCMemorySelector = ENUM_AirProtocols.EPCGlobalClass1Gen2;
            report.EnableCRC = true;
            UNION_AirProtocolEPCMemorySelector selectors = Send(form).ROReportSpec.TagReportContentSelector.AirProtocolEPCMemorySelector;
            Assert.True(((PARAM_C1G2EPCMemorySelector)selectors[0]).EnableCRC);
        }
    }

    /// <summary>
    /// What the reader refuses, and how the program takes it.
    /// </summary>
    public class ReaderRuleTests
    {
        [Fact]
        public void ConnectingWhereNothingListensFails()
        {
            using (Form1 form = Window.Open())
            {
                // FreePort returns a port nothing listens on, so the connection fails and the
                // status label names the reason.
                Window.AddReader(form, "absent", "127.0.0.1", ReaderStandIn.FreePort());
                Window.Pick(form, "ReadersListBox", 0);
                Window.Click(form, "ConnectButton");

                Assert.False(Form1.SelectedReader.Connected);
                Assert.Contains(ENUM_ConnectionAttemptStatusType.Failed_Reason_Other_Than_A_Connection_Already_Exists.ToString(),
                    Window.Find<Label>(form, "StatusLabel").Text);
            }
        }

        [Fact]
        public void RefusedROSpecIsNotAdded()
        {
            using (ReaderStandIn reader = new ReaderStandIn())
            {
                // Readers is used directly here, without the window.
                Readers readers = new Readers("127.0.0.1", "refusing", reader.Port);
                Assert.True(readers.Connect());
                Form1.usedROSpecID.Clear();
                AddROSpecForm form = new AddROSpecForm();
                form.Show();
                Window.Click(form, "ValidateROSpecButton");
                MSG_ADD_ROSPEC msg = form.GetAddROSpecMsg;

                // The first add, ID 1 and Disabled, is accepted and gives non-null; the same again
                // is refused as a duplicate ID and gives null.
                Assert.NotNull(readers.AddROSpec(msg));
                Assert.Null(readers.AddROSpec(msg));
                msg.ROSpec.ROSpecID = 2;
                msg.ROSpec.CurrentState = ENUM_ROSpecState.Inactive;
                Assert.Null(readers.AddROSpec(msg));
                Assert.Single(readers.ROSpecCollection);
                readers.Disconnect();
            }
        }

        [Fact]
        public void TagLeavingTheFieldTurnsInactiveForThatReaderOnly()
        {
            const string EPC1 = "300833B2DDD9014000000001", EPC2 = "300833B2DDD9014000000002", EPC3 = "300833B2DDD9014000000003";
            using (ReaderStandIn first = new ReaderStandIn(EPC1, EPC2))
            using (ReaderStandIn second = new ReaderStandIn(EPC3))
            using (Form1 form = Window.Open())
            {
                ListBox tags = Window.Find<ListBox>(form, "TagListBox");
                Window.Connect(form, "127.0.0.1", first);
                Window.AddROSpec(form);
                Window.ROSpec(form, 0, "EnableROSpecButton");
                Window.ROSpec(form, 0, "StartROSpecButton");
                Window.WaitFor(delegate { return tags.Items.Count == 2; });
                Window.Connect(form, "localhost", second);
                Window.AddROSpec(form);
                Window.ROSpec(form, 0, "EnableROSpecButton");
                Window.ROSpec(form, 0, "StartROSpecButton");
                // The first reader sends EPC1 and EPC2 and the second EPC3, making three tags in
                // the list.
                Window.WaitFor(delegate { return tags.Items.Count == 3; });

                first.SetTags(EPC2);
                // Picking the first reader again makes index 0 of the ROSpec list its ROSpec.
                Window.Pick(form, "ReadersListBox", 0);
                Window.ROSpec(form, 0, "StopROSpecButton");
                Window.ROSpec(form, 0, "StartROSpecButton");
                Window.WaitFor(delegate { return tags.Items.Count == 2; });
                // EPC1 is no longer reported by the first reader, so it turns inactive and leaves
                // the list, while EPC3 from the second reader stays with count 1.
                Assert.False(((Tag)Form1.TagList[0]).Active);
                Assert.Equal("EPC = " + EPC3 + ",    Count = 1", tags.Items[1]);
            }
        }
    }
}
