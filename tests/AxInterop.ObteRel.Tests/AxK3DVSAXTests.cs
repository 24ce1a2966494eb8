using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AxObteRel;
using ObteRel;
using Xunit;

namespace AxInterop.ObteRel.Tests {

    public class AxK3DVSAXTests {

        private readonly AxK3DVSAX control = new AxK3DVSAX();
        private readonly K3DVSAXClass viewer = new K3DVSAXClass();
        /// <summary>
        /// Holds each raised event as text, for example "selection 2" or "measurement 4 2", so
        /// assertions can compare whole sequences.
        /// </summary>
        private readonly List<string> events = new List<string>();

        // Attaches the stand-in as the example does: the host's part that Mono's AxHost lacks.
        public AxK3DVSAXTests() {
            // If the private field ocx is missing, GetField gives null and this constructor
            // throws, which fails every test.
            typeof(AxK3DVSAX).GetField("ocx", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(control, viewer);
            viewer.Advise(new AxK3DVSAXEventMulticaster(control));
            control.OnSelectionChanged += (s, e) => events.Add("selection " + e.numSelected);
            control.OnCustomContextMenuItemSelected += (s, e) => events.Add("menu " + e.menuItemId);
            control.OnMeasurementFinished += (s, e) => events.Add("measurement " + e.measurementType + " " + e.numFloats);
            control.OnHeartbeatConnectionLost += (s, e) => events.Add("lost " + e.sHost + " " + e.nPort + " " + e.nFailedHeartBeats);
            control.OnHeartbeatExit += (s, e) => events.Add("exit");
        }

        /// <summary>
        /// Path.GetTempFileName creates the file, so it exists when OpenModel, ImportModelToNode or
        /// ConvertFile checks it.
        /// </summary>
        private static string NewFile(string text) {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, text);
            return file;
        }

        [Fact]
        public void CallBeforeTheControlIsAttachedIsRefused() {
            AxK3DVSAX unattached = new AxK3DVSAX();
            AxHost.InvalidActiveXStateException e = Assert.Throws<AxHost.InvalidActiveXStateException>(() => unattached.OpenModel("model.obj"));
            Assert.Equal("Invoke:OpenModel", e.ToString());
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => unattached.GetSelectionId(0));
        }

        [Fact]
        public void LicenceIsRefused() {
            Assert.NotEqual(0, control.ValidateLicense("K3DVS-0000"));
            Assert.NotEqual(0, control.ValidateLicense(""));
        }

        [Fact]
        public void ViewerStartsShowsAndTerminates() {
            Assert.Equal(0, control.Start3DVS());
            Assert.Equal(0, control.Show3DVS(5));
            Assert.True(viewer.Running);
            Assert.Equal(5, viewer.Shown);
            Assert.Equal(System.Diagnostics.Process.GetCurrentProcess().Id, control.GetProcessID());
            // LoseHeartbeat raises its event at once, so "lost" comes before the "exit" that
            // Terminate raises. The ushort port and count print as plain numbers.
            viewer.LoseHeartbeat("viewer.local", 4711, 3);
            Assert.Equal(0, control.Terminate());
            Assert.False(viewer.Running);
            Assert.Equal(new[] { "lost viewer.local 4711 3", "exit" }, events);
        }

