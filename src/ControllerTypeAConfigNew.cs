/*
 * Connection settings (description, IP address and port) used by TypeA_Sim; it is round-tripped
 * through JSON for cloning and edited in a property grid, with each setter routed through
 * UpdateProperty.
 */
using MYLibrary.Bindings;
using System;

namespace DalviRel.Servo.Controller
{
    public class ControllerTypeAConfigNew : BindableBase
    {
        private string Description_;
        public string Description { get => Description_; set => UpdateProperty(ref Description_, value); }

        private string IPAddress_;
        public string IPAddress { get => IPAddress_; set => UpdateProperty(ref IPAddress_, value); }

        private Int32 Port_;
        public Int32 Port { get => Port_; set => UpdateProperty(ref Port_, value); }
    }
}
