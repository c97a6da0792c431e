// Plain stand-in for the SolidWorks interop assembly, as SolidWorks (a CAD host) cannot run here: only what Plugin.cs
// calls. A part is a file; SaveAs writes a line for each thing built on it. With SolidWorks, the real assembly is used.
using System.Collections.Generic;
using System.IO;

namespace SolidWorks.Interop.sldworks
{
    public interface ISldWorks
    {
        object ActiveDoc { get; }

        ModelDoc2 OpenDoc6(string fileName, int type, int options, string configuration, ref int errors, ref int warnings);

        void ExitApp();
    }

    public interface SldWorks : ISldWorks
    {
    }

    public class SldWorksClass : SldWorks
    {
        public object ActiveDoc { get; private set; }

        public ModelDoc2 OpenDoc6(string fileName, int type, int options, string configuration, ref int errors, ref int warnings)
        {
            // Opening only checks that the file exists and never sets errors or warnings, unlike
            // SolidWorks, which fills those codes when it fails.
            ActiveDoc = File.Exists(fileName) ? new ModelDoc2() : null;
            return ActiveDoc as ModelDoc2;
        }

        public void ExitApp()
        {
            ActiveDoc = null;
        }
    }

    public class ModelDoc2
    {
        public ModelDocExtension Extension { get; } = new ModelDocExtension();
        public SketchManager SketchManager { get; } = new SketchManager();
        public FeatureManager FeatureManager => new FeatureManager { Sketch = SketchManager };

        public void SaveAs(string newName)
        {
            File.WriteAllLines(newName, SketchManager.Built);
        }
    }

    public class ModelDocExtension
    {
        public bool SelectByID2(string name, string type, double x, double y, double z, bool append, int mark, object callout, int selectOption)
        {
            // Always reports a selection, even for a name that does not exist, whereas SolidWorks
            // returns false when nothing is selected.
            return true;
        }
    }

    public class SketchManager
    {
        internal readonly List<string> Built = new List<string>();

        public void InsertSketch(bool updateEditRebuild)
        {
        }

        public void CreateCenterRectangle(double x1, double y1, double z1, double x2, double y2, double z2)
        {
            Built.Add($"CenterRectangle ({x1}, {y1}, {z1}) ({x2}, {y2}, {z2})");
        }
    }

    public class FeatureManager
    {
        internal SketchManager Sketch;

        // Extrudes the sketch: d1 is the depth
        public Feature FeatureExtrusion2(bool sd, bool flip, bool dir, int t1, int t2, double d1, double d2,
            bool dchk1, bool dchk2, bool ddir1, bool ddir2, double dang1, double dang2, bool offsetReverse1,
            bool offsetReverse2, bool translateSurface1, bool translateSurface2, bool merge, bool useFeatScope,
            bool useAutoSelect, int t0, double startOffset, bool flipStartOffset)
        {
            Sketch.Built.Add($"Extrusion depth {d1}");
            return new Feature();
        }
    }

    public class Feature
    {
    }
}
