/*
 * Makes sure a proxy DLL exists next to the executing assembly, loads it by reflection and
 * forwards four parameterless calls to it. The static constructor runs once, before first use, and
 * compiles the DLL from a text template in the application's executable folder when the DLL is
 * missing or older than that template. It then caches one proxy instance and four MethodInfo
 * handles in static fields, so every instance of this class shares them. A failure while building
 * or loading surfaces to callers as a TypeInitializationException.
 */
namespace Subassembly
{
    using System;
    using System.CodeDom.Compiler;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using Microsoft.CSharp;
    
    internal class A2_C7_2016_CAF_CAJA
    {
        /// <summary>
        /// Created last in initializeMethods, so it stays null if any earlier loading step throws.
        /// </summary>
        static object _subassemblyProxy = null;

        /// <summary>
        /// Like the other handles, this stays null if the loaded type has no public method with
        /// that name.
        /// </summary>
        static System.Reflection.MethodInfo _DrawMethod = null;

        static System.Reflection.MethodInfo _GetLogicalNamesMethod = null;

        static System.Reflection.MethodInfo _GetInputParametersMethod = null;

        static System.Reflection.MethodInfo _GetOutputParametersMethod = null;

        static A2_C7_2016_CAF_CAJA()
        {
            // Prepare subassembly: create proxy dll
            string codeBaseLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // Resolved against the executing assembly's folder, which may differ from the
            // executable folder used for the template below.
            string dllFile = Path.Combine(codeBaseLocation, "2ff04cf6d84846c59f7c208abd71aeaf_Proxy.dll");

            // Prepare template file related parameters/path
            string executablePath = Path.GetDirectoryName(Application.ExecutablePath);
            string templateFile = Path.Combine(executablePath, "ProxyDllTemplate.tpl");

            bool needCreate = false;
            // Rebuild when the DLL is missing, or when the template was written after the DLL; for
            // example, a DLL last written before the template was last edited gets recompiled.
            if (!File.Exists(dllFile))
            {
                needCreate = true;
            }
            else if (File.Exists(templateFile))
            {
                // Check if the proxy dll is out of date
                if (File.GetLastWriteTime(dllFile) < File.GetLastWriteTime(templateFile))
                {
                    needCreate = true;
                }
            }
            else
            {
                // When the dll exists but the template does not, no build runs and the existing dll
                // is loaded as it is.
                needCreate = false;
            }

            // If the DLL is missing and the template is missing too, ReadAllText throws and the
            // class cannot initialize.
            if (needCreate)
            {
                // Generate compile codes
                string sourceCodes = System.IO.File.ReadAllText(templateFile);

                // Replace substitutes every occurrence of each placeholder in the template text.
                sourceCodes = sourceCodes.Replace("%SubassemblyClassName_Proxy%", "A2_C7_2016_CAF_CAJA");
                sourceCodes = sourceCodes.Replace("%XamlFileName_Proxy%", "2ff04cf6d84846c59f7c208abd71aeaf");
                sourceCodes = sourceCodes.Replace("%Version_Proxy%", "10.5.503.0");

                // Prepare referenced assemblies
                string dll1 = "System.Windows.Forms.dll";
                string dll2 = "Microsoft.CSharp.dll";
                string dll3 = "System.dll";
                // Given as bare file names, so the compiler resolves them itself.
                string[] dllFilesReferenced = { dll1, dll2, dll3 };

                // Clears the output path before compiling; a locked file makes Delete throw here.
                if (File.Exists(dllFile)) File.Delete(dllFile);

                // Call function to compile the codes to dll file
                CompileCodes(sourceCodes, dllFilesReferenced, dllFile);
            }

            // Runs whether or not a build happened, so a present DLL is loaded even without a
            // template.
            initializeMethods(dllFile);
        }

        static void initializeMethods(string dllFile)
        {
            try
            {
                // Load proxy dll using reflection
                Assembly assembly = Assembly.LoadFrom(dllFile);

                // Get type information
                Type type = assembly.GetType("Autodesk.SubassemblyComposer.CivilRuntime.A2_C7_2016_CAF_CAJA", true);

                // Get methods
                _DrawMethod = type.GetMethod("Draw");

                _GetLogicalNamesMethod = type.GetMethod("GetLogicalNames");

                _GetInputParametersMethod = type.GetMethod("GetInputParameters");

                _GetOutputParametersMethod = type.GetMethod("GetOutputParameters");

                // Create object
                _subassemblyProxy = Activator.CreateInstance(type);
            }
            catch (Exception)
            {
                // A bare throw rethrows the same exception with its original stack trace.
                throw;
            }
        }

        /// <summary>
        /// The third constructor argument turns on debug information for the output.
        /// </summary>
        static void CompileCodes(string sourceCodes, string[] assembliesReferenced, string outputDLLPath)
        {
            // Compile proxy dll using Microsoft.CSharp
            CompilerParameters parameters = new CompilerParameters(assembliesReferenced, outputDLLPath, true);
            parameters.GenerateExecutable = false;

            using (var csc = new CSharpCodeProvider())
            {
                CompilerResults results = csc.CompileAssemblyFromSource(parameters, sourceCodes);
                // Only errors count; warnings alone still let the DLL be used.
                if (results.Errors.HasErrors)
                {
                    throw new ApplicationException("Failed to compile assembly from source!" + results.Errors.ToString());
                }
            }
        }

        public void Draw()
        {
            // Null means no arguments; any return value is discarded, and exceptions from the
            // proxy arrive wrapped in TargetInvocationException.
            _DrawMethod.Invoke(_subassemblyProxy, null);
        }

        public void GetLogicalNames()
        {
            _GetLogicalNamesMethod.Invoke(_subassemblyProxy, null);
        }

        public void GetOutputParameters()
        {
            _GetOutputParametersMethod.Invoke(_subassemblyProxy, null);
        }

        public void GetInputParameters()
        {
            _GetInputParametersMethod.Invoke(_subassemblyProxy, null);
        }
    }
}
