/*
 * Reflection helpers for copying properties by name, reading embedded resources by their short
 * name, creating instances of the concrete types in an assembly, and getting a member name from a
 * lambda.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace App
{
    internal static class ReflectionExtensions
    {
        /// <summary>
        /// Properties are read from the compile-time types TSource and TTarget, not the runtime
        /// types. A property is copied only if the target has a writable property with the same
        /// name and the exact same type; any other property is skipped without an error.
        /// </summary>
        public static void CopyMatchingProperties<TSource, TTarget>(this TSource source, TTarget target)
        {
            var sourceProperties = typeof(TSource).GetProperties().Where(property => property.CanRead);

            var targetProperties =
                typeof(TTarget).GetProperties().Where(property => property.CanWrite);

            foreach (var sourceProperty in sourceProperties.Where(property =>
                targetProperties.Any(candidate => candidate.Name == property.Name)))
            {
                var targetProperty = targetProperties.Where(candidate => candidate.Name == sourceProperty.Name).Where(candidate => candidate.PropertyType == sourceProperty.PropertyType).FirstOrDefault();

                if (targetProperty == null)
                    continue;

                targetProperty.SetValue(target, sourceProperty.GetValue(source, null), null);
            }
        }


        public static Stream GetEmbeddedResource(this Assembly assembly, string resourceName)
        {
            try
            {
                // Matches the first resource whose full name ends with "." plus the given name,
                // ignoring case, so "data.sql" finds "App.Scripts.Data.sql". A failure here or in
                // the stream lookup is rethrown as an Exception that names the resource.
                var fullName = assembly.GetManifestResourceNames().First(name => name.EndsWith(string.Format(".{0}", resourceName), StringComparison.InvariantCultureIgnoreCase));
                return assembly.GetManifestResourceStream(fullName);
            }
            catch
            {
                throw new Exception(string.Format("Resource Name ({0}) does not exists.", resourceName));
            }

        }

        public static IEnumerable<T> EnumerateTypes<T>(this Assembly assembly)
        {
            return FindTypes<T>(assembly);
        }
        public static IEnumerable<T> FindTypes<T>(this Assembly assembly)
        {
            var baseType = typeof(T);

            // The query is lazy, so each enumeration creates new instances. A matching type
            // without a public parameterless constructor makes Activator throw while enumerating.
            return assembly.GetTypes().Where(type => baseType.IsAssignableFrom(type))
                .Where(type => !type.IsInterface && !type.IsAbstract).Select(type => (T)Activator.CreateInstance(type));
        }
        public static string GetMemberName<TObject, TProperty>(TObject instance, Expression<Func<TObject, TProperty>> expression)
        {
            // Works only when the lambda body is a member access, such as x => x.Name, which gives
            // "Name"; any other body throws InvalidCastException.
            return ((MemberExpression)expression.Body).Member.Name;
        }
    }
}
