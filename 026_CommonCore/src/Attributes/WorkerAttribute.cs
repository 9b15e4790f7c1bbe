/*
 * Attaches a name to a class; the constructor sets Name, which stays publicly writable.
 */
using System;

namespace Common.Core.Attributes
{
    public class WorkerAttribute : System.Attribute
    {
        public WorkerAttribute(string name)
        {
            this.Name = name;
        }

        public string Name { get; set; } = string.Empty;
    }
}
