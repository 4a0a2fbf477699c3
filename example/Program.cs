/*
 * Drives one simulated servo driver through the host contracts. It builds a fresh instance,
 * initializes it from a JSON settings file with a new external lock, and shows the settings view
 * in a window whose edits print the config. After the window closes, it connects, queries and
 * moves axis 0 under the lock, clones the device, then disconnects.
 */
using DalviRel.Interfaces;
using MYLibrary.Helpers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace DalviRel.Servo.Controller.Example
{
    /// <summary>
    /// Stands in for the host program: makes the driver, hands it the settings file named on the
    /// command line, shows its settings view, then connects, queries, moves, clones and disconnects it.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the thread that runs the settings
        /// window.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            IDevice device = new TypeA_Sim().NewInstance();
            Console.WriteLine($"Name: {device.Name}, ClassGUID: {device.ClassGUID}, InstanceID: {device.InstanceID}");

            // args[0] must be the path of a JSON settings file; the lock passed here is the one
            // GetLock hands back later.
            device.Initialize(device.ConvertJsonToConfig(File.ReadAllText(args[0])), new LockWithDisposeHelper());
            Console.WriteLine($"Description: {device.Description}");

            var view = (Control)device.GetViewForConfigNew(() =>
            {
                // Syncing before printing makes the printed Description match the config as just
                // edited.
                device.SyncDescriptionDevAndConf();
                Console.WriteLine($"Config: {JsonConvert.SerializeObject(device.GetConfigNew())}, Description: {device.Description}");
            });
            view.Dock = DockStyle.Fill;
            var form = new Form { Text = device.Name };
            form.Controls.Add(view);
            // Blocks until the window is closed, so connecting and moving happen only after
            // editing ends.
            Application.Run(form);

            device.Connect();
            var controller = (IServoController)device;
            Console.WriteLine($"Connected: {controller.Connected}");
            Console.WriteLine($"AxisGetCount: {controller.AxisGetCount()}");
            Console.WriteLine($"AxisIsEnabled(0): {controller.AxisIsEnabled(0)}");
            Console.WriteLine($"GetSampleChannelNum: {controller.GetSampleChannelNum()}");
            Console.WriteLine($"GetgMainCycleTaskInterval: {controller.GetgMainCycleTaskInterval()}");
            Console.WriteLine($"AxisesGetOutputParameter(0, 1, 2): {controller.AxisesGetOutputParameter(new List<int> { 0, 1, 2 }).Count}");
            // Disposing the handle at the end of the using block exits the monitor, so the move
            // runs while the shared lock is held.
            using (device.GetLock().Lock())
            {
                controller.AxisToPoint(EnumMovingMode.Absolute, 0, 10.0);
            }

            IDevice clone = device.Clone();
            Console.WriteLine($"Clone Description: {clone.Description}, InstanceID: {clone.InstanceID}");

            device.Disconnect();
            Console.WriteLine($"Connected: {controller.Connected}");
        }
    }
}
