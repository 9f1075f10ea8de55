// Stand-in for the host program's library SimTargetManagement.Core, which is not in this project.
using System;

namespace SimTargetManagement.Core
{
    /// <summary>
    /// Marks a plug-in class with the number the host knows it by.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class CLSIDAttribute : Attribute
    {
        public CLSIDAttribute(uint clsid)
        {
        }
    }
}
