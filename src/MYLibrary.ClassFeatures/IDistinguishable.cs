// Written here from the driver's callers: the shared class library is not in this repository.
namespace MYLibrary.ClassFeatures
{
    /// <summary>A class told apart by its GUID, and each instance by its own ID.</summary>
    public interface IDistinguishable
    {
        string ClassGUID { get; }
        string InstanceID { get; }
        void SetInstanceID(string sInstanceID);
    }

    public interface IMyClonable<T>
    {
        T Clone();
    }
}
