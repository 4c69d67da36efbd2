/*
 * Custom attribute accepting one string argument, which its constructor ignores.
 */
using System;
namespace Embedded
{
    class AssemblyInfoAttribute: Attribute
    {

        public AssemblyInfoAttribute(string str)
        {
        }
    }
}
