/*
 * Declares an attribute that accepts a path argument but stores nothing.
 */
using System;

namespace App
{
    class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string path) { }
    }
}