        [Fact]
        public void ModelsOpenImportWriteAndClose() {
            string model = NewFile("v 0 0 0");
            string part = NewFile("v 1 1 1");
            string output = Path.GetTempFileName();
            // The file is missing, so OpenModel returns 1 before NewScene runs, and the scene is
            // untouched.
            Assert.NotEqual(0, control.OpenModel(model + ".missing"));
            Assert.Equal(0, control.OpenModel(model));
            // No node has the id "nowhere". ImportModelToNode passes the parent on to AddNode,
            // which refuses an unknown non-empty parent.
            Assert.NotEqual(0, control.ImportModelToNode("nowhere", part, "part"));
            // OpenModel made a root whose id and name are the model's file name and whose parent
            // is empty. The first written line therefore starts with id, an empty field, then the
            // name.
            Assert.Equal(0, control.ImportModelToNode(Path.GetFileName(model), part, "part"));
            Assert.Equal(0, control.WriteModel(output));
            string[] lines = File.ReadAllLines(output);
            // WriteModel writes one tab-separated line per node in the order they were added: id,
            // parent, name, show as int, colour, transform. Two nodes give two lines.
            Assert.Equal(2, lines.Length);
            Assert.StartsWith(Path.GetFileName(model) + "\t\t" + Path.GetFileName(model) + "\t", lines[0]);
            Assert.StartsWith("part\t" + Path.GetFileName(model) + "\t" + Path.GetFileName(part) + "\t", lines[1]);
            // CloseModel just runs NewScene, which clears both the nodes and the selection.
            Assert.Equal(0, control.CloseModel());
            Assert.Empty(viewer.Scene);
            control.AddNode("n", "", "n");
            Assert.Equal(0, control.NewScene());
            Assert.Empty(viewer.Scene);
            // The enums have no named values, so plain numbers are cast. The viewer stores all
            // three as given.
            Assert.Equal(0, control.SetImporterSettings((PREFERRED_READING_MODE)1, (TESSELATION_QUALITY)2, (IMPORTER_SETTINGS_EX)3));
            Assert.Equal(new[] { 1, 2, 3 }, new[] { (int)viewer.ReadingMode, (int)viewer.TesselationQuality, (int)viewer.ImporterSettingsEx });
        }

        [Fact]
        public void NodesAreAddedChangedAndDeleted() {
            Assert.Equal(0, control.AddNode("a", "", "Assembly"));
            Assert.Equal(0, control.AddNode("b", "a", "Bolt"));
            // AddNode refuses a duplicate id, and on the next line an unknown parent. Both return
            // non-zero and leave the scene as it was.
            Assert.NotEqual(0, control.AddNode("b", "a", "Again"));
            Assert.NotEqual(0, control.AddNode("c", "unknown", "Orphan"));
            Assert.Equal(0, control.RenameNode("b", "Screw"));
            Assert.Equal(0, control.ShowNode("b", (SHOW_NODE_OPTIONS)2));
            Assert.Equal(0, control.SetNodeColor("b", 0.1f, 0.2f, 0.3f, 0.4f));
            K3DVSAXClass.Node b = viewer.Find("b");
            Assert.Equal(new object[] { "a", "Screw", (SHOW_NODE_OPTIONS)2 }, new object[] { b.Parent, b.Name, b.Show });
            Assert.Equal(new[] { 0.1f, 0.2f, 0.3f, 0.4f }, b.Color);
            // SetTransform stores the sixteen values in call order. GetTransform copies them back
            // through the ref arguments, here into the elements of m.
            Assert.Equal(0, control.SetTransform("b", 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15));
            float[] m = new float[16];
            Assert.Equal(0, control.GetTransform("b", ref m[0], ref m[1], ref m[2], ref m[3], ref m[4], ref m[5], ref m[6], ref m[7], ref m[8], ref m[9], ref m[10], ref m[11], ref m[12], ref m[13], ref m[14], ref m[15]));
            Assert.Equal(new float[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 }, m);
            Assert.NotEqual(0, control.RenameNode("x", "X"));
            // Deleting a first deletes its child b, recursively, so the scene ends empty. The
            // second delete then finds nothing and returns non-zero.
            Assert.Equal(0, control.DeleteNode("a"));
            Assert.Empty(viewer.Scene);
            Assert.NotEqual(0, control.DeleteNode("a"));
        }

