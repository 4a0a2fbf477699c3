/*
 * Checks the simulated type A driver through the IDevice and IServoController calls a host makes.
 * Most tests build the device with MakeDevice, which takes a fresh instance and initializes it
 * from one fixed JSON config, optionally with a shared lock. They cover instance IDs, config
 * reuse, the settings grid and its callback, connect state, axis count stability, and what a clone
 * keeps.
 */
using DalviRel.Interfaces;
using DalviRel.Servo.Controller;
using MYLibrary.Helpers;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace DalviRel.Servo.Controller.Tests
{
    public class TypeA_SimTests
    {
        /// <summary>
        /// Tests check that Description "Bench" and Port 7000 from this JSON reach the device and
        /// its config.
        /// </summary>
        private const string Json = "{\"Description\":\"Bench\",\"IPAddress\":\"127.0.0.1\",\"Port\":7000}";

        private static IDevice MakeDevice(LockWithDisposeHelper locker = null)
        {
            IDevice device = new TypeA_Sim().NewInstance();
            device.Initialize(device.ConvertJsonToConfig(Json), locker);
            return device;
        }

        [Fact]
        public void NewInstanceHasOwnIdThatSetInstanceIdReplaces()
        {
            var source = new TypeA_Sim();
            IDevice device = source.NewInstance();
            Assert.NotEqual(source.InstanceID, device.InstanceID);
            device.SetInstanceID("saved");
            Assert.Equal("saved", device.InstanceID);
        }

        [Fact]
        public void InitializeTakesSettingsFromJson()
        {
            IDevice device = new TypeA_Sim().NewInstance();
            object config = device.ConvertJsonToConfig(Json);
            device.Initialize(config);
            Assert.Equal("Bench", device.Description);
            // Initialize must keep the very object it is given, and anything other than the config
            // type must fail with InvalidCastException.
            Assert.Same(config, device.GetConfigNew());
            Assert.Throws<InvalidCastException>(() => device.Initialize("not a config"));
        }

        [Fact]
        public void SettingsViewReportsEditsAndSyncCopiesDescription()
        {
            IDevice device = MakeDevice();
            int calls = 0;
            // The view must be a PropertyGrid bound to the device's own config object, so edits
            // made in it change that config.
            var grid = Assert.IsType<PropertyGrid>(device.GetViewForConfigNew(() => calls++));
            var config = Assert.IsType<ControllerTypeAConfigNew>(grid.SelectedObject);
            Assert.Same(device.GetConfigNew(), config);
            config.Description = "Edited";
            // One property set must fire the callback exactly once; the device's Description takes
            // the edit through SyncDescriptionDevAndConf.
            Assert.Equal(1, calls);
            device.SyncDescriptionDevAndConf();
            Assert.Equal("Edited", device.Description);
        }

        [Fact]
        public void ConnectAndDisconnect()
        {
            IDevice device = MakeDevice();
            var controller = (IServoController)device;
            device.Connect();
            Assert.True(controller.Connected);
            device.Disconnect();
            Assert.False(controller.Connected);
        }

        [Fact]
        public void AxisCountAndOutputParameters()
        {
            var controller = (IServoController)MakeDevice();
            int count = controller.AxisGetCount();
            // The count must lie in 3 to 9 and stay the same across ten calls 20 ms apart, about
            // 200 ms in all.
            Assert.InRange(count, 3, 9);
            for (int i = 0; i < 10; i++)
            {
                System.Threading.Thread.Sleep(20);
                Assert.Equal(count, controller.AxisGetCount());
            }
            Assert.Equal(3, controller.AxisesGetOutputParameter(new List<int> { 0, 1, 2 }).Count);
        }

        [Fact]
        public void CloneHasItsOwnSettings()
        {
            IDevice device = MakeDevice();
            IDevice clone = device.Clone();
            ((ControllerTypeAConfigNew)clone.GetConfigNew()).Port = 1;
            Assert.Equal("Bench", clone.Description);
            Assert.Equal(7000, ((ControllerTypeAConfigNew)device.GetConfigNew()).Port);
        }

        [Fact]
        public void AxisIsNotEnabledForSimulatorStatus()
        {
            Assert.False(((IServoController)MakeDevice()).AxisIsEnabled(0));
        }

        [Fact]
        public void GetLockReturnsInitializeLockAlsoOnClone()
        {
            var locker = new LockWithDisposeHelper();
            IDevice device = MakeDevice(locker);
            // GetLock must return the lock passed to Initialize, and a clone must share that same
            // lock.
            Assert.Same(locker, device.GetLock());
            Assert.Same(locker, device.Clone().GetLock());
        }

        [Fact]
        public void CloneKeepsDescriptionSetOnDevice()
        {
            IDevice device = MakeDevice();
            // A Description set straight on the device, not through the config, must survive
            // Clone.
            device.Description = "Own";
            Assert.Equal("Own", device.Clone().Description);
        }
    }
}
