/*
 * Simulates a servo controller behind the IServoController and IDevice contracts, where many
 * motion, I/O and data-transfer calls return fixed values or do nothing. AxisToPoint instead
 * blocks for two seconds, and AxisGetCount reports an axis count drawn at random for each
 * instance. The device lifecycle runs through Initialize, which stores a ControllerTypeAConfigNew
 * and an optional external lock, then Connect and Disconnect, which only print to the console and
 * flip the Connected flag. Connect reads the config's members, so Initialize or GetConfigNew must
 * run before it. Clone builds a fresh instance whose config is an independent copy made by a JSON
 * round trip.
 */
using DalviRel.Interfaces;
using MYLibrary.Helpers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using MYLibrary.Controls.PropertyGrid;
using MYLibrary.ClassFeatures;

namespace DalviRel.Servo.Controller
{
    public class TypeA_Sim : IServoController, IDevice, IDistinguishable, IMyClonable<IDevice>
    {
        #region в ASTRA, приложенных к контроллеру - в main.cpp реализовано отдельным free-run потоком

        /// <summary>
        /// Reports a fixed main-cycle interval of 500 whatever the config holds.
        /// </summary>
        public int GetgMainCycleTaskInterval()
        {
            int result = 500;

            return result;
        }
        #endregion в ASTRA, приложенных к контроллеру - в main.cpp реализовано отдельным free-run потоком. И тут в TypeC то же самое

        #region в ASTRA, приложенных к контроллеру - в gMainCycle.cpp реализовано самостоятельно

        /// <summary>Получить системное время</summary>
        public int GetgSysTime()
        {
            throw new System.NotImplementedException();
        }

        /// <summary>Для функций чтения трансфертных данных (ACSPL+)</summary>
        public int GetSampleChannelNum()
        {
            // Fixed sample channel count of 8; nothing else in this class reads it.
            int result = 8;

            return result;
        }

        /// <summary>Получить счетчик глобальных пользователей</summary>
        public int GetGlobalUserCount(string sXmlPath)
        {
            // Gives -1 for any path; sXmlPath is never read.
            int result = -1;
                       
            return result;
        }

        /// <summary>
        /// The written value is discarded, so a later Dornemex_ReadInteger for the same ID and bank
        /// still gives -1.
        /// </summary>
        public void Dornemex_WriteInteger(int iID, int iValue, int iBankID)
        {

        }

        public int Dornemex_ReadInteger(int iID, int iBankID)
        {
            int result = -1;


            return result;
        }

        public void Dornemex_WriteReal(int iID, double iValue, int iBankID)
        {

        }

        /// <summary>
        /// Gives -1 for any ID and bank, independent of earlier Dornemex_WriteReal calls.
        /// </summary>
        public double Dornemex_ReadReal(int iID, int iBankID)
        {
            double result = -1;


            return result;
        }

        /// <summary>
        /// Reports a control version of -1.
        /// </summary>
        public int GetControlVersion()
        {
            int result = -1;

            return result;
        }
        #endregion в ASTRA, приложенных к контроллеру - в gMainCycle.cpp реализовано самостоятельно

        #region в ASTRA, приложенных к контроллеру - в TransferSystem.cpp реализовано самостоятельно

        public void Set_SetSampleChannel(List<int> Channal_ID, List<SystemStatusBlock> systemStatusBlocks)
        {
            // do nothing
        }
        
        /// <summary>
        /// lstRet is passed by ref but is neither replaced nor filled, so the caller's array comes
        /// back exactly as it went in.
        /// </summary>
        public void Set_READ_SAMPLE_DATA(int Sample_Len, ref SystemStatusBlock[] lstRet)
        {

        }
        #endregion в ASTRA, приложенных к контроллеру - в TransferSystem.cpp реализовано самостоятельно

        #region в ASTRA, приложенных к контроллеру - в axisMovement.cpp реализовано самостоятельно

        // Drawn once per device, so every call gives the same count: Next(3, 10) returns 3 to 9,
        // the upper bound being exclusive.
        private int AxisCount_ = new Random().Next(3, 10);

        /// <summary>
        /// Returns the count drawn when this object was built; Clone and NewInstance construct new
        /// objects, so each gets its own draw (for example 4 here and 7 in a clone).
        /// </summary>
        public int AxisGetCount()
        {
            int result = AxisCount_;

            return result;
        }
        /// <summary>
        /// Enabling changes no state, so AxisIsEnabled keeps reporting false afterwards.
        /// </summary>
        public void AxisEnable(int iAxis)
        {

        }

