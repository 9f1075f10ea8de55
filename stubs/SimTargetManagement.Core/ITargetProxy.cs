// Stand-in for the host program's library SimTargetManagement.Core, which is not in this project.
namespace SimTargetManagement.Core
{
    /// <summary>
    /// The host's link to the target behind a plug-in.
    /// </summary>
    public interface ITargetProxy
    {
    }
}
