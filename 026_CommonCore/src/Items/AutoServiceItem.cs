/*
 * Names a service task with an assembly and class name; TaskName and Name start empty, the others
 * null.
 */
namespace Common.Core.Items
{
    public class AutoServiceItem
    {
        public string TaskName { get; set; } = string.Empty;

        public string Name { get; set; } = string.Empty;

        public string AssemblyName { get; set; }

        public string ClassName { get; set; }
    }
}