        public void AxisDisable(int iAxis)
        {

        }

        /// <summary>
        /// True when the axis status is MST_Enabled or MST_Halting; the simulator's raw status is
        /// fixed at 0, a disabled axis.
        /// </summary>
        public bool AxisIsEnabled(int iAxis)
        {
            int result = 0;

            EnumAxisStatus[] asEnumAxisStatus = new EnumAxisStatus[]
                { EnumAxisStatus.MST_Enabled, EnumAxisStatus.MST_Halting };
            // The int is cast to the enum and compared by underlying value, so 0 counts as enabled
            // only if it equals MST_Enabled or MST_Halting. AxisIsEnabled uses its own fixed 0,
            // not the -1 that AxisGetStatus returns.
            bool bResult = asEnumAxisStatus.Contains((EnumAxisStatus)result);

            return bResult;
        }
        
        public void AxisHalt(int iAxis)
        {

        }

        public void AxisHome(int iAxis)
        {

        }

        /// <summary>
        /// Blocks the calling thread for two seconds for any mode, axis or target, then logs; the
        /// position getters still return -1 afterwards.
        /// </summary>
        public void AxisToPoint(EnumMovingMode mode, int iAxis, double dTarget)
        {
            Thread.Sleep(2000);
            Console.WriteLine("Sleep 2000ms");
        }

        /// <summary> Установить скорость </summary>
        public void AxisSetVelocity(int iAxis, double dVel)
        {

        }

        /// <summary> Установить ускорение </summary>
        public void AxisSetAcceleration(int iAxis, double dAcc)
        {
        }

        public void AxisSetDeceleration(int iAxis, double dDec)
        {

        }

        public void AxisSetJerk(int iAxis, double dJerk)
        {

        }

        public void AxisSetKillDeceleration(int iAxis, double dKillDec)
        {

        }

        public void AxisSetZero(int iAxis, double dKillDec)
        {
            throw new System.NotImplementedException();
        }

        public void AxisRotateRight(int iAxis)
        {
            throw new System.NotImplementedException();
        }

        public void AxisRotateLeft(int iAxis)
        {
            throw new System.NotImplementedException();
        }
        public void AxisReset(int iAxis)
        {

        }

        /// <summary> Получить ускорение (факт) </summary>
        public double AxisGetFAcceleration(int iAxis)
        {
            // Like the other F and R getters, returns -1 for any axis index, including indexes
            // beyond AxisGetCount.
            double result = -1;


            return result;
        }

        public double AxisGetRAcceleration(int iAxis)
        {
            double result = -1;


            return result;
        }

        /// <summary> Получить положение (факт) </summary>
        public double AxisGetFPosition(int iAxis)
        {
            double result = -1;


            return result;
        }

        public double AxisGetRPosition(int iAxis)
        {
            double result = -1;


            return result;
        }

        /// <summary> Получить рывок (факт) </summary>
        public double AxisGetFJerk(int iAxis)
        {
            double result = -1;


            return result;
        }

        public double AxisGetRJerk(int iAxis)
        {
            double result = -1;


            return result;
        }

        /// <summary> Получить скорость (факт) </summary>
        public double AxisGetFVelocity(int iAxis)
        {
            double result = -1;


            return result;
        }

        public double AxisGetRVelocity(int iAxis)
        {
            double result = -1;


            return result;
        }

        public EnumAxisStatus AxisGetStatus(int iAxis)
        {
            // The result carries the underlying value -1 whether or not EnumAxisStatus names it.
            int result = -1;

            EnumAxisStatus enumResult = (EnumAxisStatus)result;

            return enumResult;
        }
        #region блок TypeC (AxisGetStatus)
        
        public bool AxisGetPowerStatus(int iAxis)
        {
            int result = -1;

            // Since -1 is not 1, power status always reads false.
            bool boolResult = result == 1;


            return boolResult;
        }
        
        public EnumAxisHomeStatus AxisGetHomeStatus(int iAxis)
        {
            // Home status is the enum value with underlying 0.
            int result = 0;

            EnumAxisHomeStatus enumResult = (EnumAxisHomeStatus)result;

            return enumResult;
        }
        
        public int AxisGetAxisErrorCode(int iAxis)
        {
            // Reports error code 0 for every axis.
            int result = 0;

            return result;

        }

