// Written here from the driver's callers: the host's contract library is not in this repository.
using System.Collections.Generic;

namespace DalviRel.Interfaces
{
    /// <summary>The servo-controller calls a host makes on a connected driver.</summary>
    public interface IServoController
    {
        /// <summary>
        /// Callers read this after IDevice.Connect and Disconnect; the tests expect true after
        /// Connect and false after Disconnect.
        /// </summary>
        bool Connected { get; }

        int GetgMainCycleTaskInterval();
        int GetgSysTime();
        int GetSampleChannelNum();
        int GetGlobalUserCount(string sXmlPath);
        void Dornemex_WriteInteger(int iID, int iValue, int iBankID);
        int Dornemex_ReadInteger(int iID, int iBankID);
        void Dornemex_WriteReal(int iID, double iValue, int iBankID);
        double Dornemex_ReadReal(int iID, int iBankID);
        int GetControlVersion();
        void Set_SetSampleChannel(List<int> Channal_ID, List<SystemStatusBlock> systemStatusBlocks);
        /// <summary>
        /// lstRet is passed by ref, so the implementation may assign a new array, and callers must
        /// read results from their variable after the call.
        /// </summary>
        void Set_READ_SAMPLE_DATA(int Sample_Len, ref SystemStatusBlock[] lstRet);
        /// <summary>
        /// Callers number axes from 0, as in AxisIsEnabled(0) and the list { 0, 1, 2 }; the tests
        /// expect repeated calls to return the same count.
        /// </summary>
        int AxisGetCount();
        void AxisEnable(int iAxis);
        void AxisDisable(int iAxis);
        bool AxisIsEnabled(int iAxis);
        void AxisHalt(int iAxis);
        void AxisHome(int iAxis);
        /// <summary>
        /// The example makes this call inside the lock from IDevice.GetLock, so it runs while any
        /// host sharing that lock is kept out.
        /// </summary>
        void AxisToPoint(EnumMovingMode mode, int iAxis, double dTarget);
        void AxisSetVelocity(int iAxis, double dVel);
        void AxisSetAcceleration(int iAxis, double dAcc);
        void AxisSetDeceleration(int iAxis, double dDec);
        void AxisSetJerk(int iAxis, double dJerk);
        void AxisSetKillDeceleration(int iAxis, double dKillDec);
        void AxisSetZero(int iAxis, double dKillDec);
        void AxisRotateRight(int iAxis);
        void AxisRotateLeft(int iAxis);
        void AxisReset(int iAxis);
        double AxisGetFAcceleration(int iAxis);
        double AxisGetRAcceleration(int iAxis);
        double AxisGetFPosition(int iAxis);
        double AxisGetRPosition(int iAxis);
        double AxisGetFJerk(int iAxis);
        double AxisGetRJerk(int iAxis);
        double AxisGetFVelocity(int iAxis);
        double AxisGetRVelocity(int iAxis);
        EnumAxisStatus AxisGetStatus(int iAxis);
        bool AxisGetPowerStatus(int iAxis);
        EnumAxisHomeStatus AxisGetHomeStatus(int iAxis);
        int AxisGetAxisErrorCode(int iAxis);
        double AxisGetSVelocity(int iAxis);
        double AxisGetSAcceleration(int iAxis);
        double AxisGetSDeceleration(int iAxis);
        double AxisGetSJerk(int iAxis);
        int AxisGetControlErrorCode(int iAxis);
        double AxisGetRightLimit(int iAxis);
        double AxisGetLeftLimit(int iAxis);
        void AxisesEnable(List<int> iAxises);
        void AxisesDisable(List<int> iAxises);
        void AxisesHome(List<int> iAxises);
        void AxisesHalt(List<int> iAxises);
        /// <summary>
        /// Both blocks are passed by ref, so the callee may replace the caller's instances; read
        /// them back from the variables after the call.
        /// </summary>
        void AxisesWriteOutputIOParameter(ref OutputAnalogIO outputAnalogIO, ref OutputDigitalIO outputDigitalIO);
        /// <summary>
        /// The tests expect one block for each requested axis, so asking for axes 0, 1 and 2 gives
        /// a list of Count 3.
        /// </summary>
        List<AxisOutputBlock> AxisesGetOutputParameter(List<int> iAxises);
        void IOSetDigitalOut(int iIO, bool bNewStat);
        void IOSetAnalogOut(int iIO, bool bNewStat);
        bool IOGetDigitalOut(int iIO);
        bool IOGetAnalogOut(int iIO);
        bool IOGetDigitalIn(int iIO);
        bool IOGetAnalogIn(int iIO);
        void IOsGetReadIOParameter(ref OutputDigitalIO DOMsg, ref OutputAnalogIO AOMsg, ref InputDigitalIO DIMsg, ref InputAnalogIO AIMsg);
        object GetViewForParaSetting();
    }
}
