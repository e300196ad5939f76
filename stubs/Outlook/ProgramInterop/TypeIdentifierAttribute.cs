// A neutral stand-in for System.Runtime.InteropServices.TypeIdentifierAttribute, found first by
// the interop file's [TypeIdentifier] in this compile-time view only (see ProgramInterop.csproj).
using System;

namespace Microsoft.Office.Interop.Outlook
{
    [AttributeUsage(AttributeTargets.All)]
    internal sealed class TypeIdentifierAttribute : Attribute
    {
        public TypeIdentifierAttribute()
        {
        }

        public TypeIdentifierAttribute(string scope, string identifier)
        {
        }
    }
}