        /// <summary> Получить скорость (заданная) Из блока TypeA </summary>
        public double AxisGetSVelocity(int iAxis)
        {
            // Set-point getters give 0, unlike the actual-value getters' -1, and do not reflect
            // values passed to AxisSetVelocity or the other setters.
            double result = 0;

            return result;
        }

        /// <summary> Получить ускорение(заданное) Из блока TypeA </summary>
        public double AxisGetSAcceleration(int iAxis)
        {
            double result = 0;

            return result;
        }

        /// <summary> Получить Deceleration (заданное) Из блока TypeA </summary>
        public double AxisGetSDeceleration(int iAxis)
        {
            double result = 0;

            return result;
        }

        /// <summary> Получить рывок(заданный) Из блока TypeA </summary>
        public double AxisGetSJerk(int iAxis)
        {
            double result = 0;

            return result;
        }

        /// <summary>
        /// Reports control error code 0 for every axis.
        /// </summary>
        public int AxisGetControlErrorCode(int iAxis)
        {
            int result = 0;

            return result;
        }
            
        public double AxisGetRightLimit(int iAxis)
        {
            throw new System.NotImplementedException();
        }

        public double AxisGetLeftLimit(int iAxis)
        {
            throw new System.NotImplementedException();
        }
        #endregion блок TypeC

        #endregion в ASTRA, приложенных к контроллеру - в axisMovement.cpp реализовано самостоятельно

        #region в ASTRA, приложенных к контроллеру - в axisMovement.cpp реализовано самостоятельно - блок TypeC
        /// <summary>
        /// The axis list is not read, so no axis state changes.
        /// </summary>
        public void AxisesEnable(List<int> iAxises)
        {

        }

        public void AxisesDisable(List<int> iAxises)
        {

        }

        public void AxisesHome(List<int> iAxises)
        {

        }

        public void AxisesHalt(List<int> iAxises)
        {

        }

        /// <summary>
        /// Both ref blocks are left as the caller passed them.
        /// </summary>
        public void AxisesWriteOutputIOParameter(ref OutputAnalogIO outputAnalogIO, ref OutputDigitalIO outputDigitalIO)
        {

        }

        public List<AxisOutputBlock> AxisesGetOutputParameter(List<int> iAxises)
        {
            // One slot per requested axis, each holding AxisOutputBlock's default value, so a
            // request for three axes gives a list of three default entries. A null list throws on
            // Count.
            AxisOutputBlock[] AxisOutputBlocks = new AxisOutputBlock[iAxises.Count];
            return AxisOutputBlocks.ToList();
        }
        #endregion в ASTRA, приложенных к контроллеру - в axisMovement.cpp реализовано самостоятельно - блок TypeC

        #region в ASTRA, приложенных к контроллеру - в DIO.cpp реализовано самостоятельно - блок TypeC
        public void IOSetDigitalOut(int iIO, bool bNewStat)
        {
            throw new System.NotImplementedException();
        }

        public void IOSetAnalogOut(int iIO, bool bNewStat)
        {
            throw new System.NotImplementedException();
        }

        public bool IOGetDigitalOut(int iIO)
        {
            throw new System.NotImplementedException();
        }

        public bool IOGetAnalogOut(int iIO)
        {
            throw new System.NotImplementedException();
        }

        public bool IOGetDigitalIn(int iIO)
        {
            throw new System.NotImplementedException();
        }

        public bool IOGetAnalogIn(int iIO)
        {
            throw new System.NotImplementedException();
        }
        #endregion в ASTRA, приложенных к контроллеру - в DIO.cpp реализовано самостоятельно - блок TypeC
        #region в ASTRA, приложенных к контроллеру - в Program.cs (к библиотеке базового контроллера) реализовано самостоятельно
        /// <summary>
        /// All four ref blocks come back unchanged.
        /// </summary>
        public void IOsGetReadIOParameter(ref OutputDigitalIO DOMsg, ref OutputAnalogIO AOMsg, ref InputDigitalIO DIMsg, ref InputAnalogIO AIMsg) 
        {
        
        }

        /// <summary>
        /// Returns null, so there is no parameter-setting view.
        /// </summary>
        public object GetViewForParaSetting()
        {
            return null;
        }
  #endregion в ASTRA, приложенных к контроллеру - в Program.cs (к библиотеке базового контроллера) реализовано самостоятельно

        #region интерфейс IServoController для ASTRA
        /// <summary>
        /// Starts false and changes only in Connect and Disconnect; Initialize leaves it alone, so
        /// a clone starts disconnected.
        /// </summary>
        private bool Connected_ = false;
        public bool Connected { get => Connected_; }
        #endregion интерфейс IServoController для ASTRA

