// Example.exe MODEL OUT: hosts an AxK3DVSAX on the stand-in viewer and prints what its calls give.
using System;
using System.Reflection;
using System.Windows.Forms;
using AxObteRel;
using ObteRel;

static class Program {

    static void Main(string[] args) {
        AxK3DVSAX control = new AxK3DVSAX();
        try {
            // While ocx is still unset, this call is expected to throw
            // InvalidActiveXStateException, which is printed instead of stopping the run.
            control.Start3DVS();
        }
        catch (AxHost.InvalidActiveXStateException e) {
            Console.WriteLine("before the control is attached: " + e);
        }

        // The host's part that Mono's AxHost lacks: AttachInterfaces (GetOcx) and CreateSink.
        K3DVSAXClass viewer = new K3DVSAXClass();
        // If AxK3DVSAX has no private instance field named ocx, GetField gives null and SetValue
        // throws NullReferenceException.
        typeof(AxK3DVSAX).GetField("ocx", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(control, viewer);
        viewer.Advise(new AxK3DVSAXEventMulticaster(control));
        control.OnSelectionChanged += (s, e) => Console.WriteLine("OnSelectionChanged " + e.numSelected);
        control.OnCustomContextMenuItemSelected += (s, e) => Console.WriteLine("OnCustomContextMenuItemSelected " + e.menuItemId);
        control.OnMeasurementFinished += (s, e) => Console.WriteLine("OnMeasurementFinished " + e.measurementType + " " + e.numFloats);
        control.OnHeartbeatConnectionLost += (s, e) => Console.WriteLine("OnHeartbeatConnectionLost " + e.sHost + ":" + e.nPort + " " + e.nFailedHeartBeats);
        control.OnHeartbeatExit += (s, e) => Console.WriteLine("OnHeartbeatExit");

        // Both args[0] and args[1] are required. OpenModel names the root node after the file
        // name, so AddNode uses that name as the parent id.
        string model = System.IO.Path.GetFileName(args[0]);
        Console.WriteLine("ValidateLicense " + control.ValidateLicense(""));
        Console.WriteLine("Start3DVS " + control.Start3DVS());
        Console.WriteLine("OpenModel " + control.OpenModel(args[0]));
        Console.WriteLine("AddNode " + control.AddNode("part", model, "part"));
        // The call runs before its line is printed, so the handler's "OnSelectionChanged 1" comes
        // before "SelectNode 0". In the same way, Terminate's OnHeartbeatExit prints first.
        Console.WriteLine("SelectNode " + control.SelectNode("part", 1));
        Console.WriteLine("GetSelectionCount " + control.GetSelectionCount());
        Console.WriteLine("GetSelectionId(0) " + control.GetSelectionId(0));
        Console.WriteLine("WriteModel " + control.WriteModel(args[1]));
        Console.WriteLine("Terminate " + control.Terminate());
    }
}
