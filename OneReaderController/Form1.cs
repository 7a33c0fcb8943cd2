/*
 * Lets the user register LLRP readers, pick one, connect to it and drive it. Picking a reader
 * stores it in the static SelectedReader, and every button handler acts on that reader and returns
 * early while it is null. The config and ROSpec buttons open a dialog, send the message it builds,
 * and show the resulting status in StatusLabel. Reports that arrive on the receiver thread are
 * posted to the UI thread, where ProcessRoAccessReport tallies each EPC into the shared TagList
 * and redraws the active tags. The intended order is add a reader, select it, connect, and then
 * send config and ROSpec commands.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using LLRP;

namespace OneReaderController
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Null until a reader is picked in ReadersListBox; it is static, so it can be read without
        /// a Form1 instance.
        /// </summary>
        public static Readers SelectedReader;
        /// <summary>
        /// Holds one Tag per distinct EPC across all readers; the shown code reads and writes it
        /// only on the UI thread.
        /// </summary>
        public static ArrayList TagList = new ArrayList();
        /// <summary>
        /// The shown code only ever stores true here, for each ROSpec ID that Synchronise imports
        /// from the reader.
        /// </summary>
        public static Dictionary<UInt32, Boolean> usedROSpecID = new Dictionary<UInt32, Boolean>();

        /// <summary>
        /// Looked up by the text shown in ReadersListBox, which is each reader's Denomination.
        /// </summary>
        private readerCollection readers = new readerCollection();

        /// <summary>
        /// Has the same signature as ProcessRoAccessReport, so BeginInvoke can call it with the
        /// reader and the message.
        /// </summary>
        private delegate void RoAccessReportHandler(Readers reader, MSG_RO_ACCESS_REPORT msg);

        public Form1()
        {
            InitializeComponent();
        }

        private void AddReaderButton_Click(object sender, EventArgs e)
        {
            Int32 port;
            // TryParse fails on text and on numbers outside the Int32 range; the reader is then
            // not created and the list is left as it was.
            if (!Int32.TryParse(ReaderPortTextBox.Text, out port))
            {
                StatusLabel.Text = "The port must be a number";
                return;
            }
            Readers reader = new Readers(ReaderIPTextBox.Text, ReaderNameTextBox.Text, port);
            readers.Add(reader);
            // This item text is the key that ReadersListBox_SelectedIndexChanged later passes back
            // to readers.Search.
            ReadersListBox.Items.Add(reader.Denomination);
            // the reports arrive on the receiver thread: hand them to the UI thread
            reader.DestPoint.OnRoAccessReportReceived += delegate(MSG_RO_ACCESS_REPORT msg)
            {
                // BeginInvoke only queues the call, so the receiver thread never waits for the
                // redraw; the captured reader tells the handler which reader sent the report.
                BeginInvoke(new RoAccessReportHandler(ProcessRoAccessReport), new object[] { reader, msg });
            };
        }

        private void ReadersListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when the selection is cleared, and SelectedItem is then null.
            if (ReadersListBox.SelectedItem == null)
                return;
            SelectedReader = readers.Search(ReadersListBox.SelectedItem.ToString());
            RefreshROSpecList();
        }

        private void ConnectButton_Click(object sender, EventArgs e)
        {
            if (SelectedReader == null)
                return;
            // Capabilities are queried only after a successful connect, and that query fills the
            // fields shown just below.
            if (SelectedReader.Connect())
            {
                SelectedReader.ReaderCapabilities();
                CapabilitiesLabel.Text = "Firmware: " + SelectedReader.readerFirmware
                    + "\nAntennas: " + SelectedReader.maxAntenna
                    + "\nGPIs: " + SelectedReader.NumGPI
                    + "\nGPOs: " + SelectedReader.NumGPO;
                StatusLabel.Text = "Connected";
            }
            else
            {
                StatusLabel.Text = SelectedReader.readerStatus.ToString();
            }
        }

        private void DisconnectButton_Click(object sender, EventArgs e)
        {
            if (SelectedReader == null)
                return;
            SelectedReader.Disconnect();
            StatusLabel.Text = "Disconnected";
        }

        private void SetReaderConfigButton_Click(object sender, EventArgs e)
        {
            if (SelectedReader == null)
                return;
            SetReaderConfig dlg = new SetReaderConfig();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                MSG_ERROR_MESSAGE err;
                // The timeout argument of 3000 caps how long the call waits for an answer; a null
                // response is treated below as no answer.
                MSG_SET_READER_CONFIG_RESPONSE resp = SelectedReader.DestPoint.SET_READER_CONFIG(dlg.SetConfigMessage, out err, 3000);
                // The && short-circuits, so a null response gives false without reading
                // LLRPStatus; any status other than M_Success also clears ConfigSet.
                SelectedReader.ConfigSet = resp != null && resp.LLRPStatus.StatusCode == ENUM_StatusCode.M_Success;
                if (resp == null)
                    StatusLabel.Text = "The reader did not answer";
                else
                    StatusLabel.Text = resp.LLRPStatus.StatusCode.ToString();
            }
        }

        private void AddROSpecButton_Click(object sender, EventArgs e)
        {
            if (SelectedReader == null)
                return;
            AddROSpecForm dlg = new AddROSpecForm();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // A null result means the reader refused the ROSpec; the list is refreshed below
                // in either case.
                ReaderOSpec r = SelectedReader.AddROSpec(dlg.GetAddROSpecMsg);
                if (r == null)
                    StatusLabel.Text = "The reader refused the ROSpec";
                else
                    StatusLabel.Text = "ROSpec " + r.Id + " added";
                RefreshROSpecList();
            }
        }

        // Gives the ID of the ROSpec picked in the list; false when nothing is picked
        private Boolean GetSelectedROSpecID(out UInt32 id)
        {
            // An out parameter has to be assigned before the early return; callers ignore this 0
            // whenever the method returns false.
            id = 0;
            if (SelectedReader == null || ROSpecListBox.SelectedItem == null)
                return false;
            // The ROSpec ID is found by matching the displayed text against the selected reader's
            // collection.
            id = SelectedReader.ROSpecCollection.GetID(ROSpecListBox.SelectedItem.ToString());
            return true;
        }

        private void RefreshROSpecList()
        {
            // Every caller runs this only after SelectedReader has been set or checked, so it is
            // not null here.
            ROSpecListBox.ItemsCollection = SelectedReader.ROSpecCollection;
        }

        private void ShowROSpecResult(String status)
        {
            StatusLabel.Text = status;
            RefreshROSpecList();
        }

        private void EnableROSpecButton_Click(object sender, EventArgs e)
        {
            UInt32 id;
            if (GetSelectedROSpecID(out id))
                ShowROSpecResult(SelectedReader.EnableROSpec(id));
        }

        private void StartROSpecButton_Click(object sender, EventArgs e)
        {
            UInt32 id;
            if (GetSelectedROSpecID(out id))
                ShowROSpecResult(SelectedReader.StartROSpec(id));
        }

        private void StopROSpecButton_Click(object sender, EventArgs e)
        {
            UInt32 id;
            if (GetSelectedROSpecID(out id))
                ShowROSpecResult(SelectedReader.StopROSpec(id));
        }

        private void DisableROSpecButton_Click(object sender, EventArgs e)
        {
            UInt32 id;
            if (GetSelectedROSpecID(out id))
                ShowROSpecResult(SelectedReader.DisableROSpec(id));
        }

        private void DeleteROSpecButton_Click(object sender, EventArgs e)
        {
            UInt32 id;
            if (!GetSelectedROSpecID(out id))
                return;
            String status = SelectedReader.DeleteROSpec(id);
            // Status strings are compared by enum name, so only "M_Success" removes the local
            // entry; on any failure the ROSpec stays listed.
            if (status == ENUM_StatusCode.M_Success.ToString())
                SelectedReader.ROSpecCollection.Remove(SelectedReader.ROSpecCollection.Search(id));
            ShowROSpecResult(status);
        }

        private void SynchroniseButton_Click(object sender, EventArgs e)
        {
            if (SelectedReader == null)
                return;
            MSG_GET_ROSPECS_RESPONSE resp = SelectedReader.Synchronise();
            if (resp == null)
            {
                StatusLabel.Text = "The reader did not answer";
                return;
            }
            // A reader that holds no ROSpecs sends a null array, and the reader is still marked as
            // synchronised.
            if (resp.ROSpec != null)
            {
                for (int i = 0; i < resp.ROSpec.Length; i++)
                {
                    UInt32 id = resp.ROSpec[i].ROSpecID;
                    // Only IDs that are not yet known get imported, so running Synchronise again
                    // adds no duplicates. For example, if the reader holds IDs 1 and 2 and ID 1 is
                    // already listed, only ID 2 is added.
                    if (!SelectedReader.matchROSpecID(id))
                    {
                        SelectedReader.AddROSpec(new ReaderOSpec(resp, i));
                        usedROSpecID[id] = true;
                    }
                }
            }
            SelectedReader.Synchronized = true;
            StatusLabel.Text = "Synchronised";
            RefreshROSpecList();
        }

        // Counts the tags of a report of the reader and shows the active ones (UI thread)
        private void ProcessRoAccessReport(Readers reader, MSG_RO_ACCESS_REPORT msg)
        {
            // A report without tag data is treated as an empty array, so the status update and the
            // redraw below still run.
            foreach (PARAM_TagReportData rep in (msg.TagReportData ?? new PARAM_TagReportData[0]))
            {
                String epc = Readers.ReportedEPC(rep);
                Tag found = null;
                // A linear scan over TagList for every entry in the report; the first Tag whose
                // EPC matches is the one counted.
                foreach (Tag tag in TagList)
                {
                    if (tag.CompareEPC(epc))
                    {
                        found = tag;
                        break;
                    }
                }
                if (found != null)
                {
                    found.IncrementCount();
                }
                else
                {
                    found = new Tag(epc);
                    TagList.Add(found);
                }
                // This records each reader at most once per tag, however many times that reader
                // reports it.
                if (!found.Readers.Contains(reader))
                    found.Readers.Add(reader);
            }
            // Receives the whole message after the tally; the Active flags read below are then
            // used for the redraw.
            reader.updateTagStatus(msg);
            // The list is rebuilt from scratch on every report, and tags that are not active stay
            // in TagList without being shown.
            TagListBox.Items.Clear();
            foreach (Tag tag in TagList)
            {
                if (tag.Active)
                    TagListBox.Items.Add(tag.ToString());
            }
        }
    }
}
