// The example host program: one verb per part, each doing the host's part for it.
using System;
using System.Linq;
using System.Reflection;

namespace Example
{
    [AttributeUsage(AttributeTargets.Method)]
    class VerbAttribute : Attribute
    {
        public VerbAttribute(string name, string usage) { Name = name; Usage = usage; }
        public string Name { get; }
        public string Usage { get; }
    }

    static partial class Program
    {
        static int Main(string[] args)
        {
            var verbs = typeof(Program).GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .Select(m => new { Method = m, Verb = m.GetCustomAttribute<VerbAttribute>() })
                .Where(v => v.Verb != null).OrderBy(v => v.Verb.Name).ToList();
            var chosen = args.Length == 0 ? null : verbs.FirstOrDefault(v => v.Verb.Name == args[0]);
            if (chosen == null)
            {
                Console.WriteLine("usage: example <verb> [arguments]");
                foreach (var v in verbs)
                    Console.WriteLine("  " + v.Verb.Name + " " + v.Verb.Usage);
                return 1;
            }
            return (int)chosen.Method.Invoke(null, new object[] { args.Skip(1).ToArray() });
        }

        /// <summary>Creates an add-in's start class the way the host does: by name, from its assembly.</summary>
        static T CreateStartClass<T>(string assemblyName, string typeName)
        {
            return (T)Activator.CreateInstance(Assembly.Load(assemblyName).GetType(typeName, true), true);
        }
    }
}
