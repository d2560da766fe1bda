// Stand-in for the Subassembly Composer runtime's proxy template. The class that the subassembly
// builds from it only prints which call came in, with the names and version substituted for it.
namespace Autodesk.SubassemblyComposer.CivilRuntime
{
    public class %SubassemblyClassName_Proxy%
    {
        void Report(string call)
        {
            System.Console.WriteLine(call + ": %SubassemblyClassName_Proxy% %XamlFileName_Proxy% %Version_Proxy%");
        }

        public void Draw() { Report("Draw"); }
        public void GetLogicalNames() { Report("GetLogicalNames"); }
        public void GetInputParameters() { Report("GetInputParameters"); }
        public void GetOutputParameters() { Report("GetOutputParameters"); }
    }
}
