/*
 * Finds types by probing assembly files in a fixed order and reads or calls their members by name
 * through reflection. The invoke methods build a parameter-type signature from the arguments'
 * runtime types, look up a matching public method, and convert its result to T with
 * Convert.ChangeType. When no method matches or there is no object to call, they return
 * default(T). The property getter and setter swallow exceptions, returning the supplied default or
 * doing nothing.
 */
#region Using Directives

using System;
using System.IO;
using System.Reflection;

#endregion

namespace App
{
    #region Internal Types

    internal static class ReflectionHelper
    {
        #region Public Methods

        public static Type ResolveType(string typeName, string assemblyQualifiedName)
        {
            // typeof(void) marks "not found", so when every lookup fails the caller receives void
            // rather than null.
            var typeInfo = typeof(void);
            // The core assembly is tried first, then the caller's path, the dashboard core and the
            // onlyOffice core. The first assembly that contains the type wins.
            if (!TryAssemblyTypeGetTypeInfo(PreProcessCore.coreAssemblyName, typeName, ref typeInfo))
            {
                if (!TryAssemblyTypeGetTypeInfo(assemblyQualifiedName, typeName, ref typeInfo))
                {
                    if (!TryAssemblyTypeGetTypeInfo(PreProcessCore.dashboardCoreAssemblyName, typeName, ref typeInfo))
                    {
                        /* Do Noting */
                        var isLoaded = TryAssemblyTypeGetTypeInfo(PreProcessCore.onlyOfficeCoreAssemblyName, typeName, ref typeInfo);
                    }
                }
            }

            return typeInfo;
        }

        public static T InvokeStaticMethod<T>(Type typeInfo, string memberName, params object[] propertyValues)
        {
            // A null argument is described as object, so it only fits a signature whose parameter
            // types match object at that position.
            Type[] objectParameterTypes = propertyValues == null || propertyValues.Length == 0 ? Type.EmptyTypes : Array.ConvertAll<object, Type>(propertyValues, o => o == null ? typeof(object) : o.GetType());
            var methodInfo = typeInfo == null ? null :
            typeInfo.GetMethod(memberName, BindingFlags.Public | BindingFlags.Static, null, objectParameterTypes, null);
            if (methodInfo != null)
            {
                return (T)Convert.ChangeType(methodInfo.Invoke(null, propertyValues), typeof(T));
            }

            // When no public static method matches, an instance is created with the parameterless
            // constructor and a method of the same name is tried on it.
            return InvokeInstanceMethod<T>(Activator.CreateInstance(typeInfo), memberName, propertyValues);
        }

        public static T InvokeStaticMethodWithArguments<T>(Type typeInfo, object[] constructorValues, string memberName, params object[] propertyValues)
        {
            // The instance is built with constructorValues, and the method is then located from
            // the runtime types of propertyValues.
            return InvokeInstanceMethod<T>(Activator.CreateInstance(typeInfo, constructorValues), memberName, propertyValues);
        }

        public static T InvokeInstanceMethod<T>(Object objectInfo, string memberName, params object[] propertyValues)
        {
            Type[] objectParameterTypes = propertyValues == null || propertyValues.Length == 0 ? Type.EmptyTypes : Array.ConvertAll<object, Type>(propertyValues, o => o == null ? typeof(object) : o.GetType());
            return InvokeMethodWithTypes<T>(objectInfo, memberName, objectParameterTypes, propertyValues);
        }

        public static T InvokeMethodWithTypes<T>(Object objectInfo, string memberName, Type[] propertyParameterTypes, object[] propertyValues)
        {
            // A null object or a name with no public method matching these types gives default(T).
            var methodInfo = objectInfo == null ? null :
            objectInfo.GetType().GetMethod(memberName, propertyParameterTypes);
            if (methodInfo != null)
            {
                return (T)Convert.ChangeType(methodInfo.Invoke(objectInfo, propertyValues), typeof(T));
            }

            return default(T);
        }

        public static T GetMemberValue<T>(Object objectInfo, string memberName, T defaultValue = default(T))
        {
            if (objectInfo != null)
            {
                try
                {
                    // A missing property, an exception from the getter or a failed conversion all
                    // return defaultValue.
                    return (T)Convert.ChangeType(objectInfo.GetType().InvokeMember(memberName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty, null, objectInfo, null, null), typeof(T));
                }
                catch
                {
                    return defaultValue;
                }
            }

            return defaultValue;
        }

        public static void SetMemberValue<T>(Object objectInfo, string memberName, T setValue)
        {
            try
            {
                if (objectInfo != null)
                {
                    // Any exception is swallowed, so the caller cannot tell whether the value was
                    // set.
                    objectInfo.GetType().InvokeMember(memberName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.SetProperty, null, objectInfo, new object[] { setValue }, null);
                }
            }
            catch { }
        }

        #endregion Public Methods

        #region Private Methods

        private static bool TryAssemblyTypeGetTypeInfo(string assemblyName, string typeName, ref Type typeInfo)
        {
            try
            {
                // Only paths that exist are loaded. Load errors end in false instead of
                // propagating.
                if (File.Exists(assemblyName))
                {
                    return TryAssemblyTypeGetTypeInfo(Assembly.LoadFrom(assemblyName), typeName, ref typeInfo);
                }
            }
            catch { }

            return false;
        }

        private static bool TryAssemblyTypeGetTypeInfo(Assembly assemblyInfo, string typeName, ref Type typeInfo)
        {
            if (assemblyInfo != null)
            {
                try
                {
                    // throwOnError is true and ignoreCase is false, so an absent type throws and
                    // is caught below, leaving typeInfo unchanged at its previous value.
                    typeInfo = assemblyInfo.GetType(typeName, true, false);
                    return typeInfo != typeof(void);
                }
                catch { }
            }

            return false;
        }

        #endregion Private Methods
    }

    #endregion Internal Types
}