        [Fact]
        public void SelectionFollowsTheCalls() {
            control.AddNode("a", "", "a");
            control.AddNode("b", "", "b");
            control.AddNode("far", "", "far");
            // A node's translation is transform values 12 to 14. For b that is (3, 4, 0), at
            // distance 5 from a's (0, 0, 0); for far it is (30, 0, 0).
            control.SetTransform("b", 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 3, 4, 0, 1);
            control.SetTransform("far", 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 30, 0, 0, 1);
            Assert.Equal(0, control.SelectNode("a", 0));
            Assert.Equal(0, control.SelectNode("b", 0));
            Assert.Equal(2, control.GetSelectionCount());
            // The reset clears a and b, then adds b again. The selection is just b, so index 1 is
            // out of range and gives an empty string.
            Assert.Equal(0, control.SelectNode("b", 1));
            Assert.Equal("b", control.GetSelectionId(0));
            Assert.Equal("", control.GetSelectionId(1));
            // The unknown node is refused before the reset would run, so b stays selected and no
            // event is raised.
            Assert.NotEqual(0, control.SelectNode("x", 1));
            // Measured from b, a lies at sqrt(9 + 16) = 5, which meets the radius 5, so a is
            // added. far lies at sqrt(27² + 4²) ≈ 27.3 and is not.
            Assert.Equal(0, control.NeighbourhoodSearch(5));
            Assert.Equal("a", control.GetSelectionId(1));
            Assert.Equal(0, control.DeSelectAll(0));
            Assert.Equal(0, control.GetSelectionCount());
            Assert.Equal(0, control.SetSelectionMode("faces"));
            Assert.Equal("faces", viewer.SelectionMode);
            // The five events are selecting a (1), selecting b (2), resetting to b (1), the
            // neighbourhood search (2) and DeSelectAll (0). The refused SelectNode and
            // SetSelectionMode raise none.
            Assert.Equal(new[] { "selection 1", "selection 2", "selection 1", "selection 2", "selection 0" }, events);
        }

        [Fact]
        public void ViewIsSetCapturedAndRestored() {
            // Nothing has been captured yet, so RestoreView returns non-zero.
            Assert.NotEqual(0, control.RestoreView());
            Assert.Equal(0, control.SetRenderMode((RENDER_MODE)2));
            Assert.Equal(0, control.AlignView((ALIGN_VIEW_OPTIONS)3));
            Assert.Equal(0, control.CaptureView());
            control.SetRenderMode((RENDER_MODE)1);
            control.AlignView((ALIGN_VIEW_OPTIONS)1);
            // Brings back render mode 2 and view 3 saved by CaptureView, discarding the later
            // values 1 and 1.
            Assert.Equal(0, control.RestoreView());
            Assert.Equal((RENDER_MODE)2, viewer.RenderMode);
            Assert.Equal((ALIGN_VIEW_OPTIONS)3, viewer.View);
            control.AddNode("a", "", "a");
            control.ShowNode("a", (SHOW_NODE_OPTIONS)1);
            Assert.Equal(0, control.ShowAll());
            Assert.Equal(0, control.FitAll());
            Assert.Equal(0, control.UpdateScene());
            Assert.Equal((SHOW_NODE_OPTIONS)0, viewer.Find("a").Show);
        }

        [Fact]
        public void InteractionsAndMeasurement() {
            Assert.Equal(0, control.ActivateMeasurement((INTERACTION_TYPE)4));
            // The event carries the active interaction type 4 and the result count 2. Results are
            // read back by index, and index 2, past the end, gives 0.
            viewer.FinishMeasurement(1.5f, 2.5f);
            Assert.Equal(new[] { "measurement 4 2" }, events);
            Assert.Equal(1.5f, control.GetMeasurementResult(0));
            Assert.Equal(2.5f, control.GetMeasurementResult(1));
            Assert.Equal(0f, control.GetMeasurementResult(2));
            Assert.Equal(0, control.ActivateDimensioning((INTERACTION_TYPE)5));
            Assert.Equal((INTERACTION_TYPE)5, viewer.Interaction);
            Assert.Equal(0, control.ActivateTransformation((INTERACTION_TYPE)6));
            Assert.Equal((INTERACTION_TYPE)6, viewer.Interaction);
            Assert.Equal(0, control.ActivateCuttingPlane((INTERACTION_TYPE)7));
            Assert.Equal((INTERACTION_TYPE)7, viewer.Interaction);
            Assert.Equal(0, control.Activate3DMarkup((INTERACTION_TYPE)8));
            Assert.Equal((INTERACTION_TYPE)8, viewer.Interaction);
            Assert.Equal(0, control.Delete3DMarkups((INTERACTION_TYPE)9));
            Assert.Equal((INTERACTION_TYPE)9, viewer.DeletedMarkups);
            Assert.Equal(0, control.ActivateCompare(1));
            Assert.Equal(1, viewer.Compare);
            // Deactivation sets Interaction to null. Each Activate call before it overwrote
            // Interaction with its own type, while Delete3DMarkups stored its type in
            // DeletedMarkups instead.
            Assert.Equal(0, control.DeativateAllInteraction());
            Assert.Null(viewer.Interaction);
        }

