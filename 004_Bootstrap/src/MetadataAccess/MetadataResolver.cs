/*
 * Turns metadata tokens into runtime type and field handles, resolving them against the first
 * module of this class's own assembly, whose handle is fetched once into a static field.
 */
using System;
using System.Reflection;

namespace MetadataAccess
{
    internal class MetadataResolver
    {
        internal static ModuleHandle ModuleHandle = MetadataResolver.GetModuleHandle(typeof(MetadataResolver).Assembly.GetModules()[0]);

        internal static RuntimeTypeHandle GetTypeHandle(int token)
        {
            return ModuleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
        }

        internal static RuntimeFieldHandle GetFieldHandle(int token)
        {
            return ModuleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
        }

        internal static bool AlwaysTrue()
        {
            return true;
        }
        internal static bool AlwaysFalse()
        {
            return false;
        }
        /// <summary>
        /// Casts its argument to Module, so any other object throws InvalidCastException.
        /// </summary>
        internal static ModuleHandle GetModuleHandle(object module)
        {
            return ((Module)module).ModuleHandle;
        }
    }
}
