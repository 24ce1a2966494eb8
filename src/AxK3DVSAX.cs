namespace AxObteRel
{
  using System;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;
  
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  public class AxK3DVSAXEventMulticaster : ObteRel._DK3DVSAXEvents
  {
    
    private AxK3DVSAX parent;
    
    public AxK3DVSAXEventMulticaster(AxK3DVSAX parent) {
      this.parent = parent;
    }
    
    public virtual void OnSelectionChanged(int numSelected) {
      _DK3DVSAXEvents_OnSelectionChangedEvent e = new _DK3DVSAXEvents_OnSelectionChangedEvent(numSelected);
      this.parent.RaiseOnOnSelectionChanged(parent, e);
    }
    
    public virtual void OnCustomContextMenuItemSelected(int menuItemId) {
      _DK3DVSAXEvents_OnCustomContextMenuItemSelectedEvent e = new _DK3DVSAXEvents_OnCustomContextMenuItemSelectedEvent(menuItemId);
      this.parent.RaiseOnOnCustomContextMenuItemSelected(parent, e);
    }
    
    public virtual void OnMeasurementFinished(int measurementType, uint numFloats) {
      _DK3DVSAXEvents_OnMeasurementFinishedEvent e = new _DK3DVSAXEvents_OnMeasurementFinishedEvent(measurementType, numFloats);
      this.parent.RaiseOnOnMeasurementFinished(parent, e);
    }
    
    public virtual void OnHeartbeatConnectionLost(string sHost, ushort nPort, ushort nFailedHeartBeats) {
      _DK3DVSAXEvents_OnHeartbeatConnectionLostEvent e = new _DK3DVSAXEvents_OnHeartbeatConnectionLostEvent(sHost, nPort, nFailedHeartBeats);
      this.parent.RaiseOnOnHeartbeatConnectionLost(parent, e);
    }
    
    public virtual void OnHeartbeatExit() {
      System.EventArgs e = new System.EventArgs();
      this.parent.RaiseOnOnHeartbeatExit(parent, e);
    }
  }
  
  public delegate void _DK3DVSAXEvents_OnSelectionChangedEventHandler(object sender, _DK3DVSAXEvents_OnSelectionChangedEvent e);
  public delegate void _DK3DVSAXEvents_OnCustomContextMenuItemSelectedEventHandler(object sender, _DK3DVSAXEvents_OnCustomContextMenuItemSelectedEvent e);
  public delegate void _DK3DVSAXEvents_OnMeasurementFinishedEventHandler(object sender, _DK3DVSAXEvents_OnMeasurementFinishedEvent e);
  public delegate void _DK3DVSAXEvents_OnHeartbeatConnectionLostEventHandler(object sender, _DK3DVSAXEvents_OnHeartbeatConnectionLostEvent e);
}
