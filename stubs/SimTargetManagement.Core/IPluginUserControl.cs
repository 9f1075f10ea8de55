// Stand-in for the host program's library SimTargetManagement.Core, which is not in this project.
namespace SimTargetManagement.Core
{
    /// <summary>
    /// A user control that the host loads as a plug-in.
    /// </summary>
    public interface IPluginUserControl
    {
        string PluginName { get; }

        uint PluginId { get; }

        ITargetProxy TargetProxy { get; set; }
    }
}
