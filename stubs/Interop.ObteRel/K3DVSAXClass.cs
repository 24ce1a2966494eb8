// Stand-in for the K3DVSAX viewer, the ActiveX control behind AxK3DVSAX: a plain host that keeps
// what it is told and draws nothing. Each call returns 0 when done and non-zero when it refuses.
namespace ObteRel {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// In a class generated by a type-library import, the methods are extern and the runtime hands
    /// them to the registered COM object. Here every method runs in managed code on the fields
    /// below. Find, Advise, ClickContextMenuItem, FinishMeasurement, LoseHeartbeat and the public
    /// fields are not members of _DK3DVSAX.
    /// </summary>
    public class K3DVSAXClass : _DK3DVSAX {

        /// <summary>A node of the scene. Show option 0 is a shown node.</summary>
        public class Node {
            public string Id;
            public string Parent;
            public string Name;
            public SHOW_NODE_OPTIONS Show;
            public float[] Color = { 1, 1, 1, 1 };
            public float[] Transform = { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 };
        }

        private _DK3DVSAXEvents sink;
        private float[] measurement = new float[0];
        private RENDER_MODE? capturedRenderMode;
        private ALIGN_VIEW_OPTIONS capturedView;

        // What a person would see on the viewer's screen.
        public bool Running;
        public int Shown;
        public RENDER_MODE RenderMode;
        public ALIGN_VIEW_OPTIONS View;
        public INTERACTION_TYPE? Interaction;
        public INTERACTION_TYPE DeletedMarkups;
        public int Compare;
        public PREFERRED_READING_MODE ReadingMode;
        public TESSELATION_QUALITY TesselationQuality;
        public IMPORTER_SETTINGS_EX ImporterSettingsEx;
        public EXPORTER_SETTINGS_3DVS ExporterSettings;
        public int AboutBoxCount;
        public string SelectionMode;
        public List<Node> Scene = new List<Node>();
        public List<string> Selection = new List<string>();
        public Dictionary<int, string> ContextMenu = new Dictionary<int, string>();

        public Node Find(string id) {
            return Scene.FirstOrDefault(n => n.Id == id);
        }

        // The host's part: what IConnectionPoint.Advise and the user would do.
        public void Advise(_DK3DVSAXEvents sink) {
            this.sink = sink;
        }

        public int ClickContextMenuItem(int id) {
            if (!ContextMenu.ContainsKey(id)) {
                return 1;
            }
            sink?.OnCustomContextMenuItemSelected(id);
            return 0;
        }

        public void FinishMeasurement(params float[] results) {
            measurement = results;
            sink?.OnMeasurementFinished((int)Interaction.GetValueOrDefault(), (uint)results.Length);
        }

        public void LoseHeartbeat(string host, ushort port, ushort failed) {
            sink?.OnHeartbeatConnectionLost(host, port, failed);
        }

        private int SelectionChanged() {
            sink?.OnSelectionChanged(Selection.Count);
            return 0;
        }

        private void Deselect(Predicate<string> match) {
            if (Selection.RemoveAll(match) > 0) {
                SelectionChanged();
            }
        }

        private int Keep<T>(out T field, T value) {
            field = value;
            return 0;
        }

        private int WithNode(string id, Action<Node> change) {
            Node node = Find(id);
            if (node == null) {
                return 1;
            }
            change(node);
            return 0;
        }

        // The licence server always refuses.
        public int ValidateLicense(string sLicenseString) {
            return 1;
        }

        public int Start3DVS() {
            return Keep(out Running, true);
        }

        public int Terminate() {
            Running = false;
            sink?.OnHeartbeatExit();
            return 0;
        }

        public int Show3DVS(int nShow) {
            return Keep(out Shown, nShow);
        }

        public int GetProcessID() {
            return System.Diagnostics.Process.GetCurrentProcess().Id;
        }

        public int NewScene() {
            Scene.Clear();
            Deselect(id => true);
            return 0;
        }

        public int CloseModel() {
            return NewScene();
        }

        public int OpenModel(string sFileName) {
            if (!File.Exists(sFileName)) {
                return 1;
            }
            NewScene();
            return AddNode(Path.GetFileName(sFileName), "", Path.GetFileName(sFileName));
        }

