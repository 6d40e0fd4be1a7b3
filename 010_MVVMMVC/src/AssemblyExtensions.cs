/*
 * Creates an object of a named type from the given assembly by reflection. It picks the public
 * constructor that fits the runtime types of the passed arguments, and returns null when none
 * fits.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace MVVMMVC
{
    public static class AssemblyExtensions
    {
        public static object CreateInstance(this Assembly a, Assembly assembly, string typeName, params object[] pars)
        {
            Type type = assembly.GetType(typeName);

            List<Type> lstTypes = new List<Type>();
            foreach (object p in pars)
            {
                lstTypes.Add(p.GetType());
            }

            ConstructorInfo ctorInfo = type.GetConstructor(lstTypes.ToArray());
            if (ctorInfo == null)
                return null;

            return ctorInfo.Invoke(pars);
        }
    }
}
