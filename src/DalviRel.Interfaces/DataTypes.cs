// Written here from the driver's callers: the host's contract library is not in this repository.
namespace DalviRel.Interfaces
{
    public class SystemStatusBlock { }
    public class AxisOutputBlock { }
    public class OutputAnalogIO { }
    public class OutputDigitalIO { }
    public class InputAnalogIO { }
    public class InputDigitalIO { }

    public enum EnumAxisStatus { MST_Disabled = 0, MST_Enabled, MST_Halting }

    public enum EnumAxisHomeStatus { NotHomed = 0 }

    public enum EnumMovingMode { Absolute }
}
