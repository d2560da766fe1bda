// Stand-in for Civil 3D's part in running a subassembly: it creates the subassembly class by
// reflection, as Civil 3D does (the class is internal), and calls each method named on the command
// line. The runtime's template, ProxyDllTemplate.tpl, is copied beside this executable at build.
using System;
using System.Linq;
using System.Reflection;

namespace SubassemblyHost
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("uso: SubassemblyHost.exe SUBENSAMBLAJE.dll [Draw|GetLogicalNames|GetInputParameters|GetOutputParameters ...]");
                return 2;
            }
            try
            {
                Type type = Assembly.LoadFrom(args[0]).GetTypes().First(t => t.GetMethod("Draw") != null);
                object subassembly = Activator.CreateInstance(type);
                foreach (string call in args.Skip(1))
                    type.GetMethod(call).Invoke(subassembly, null);
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine((e.InnerException ?? e).GetType().Name + ": " + (e.InnerException?.InnerException ?? e.InnerException ?? e).Message);
                return 1;
            }
        }
    }
}