        #region интерфейс IDevice

        /// <summary>
        /// Fixed identity shared by every instance; InstanceID is what tells instances apart.
        /// </summary>
        public string ClassGUID { get => "{D5CB515B-FBD4-4AD8-9D58-6C796FF358D7}"; }
        public string Name { get => "ServoControllerTypeA_Sim"; }

        /// <summary>
        /// Null until Initialize or GetConfigNew sets it; Connect and SyncDescriptionDevAndConf
        /// read its members.
        /// </summary>
        private ControllerTypeAConfigNew ConfigNew_ = null;

        /// <summary>
        /// Kept separately from the config's Description; it is copied from the config only in
        /// Initialize and SyncDescriptionDevAndConf.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// A new GUID is made at each construction, so a clone gets its own ID unless SetInstanceID
        /// overwrites it.
        /// </summary>
        private string InstanceID_ = Guid.NewGuid().ToString();
        public string InstanceID { get => InstanceID_; }

        /// <summary>
        /// Set by Initialize; Clone passes the same lock object to the copy, so both devices hold
        /// one lock.
        /// </summary>
        private LockWithDisposeHelper lockerExt_ = null;

        public IDevice Clone()
        {
            TypeA_Sim NewObj = new TypeA_Sim();
            // Serializing and deserializing yields a separate config object, so later edits to the
            // clone's config leave this device's config untouched.
            NewObj.Initialize(ConvertJsonToConfig(
                JsonConvert.SerializeObject(ConfigNew_)), lockerExt_);

            // The copy keeps the source device's own Description, which may differ from its config's.
            NewObj.Description = this.Description;

            return NewObj;
        }
        

        public void Connect()
        {
            // Only logs the configured endpoint; no connection is opened.
            Console.WriteLine("Connecting");
            Console.WriteLine($"IP: {ConfigNew_.IPAddress}, Port {ConfigNew_.Port}");
            Console.WriteLine("Success");

            Connected_ = true;
        }

        public object ConvertJsonToConfig(string sJsonConfig)
        {
            // Returns object to match what Initialize accepts, where it is cast back. Newtonsoft
            // skips unmatched JSON members by default, leaving those properties at their defaults.
            return JsonConvert.DeserializeObject<ControllerTypeAConfigNew>(sJsonConfig);
        }

        public void Disconnect()
        {
            Console.WriteLine("Disconnecting");
            Connected_ = false;
        }

        public object GetConfigNew()
        {
            // Created on first request only; a later Initialize replaces this object with the one
            // passed in.
            if (ConfigNew_ == null)
            {
                ConfigNew_ = new ControllerTypeAConfigNew();
            }

            return ConfigNew_;
        }

        public void SyncDescriptionDevAndConf()
        {
            // Copies only from config to device; changing Description does not write back to the
            // config.
            Description = ConfigNew_.Description;
        }

        public LockWithDisposeHelper GetLock()
        {
            return lockerExt_;
        }

        public object GetViewForConfigNew(Action ActConfigChanged)
        {
            // Passes the live config object, so grid edits change this device's configuration
            // directly.
            var propertyGridHelper = new PropertyGridHelper(GetConfigNew(), this.Name, nameof(ControllerTypeAConfigNew));
            // With a null callback no handler is subscribed and edits go unreported.
            if (ActConfigChanged != null)
            {
                propertyGridHelper.PropertyChangedEvent += () =>
                {
                    ActConfigChanged();
                };
            }
            return propertyGridHelper.GeneratePropertyGrid();
        }

        public void Initialize(object tConfiguration, LockWithDisposeHelper lockerExt = null)
        {
            // A config of another type throws InvalidCastException here; a null passes the cast
            // but fails on the next line.
            ConfigNew_ = (ControllerTypeAConfigNew)tConfiguration;
            Description = ConfigNew_.Description;
            
            // The lock is optional; without one, GetLock returns null.
            lockerExt_ = lockerExt;
        }

        public IDevice NewInstance()
        {
            // Unlike Clone, the new device has no config until Initialize or GetConfigNew is
            // called.
            return new TypeA_Sim();
        }

        public void SetInstanceID(string sInstanceID)
        {
            // Replaces the generated GUID with any given string, unchecked.
            InstanceID_ = sInstanceID;
        }
        #endregion интерфейс IDevice


    }
}
