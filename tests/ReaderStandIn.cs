/*
 * Gives the tests a running reader and a scripted user. ReaderStandIn launches Reader.exe under
 * mono as a child process on a free loopback port with its own temporary tag file, and blocks
 * until the process prints its first line; Dispose ends the process before deleting that file.
 * Window finds controls by name, answers dialogs through a polling timer and waits on conditions
 * while pumping messages. Parallel tests are switched off for the assembly, since Form1 keeps
 * static state that Window.Open resets and all test classes share.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OneReaderController.Tests
{
    /// <summary>
    /// The reader stand-in (stubs/Reader) run on a free loopback port, with its own tag file.
    /// </summary>
    public class ReaderStandIn : IDisposable
    {
        public readonly int Port;
        /// <summary>
        /// GetTempFileName creates the file empty, so it exists before SetTags writes to it.
        /// </summary>
        public readonly string TagFile = Path.GetTempFileName();
        private Process process;

        public ReaderStandIn(params string[] epcs)
        {
            Port = FreePort();
            SetTags(epcs);
            // Arguments are the port and tag file the stub reads as args[0] and args[1]; paths are
            // quoted so spaces in them survive.
            ProcessStartInfo info = new ProcessStartInfo("mono", String.Format("\"{0}\" {1} \"{2}\"",
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reader.exe"), Port, TagFile));
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            ManualResetEvent listening = new ManualResetEvent(false);
            process = Process.Start(info);
            // Any output line counts as started; the stub prints its first line right after its
            // listener starts. The handler is attached before BeginOutputReadLine so that line
            // cannot be missed.
            process.OutputDataReceived += delegate { listening.Set(); };
            process.BeginOutputReadLine();
            Assert.True(listening.WaitOne(20000), "the reader stand-in did not start");
        }

        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void SetTags(params string[] epcs)
        {
            // One EPC a line, as the stub reads them; it rereads the file at each start, so a
            // change shows from the next start on, and no EPCs leave the file empty.
            File.WriteAllLines(TagFile, epcs);
        }

        public void Dispose()
        {
            process.Kill();
            // Waiting for exit makes sure the process has ended before its tag file is deleted.
            process.WaitForExit();
            File.Delete(TagFile);
        }
    }

    /// <summary>
    /// Drives the main window and its dialogs through their controls, as a user does.
    /// </summary>
    public static class Window
    {
        public static Form1 Open()
        {
            // Form1's reader, tags and used IDs are static, so they are reset before each new
            // window.
            Form1.SelectedReader = null;
            Form1.TagList.Clear();
            Form1.usedROSpecID.Clear();
            Form1 form = new Form1();
            form.Show();
            return form;
        }

        public static void AddReader(Form1 form, string name, string ip, int port)
        {
            Find<TextBox>(form, "ReaderNameTextBox").Text = name;
            Find<TextBox>(form, "ReaderIPTextBox").Text = ip;
            Find<TextBox>(form, "ReaderPortTextBox").Text = port.ToString();
            Click(form, "AddReaderButton");
        }

        public static void Pick(Form1 form, string listName, int index)
        {
            Find<ListBox>(form, listName).SelectedIndex = index;
        }

        /// <summary>
        /// Adds the stand-in as the next reader of the window, picks it and connects to it.
        /// </summary>
        public static void Connect(Form1 form, string ip, ReaderStandIn reader)
        {
            AddReader(form, "reader" + reader.Port, ip, reader.Port);
            // The last entry is the reader just added.
            Pick(form, "ReadersListBox", Find<ListBox>(form, "ReadersListBox").Items.Count - 1);
            Click(form, "ConnectButton");
            Assert.True(Form1.SelectedReader.Connected);
        }

        public static void AddROSpec(Form1 form)
        {
            WhenShown("ValidateROSpecButton", null);
            Click(form, "AddROSpecButton");
        }

        /// <summary>
        /// Picks the ROSpec in the list, then clicks the button.
        /// </summary>
        public static void ROSpec(Form1 form, int index, string buttonName)
        {
            Pick(form, "ROSpecListBox", index);
            Click(form, buttonName);
        }

        public static void Click(Control form, string name)
        {
            Find<Button>(form, name).PerformClick();
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            // Searches all nested controls; a missing name throws IndexOutOfRangeException at the
            // [0].
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Once the next dialog with the button is shown, lets the test set it up, then clicks the button.
        /// </summary>
        public static void WhenShown(string buttonName, Action<Form> setUp)
        {
            // A Windows Forms timer ticks on the UI thread, so it runs while a dialog's message
            // loop does; it polls every 50 ms and stops before clicking, so it answers one dialog
            // only, and keeps polling if none appears.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms)
                {
                    if (dialog.Visible && dialog.Controls.Find(buttonName, true).Length > 0)
                    {
                        timer.Stop();
                        if (setUp != null)
                            setUp(dialog);
                        Click(dialog, buttonName);
                        return;
                    }
                }
            };
            timer.Start();
        }

        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                // DoEvents lets queued window messages run so the window can update while the test
                // waits; the final assert fails the test if the condition is still false after 10
                // seconds.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(condition());
        }
    }
}
