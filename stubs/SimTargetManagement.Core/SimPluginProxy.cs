// Stand-in for the host program's library SimTargetManagement.Core, which is not in this project.
// It stands in for the capture device too: its sources are the names it is given.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace SimTargetManagement.Core
{
    /// <summary>
    /// The host's link to the capture device behind the plug-in. The first source of each list starts in use.
    /// </summary>
    public class SimPluginProxy : ITargetProxy
    {
        private readonly List<string> _videoSources;
        private readonly List<string> _audioSources;
        private string _videoInUse;
        private string _audioInUse;

        public SimPluginProxy(IEnumerable<string> videoSources, IEnumerable<string> audioSources)
        {
            _videoSources = videoSources.ToList();
            _audioSources = audioSources.ToList();
            _videoInUse = _videoSources.FirstOrDefault() ?? string.Empty;
            _audioInUse = _audioSources.FirstOrDefault() ?? string.Empty;
        }

        /// <summary>
        /// 0 / 1: number of video / audio sources; 2 / 3: source name at the index given;
        /// 6 / 7: put the named source in use, "true" or "false"; 8 / 9: name of the source in use.
        /// Any other command answers an empty string.
        /// </summary>
        public string InvokeProxy(int command, string argument)
        {
            switch (command)
            {
                case 0: return _videoSources.Count.ToString(CultureInfo.InvariantCulture);
                case 1: return _audioSources.Count.ToString(CultureInfo.InvariantCulture);
                case 2: return SourceAt(_videoSources, argument);
                case 3: return SourceAt(_audioSources, argument);
                case 6: return Use(_videoSources, argument, ref _videoInUse);
                case 7: return Use(_audioSources, argument, ref _audioInUse);
                case 8: return _videoInUse;
                case 9: return _audioInUse;
                default: return string.Empty;
            }
        }

        private static string SourceAt(List<string> sources, string index)
        {
            int i;
            if (int.TryParse(index, NumberStyles.Integer, CultureInfo.InvariantCulture, out i) && i >= 0 && i < sources.Count)
            {
                return sources[i];
            }
            return string.Empty;
        }

        private static string Use(List<string> sources, string name, ref string inUse)
        {
            if (!sources.Contains(name))
            {
                return "false";
            }
            inUse = name;
            return "true";
        }
    }
}
