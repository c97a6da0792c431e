/*
 * Drives SolidWorks end to end: opens a part from a fixed path, sketches a rectangle on the front
 * plane, extrudes it, saves under a new name and exits, reporting through ResultData.
 */
using SolidWorks.Interop.sldworks;
using LorriLio.Utils;

namespace LorriLio.SolidWorks
{
    public class SolidWorksPlugin
    {
        public ResultData CreateCube()
        {
            // Status and Data stay null unless the run reaches SaveAs.
            ResultData result = new ResultData();
            SldWorks swApp = new SldWorksClass(); // 获取SolidWorks应用程序对象
            ISldWorks swApp2 = swApp;
            string filePath = "H:\\开发\\download\\wheel lock nut.SLDPRT";
            int docType = 1; // swDocPART
            int options = 16;
            string configuration = "";
            int errors = 0;
            int warnings = 0;
            swApp2.OpenDoc6(filePath, docType, options, configuration, ref errors,
                ref warnings);

            // Later calls act on whichever document is active, since the OpenDoc6 return value is
            // discarded.
            ModelDoc2 swDoc = swApp.ActiveDoc as ModelDoc2;

            if (swDoc != null)
            {
                // The plane must be selected first so InsertSketch places the sketch on it.
                swDoc.Extension.SelectByID2("", "PLANE_FRONT", 0, 0, 0, false, 0, null,
                    0);
                swDoc.SketchManager.InsertSketch(true);

                // Centre at the origin, corner at (0.1, 0.1): in metres, a square 0.2 per side.
                swDoc.SketchManager.CreateCenterRectangle(0, 0, 0, 0.1, 0.1, 0);

                FeatureManager featureMgr = swDoc.FeatureManager;

                if (featureMgr != null)
                {
                    Feature feature = featureMgr.FeatureExtrusion2(true, false, false,
                        0, 0, 0.1, 0.1, false, false, false,
                        false, 0, 0, false, false, false, false, false, false, false,
                        1, 0, false);

                    swDoc.SaveAs("H:\\Cube.sldprt");

                    result.Status = "Success";
                    result.Data = new { Message = "Cube created successfully." };
                }
            }
            // Closes SolidWorks whether or not a document was active.
            swApp.ExitApp();

            return result;
        }
    }
}
