using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Runtime.Serialization;

namespace Lanrato
{
    /// <summary>
    /// Reads a project file's models and refuses any other type that the file names, so that a
    /// tampered file cannot make the formatter build an object of its choosing. The models hold
    /// only the program's own types, primitives and arrays, and the system types listed here.
    /// </summary>
    internal class ProjectBinder : SerializationBinder
    {
        private static readonly Type[] systemTypes = { typeof(ArrayList), typeof(Color), typeof(Point) };

        public override Type BindToType(string assemblyName, string typeName)
        {
            Assembly own = typeof(LanratoObject).Assembly;
            Type t = new AssemblyName(assemblyName).Name == own.GetName().Name ? own.GetType(typeName) : Array.Find(systemTypes, s => s.FullName == typeName);
            if (t == null)
                throw new SerializationException("A project file may not hold " + typeName);
            return t;
        }
    }
}