        public int ImportModelToNode(string sParentNodeId, string sModelPath, string sNewNodeId) {
            return File.Exists(sModelPath) ? AddNode(sNewNodeId, sParentNodeId, Path.GetFileName(sModelPath)) : 1;
        }

        public int AddNode(string sNodeId, string sParentNodeId, string sNodeName) {
            if (Find(sNodeId) != null || (sParentNodeId != "" && Find(sParentNodeId) == null)) {
                return 1;
            }
            Scene.Add(new Node { Id = sNodeId, Parent = sParentNodeId, Name = sNodeName });
            return 0;
        }

        public int RenameNode(string sNodeId, string sNodeName) {
            return WithNode(sNodeId, n => n.Name = sNodeName);
        }

        public int ShowNode(string sNodeId, SHOW_NODE_OPTIONS nodeOptions) {
            return WithNode(sNodeId, n => n.Show = nodeOptions);
        }

        public int ShowAll() {
            Scene.ForEach(n => n.Show = 0);
            return 0;
        }

        public int SetNodeColor(string sNodeId, float fRed, float fGreen, float fBlue, float fAlpha) {
            return WithNode(sNodeId, n => n.Color = new[] { fRed, fGreen, fBlue, fAlpha });
        }

        public int SetTransform(string sNodeId, float fm00, float fm01, float fm02, float fm03, float fm04, float fm05, float fm06, float fm07, float fm08, float fm09, float fm10, float fm11, float fm12, float fm13, float fm14, float fm15) {
            return WithNode(sNodeId, n => n.Transform = new[] { fm00, fm01, fm02, fm03, fm04, fm05, fm06, fm07, fm08, fm09, fm10, fm11, fm12, fm13, fm14, fm15 });
        }

        public int GetTransform(string sNodeId, ref float pfm00, ref float pfm01, ref float pfm02, ref float pfm03, ref float pfm04, ref float pfm05, ref float pfm06, ref float pfm07, ref float pfm08, ref float pfm09, ref float pfm10, ref float pfm11, ref float pfm12, ref float pfm13, ref float pfm14, ref float pfm15) {
            Node node = Find(sNodeId);
            if (node == null) {
                return 1;
            }
            float[] m = node.Transform;
            pfm00 = m[0]; pfm01 = m[1]; pfm02 = m[2]; pfm03 = m[3];
            pfm04 = m[4]; pfm05 = m[5]; pfm06 = m[6]; pfm07 = m[7];
            pfm08 = m[8]; pfm09 = m[9]; pfm10 = m[10]; pfm11 = m[11];
            pfm12 = m[12]; pfm13 = m[13]; pfm14 = m[14]; pfm15 = m[15];
            return 0;
        }

        public int DeleteNode(string sNodeId) {
            return WithNode(sNodeId, n => {
                Scene.Where(c => c.Parent == n.Id).ToList().ForEach(c => DeleteNode(c.Id));
                Scene.Remove(n);
                Deselect(id => id == n.Id);
            });
        }

        public int WriteModel(string sFileName) {
            File.WriteAllLines(sFileName, Scene.Select(n => string.Join("\t", n.Id, n.Parent, n.Name, (int)n.Show,
                string.Join(" ", n.Color.Select(f => f.ToString(CultureInfo.InvariantCulture))),
                string.Join(" ", n.Transform.Select(f => f.ToString(CultureInfo.InvariantCulture))))));
            return 0;
        }

        public int UpdateScene() {
            return 0;
        }

        public int FitAll() {
            return 0;
        }

        public int SelectNode(string sNodeId, int resetSelections) {
            if (Find(sNodeId) == null) {
                return 1;
            }
            if (resetSelections != 0) {
                Selection.Clear();
            }
            if (!Selection.Contains(sNodeId)) {
                Selection.Add(sNodeId);
            }
            return SelectionChanged();
        }

        public int DeSelectAll(int nOptions) {
            Selection.Clear();
            return SelectionChanged();
        }

        public int GetSelectionCount() {
            return Selection.Count;
        }

        public string GetSelectionId(int nNummber) {
            return nNummber >= 0 && nNummber < Selection.Count ? Selection[nNummber] : "";
        }

        public int SetSelectionMode(string sMode) {
            return Keep(out SelectionMode, sMode);
        }

