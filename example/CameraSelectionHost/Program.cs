// Does the host program's part: creates the control, hands it a SimPluginProxy and shows it in a window.
using System;
using System.Windows;
using CameraSelectionPluginControl;
using SimTargetManagement.Core;

namespace CameraSelectionHost
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            var control = new CameraSelectionUserControl();
            control.TargetProxy = new SimPluginProxy(
                new[] { "USB Camera", "Integrated Webcam", "Capture Card" },
                new[] { "Microphone", "Line In" });
            new Application().Run(new Window { Title = control.PluginName, Content = control });
        }
    }
}
