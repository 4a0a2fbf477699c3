// Written here from the driver's callers: the host's contract library is not in this repository.
using MYLibrary.ClassFeatures;
using MYLibrary.Helpers;
using System;

namespace DalviRel.Interfaces
{
    /// <summary>What a host uses to make, set up, show, connect and clone a loaded driver.</summary>
    public interface IDevice : IDistinguishable, IMyClonable<IDevice>
    {
        string Name { get; }
        string Description { get; set; }

        void Connect();
        void Disconnect();
        object ConvertJsonToConfig(string sJsonConfig);
        object GetConfigNew();
        void SyncDescriptionDevAndConf();
        LockWithDisposeHelper GetLock();
        object GetViewForConfigNew(Action ActConfigChanged);
        void Initialize(object tConfiguration, LockWithDisposeHelper lockerExt = null);
        IDevice NewInstance();
    }
}