        // A node's translation is its transform's values 12 to 14.
        public int NeighbourhoodSearch(float fRadius) {
            List<Node> selected = Selection.Select(Find).ToList();
            Selection.AddRange(Scene.Where(n => !Selection.Contains(n.Id) && selected.Any(s =>
                Math.Sqrt(Enumerable.Range(12, 3).Sum(i => Math.Pow(n.Transform[i] - s.Transform[i], 2))) <= fRadius))
                .Select(n => n.Id).ToList());
            return SelectionChanged();
        }

        public int SetRenderMode(RENDER_MODE renderMode) {
            return Keep(out RenderMode, renderMode);
        }

        public int AlignView(ALIGN_VIEW_OPTIONS alignViewOptions) {
            return Keep(out View, alignViewOptions);
        }

        public int CaptureView() {
            capturedRenderMode = RenderMode;
            return Keep(out capturedView, View);
        }

        public int RestoreView() {
            if (capturedRenderMode == null) {
                return 1;
            }
            RenderMode = capturedRenderMode.Value;
            return Keep(out View, capturedView);
        }

        public int ActivateMeasurement(INTERACTION_TYPE measurementType) {
            return Keep(out Interaction, measurementType);
        }

        public int ActivateDimensioning(INTERACTION_TYPE measurementType) {
            return Keep(out Interaction, measurementType);
        }

        public int ActivateTransformation(INTERACTION_TYPE transformationType) {
            return Keep(out Interaction, transformationType);
        }

        public int ActivateCuttingPlane(INTERACTION_TYPE cuttingPlaneType) {
            return Keep(out Interaction, cuttingPlaneType);
        }

        public int Activate3DMarkup(INTERACTION_TYPE markupType) {
            return Keep(out Interaction, markupType);
        }

        public int DeativateAllInteraction() {
            return Keep(out Interaction, null);
        }

        public float GetMeasurementResult(uint index) {
            return index < measurement.Length ? measurement[index] : 0;
        }

        public int Delete3DMarkups(INTERACTION_TYPE deleteMarkupType) {
            return Keep(out DeletedMarkups, deleteMarkupType);
        }

        public int ActivateCompare(int nActivate) {
            return Keep(out Compare, nActivate);
        }

        public int SetImporterSettings(PREFERRED_READING_MODE preferedReadingMode, TESSELATION_QUALITY tesselationQuality, IMPORTER_SETTINGS_EX importSettingsEx) {
            ReadingMode = preferedReadingMode;
            TesselationQuality = tesselationQuality;
            return Keep(out ImporterSettingsEx, importSettingsEx);
        }

        public int SetExporterSettings3DVS(EXPORTER_SETTINGS_3DVS exporterOptions3DVS) {
            return Keep(out ExporterSettings, exporterOptions3DVS);
        }

        public int ExportScene(string sFileName, EXPORT_FORMAT exportFormat) {
            return WriteModel(sFileName);
        }

        public int SaveSceneAs3DPDF(string sFileName) {
            return WriteModel(sFileName);
        }

        public int ConvertFile(string sFileNameInput, string sFileNameOutput, EXPORT_FORMAT exportFormat) {
            if (!File.Exists(sFileNameInput)) {
                return 1;
            }
            File.Copy(sFileNameInput, sFileNameOutput, true);
            return 0;
        }

        public int ConvertFileBatch(string sFileNameInput, string sFileNameOutput, EXPORT_FORMAT exportFormat) {
            return ConvertFile(sFileNameInput, sFileNameOutput, exportFormat);
        }

        public int SaveScreenshotToFile(string sFileName, int width, int height, SCREENSHOT_FORMAT screenshotFormat) {
            if (width < 1 || height < 1) {
                return 1;
            }
            using (Bitmap image = new Bitmap(width, height)) {
                image.Save(sFileName);
            }
            return 0;
        }

        public int SaveScreenshotToClipboard() {
            Clipboard.SetImage(new Bitmap(1, 1));
            return 0;
        }

        public int AddContextMenuItem(string sMenuItem, int nMenuItemId) {
            if (ContextMenu.ContainsKey(nMenuItemId)) {
                return 1;
            }
            ContextMenu[nMenuItemId] = sMenuItem;
            return 0;
        }

        public int RemoveContextMenuItem(int nContextMenuId) {
            return ContextMenu.Remove(nContextMenuId) ? 0 : 1;
        }

        public void AboutBox() {
            AboutBoxCount++;
        }
    }
}
