/*
 * Reads positional command-line flags of the form -t tool -m method [-o value] and dispatches to a
 * tool runner that prints JSON or an error line; solidworks with create-cube is the only
 * combination producing a result.
 */
using System;
using LorriLio.SolidWorks;
using LorriLio.Utils;
namespace LorriLio
{
    class DesignFusionEntry
    {
        public static void Main(string[] args)
        {
            // Flags are matched by position: -t must be args[0] and -m args[2], so any other order
            // prints the error below.
            if (args.Length >= 4 && args[0] == "-t" && args[2] == "-m")
            {
                string tool = args[1];
                string method = args[3];
                string optionalParam = null;

                // 判断是否有可选参数-o
                if (args.Length >= 6 && args[4] == "-o")
                {
                    // A trailing -o with no value is ignored, since six arguments are required.
                    optionalParam = args[5];
                }

                switch (tool)
                {
                    case "solidworks":
                        RunSolidWorks(method, optionalParam);
                        break;
                    case "other-tool":
                        RunOtherTool(method, optionalParam);
                        break;
                    default:
                        Console.WriteLine("Invalid tool type.");
                        break;
                }
            }
            else
            {
                Console.WriteLine("Invalid command line arguments. Please provide both -t and -m parameters.");
            }
        }

        static void RunSolidWorks(string methodName, string optionalParam)
        {
            SolidWorksPlugin sw = new SolidWorksPlugin();
            switch (methodName)
            {
                case "create-cube":
                    // A failed run still prints JSON, with Status and Data as null.
                    Console.WriteLine(sw.CreateCube().ToJson());
                    break;
                case "other-method":
                    break;
                default:
                    Console.WriteLine("Invalid method name for SolidWorks.");
                    break;
            }
        }

        static void RunOtherTool(string methodName, string optionalParam)
        {
        }
    }
}