        [Fact]
        public void SceneIsExportedAndFilesConverted() {
            control.AddNode("a", "", "Assembly");
            string exported = Path.GetTempFileName(), pdf = Path.GetTempFileName(), converted = Path.GetTempFileName();
            Assert.Equal(0, control.SetExporterSettings3DVS((EXPORTER_SETTINGS_3DVS)2));
            Assert.Equal((EXPORTER_SETTINGS_3DVS)2, viewer.ExporterSettings);
            // ExportScene and SaveSceneAs3DPDF both write the same tab-separated node list
            // whatever the format, so the two files must match.
            Assert.Equal(0, control.ExportScene(exported, (EXPORT_FORMAT)1));
            Assert.StartsWith("a\t\tAssembly\t", File.ReadAllText(exported));
            Assert.Equal(0, control.SaveSceneAs3DPDF(pdf));
            Assert.Equal(File.ReadAllText(exported), File.ReadAllText(pdf));
            string input = NewFile("solid part");
            // ConvertFile copies the input unchanged over the output. ConvertFileBatch does the
            // same, as the second text shows.
            Assert.Equal(0, control.ConvertFile(input, converted, (EXPORT_FORMAT)1));
            Assert.Equal("solid part", File.ReadAllText(converted));
            File.WriteAllText(input, "solid batch");
            Assert.Equal(0, control.ConvertFileBatch(input, converted, (EXPORT_FORMAT)1));
            Assert.Equal("solid batch", File.ReadAllText(converted));
            // A missing input makes both calls return non-zero before any copy.
            Assert.NotEqual(0, control.ConvertFile(input + ".missing", converted, (EXPORT_FORMAT)1));
            Assert.NotEqual(0, control.ConvertFileBatch(input + ".missing", converted, (EXPORT_FORMAT)1));
        }

        [Fact]
        public void ScreenshotsAreTaken() {
            string file = Path.GetTempFileName();
            // A blank bitmap of the asked size is saved, so reading it back gives 64 by 48.
            Assert.Equal(0, control.SaveScreenshotToFile(file, 64, 48, (SCREENSHOT_FORMAT)0));
            using (Image image = Image.FromFile(file)) {
                Assert.Equal(new Size(64, 48), image.Size);
            }
            // A width below 1 is refused before any bitmap is made.
            Assert.NotEqual(0, control.SaveScreenshotToFile(file, 0, 48, (SCREENSHOT_FORMAT)0));
            // Clearing first means ContainsImage can only be true if SaveScreenshotToClipboard put
            // the image there. Clipboard calls need a single-threaded apartment thread.
            Clipboard.Clear();
            Assert.Equal(0, control.SaveScreenshotToClipboard());
            Assert.True(Clipboard.ContainsImage());
        }

        [Fact]
        public void ContextMenuItemsAreClicked() {
            Assert.Equal(0, control.AddContextMenuItem("Measure here", 7));
            Assert.NotEqual(0, control.AddContextMenuItem("Again", 7));
            Assert.Equal("Measure here", viewer.ContextMenu[7]);
            // A click raises the menu event only while the item exists. After removal the click
            // returns non-zero and raises nothing, so events holds one entry.
            viewer.ClickContextMenuItem(7);
            Assert.Equal(0, control.RemoveContextMenuItem(7));
            Assert.NotEqual(0, control.RemoveContextMenuItem(7));
            Assert.NotEqual(0, viewer.ClickContextMenuItem(7));
            Assert.Equal(new[] { "menu 7" }, events);
        }

        [Fact]
        public void AboutBoxIsShownByTheViewer() {
            // Each ShowAboutBox on the control is expected to reach the viewer's AboutBox, which
            // here only counts calls.
            control.ShowAboutBox();
            control.ShowAboutBox();
            Assert.Equal(2, viewer.AboutBoxCount);
        }
    }
}
