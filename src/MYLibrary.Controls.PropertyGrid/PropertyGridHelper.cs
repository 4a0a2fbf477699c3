// Written here from the driver's callers: the shared class library is not in this repository.
using System;
using System.ComponentModel;

namespace MYLibrary.Controls.PropertyGrid
{
    /// <summary>Makes a Windows Forms property grid on a target and tells of each change to it.</summary>
    public class PropertyGridHelper
    {
        private readonly object target_;
        private readonly string name_;

        public event Action PropertyChangedEvent;

        public PropertyGridHelper(object target, string name, string typeName)
        {
            target_ = target;
            name_ = name + "_" + typeName;
            if (target is INotifyPropertyChanged notifying)
            {
                notifying.PropertyChanged += (sender, e) => PropertyChangedEvent?.Invoke();
            }
        }

        public object GeneratePropertyGrid()
        {
            return new System.Windows.Forms.PropertyGrid { SelectedObject = target_, Name = name_ };
        }
    }
}
