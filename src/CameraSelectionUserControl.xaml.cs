/*
 * Fills two drop-down lists with video and audio source names from a plugin proxy and tells the
 * proxy which source to use when the user picks one. Assigning TargetProxy, or constructing the
 * control, refills both lists: it asks for a device count, fetches each name by index, then
 * selects the entry equal to the device the proxy reports as current. _initializing is raised
 * during that refill, so set commands go out only for user choices.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using SimTargetManagement.Core;


namespace CameraSelectionPluginControl
{
    /// <summary>
    /// Interaction logic for CameraSelectionUserControl.xaml
    /// </summary>
    [CLSID(0x10B3815)]
    public partial class CameraSelectionUserControl : UserControl, IPluginUserControl
    {
        #region IPluginUserControl members

        private static readonly string _pluginName = "相机设置";
        public string PluginName { get { return _pluginName; } }

        private static readonly uint _pluginId = 0x1005507;
        public uint PluginId { get { return _pluginId; } }

        /// <summary>
        /// Static, so every instance reads the proxy last assigned through any instance.
        /// </summary>
        private static SimPluginProxy _simPluginProxy;

        public ITargetProxy TargetProxy
        {
            get { return _simPluginProxy; }
            set
            {
                // The cast throws for any other ITargetProxy type; null passes, and both lists are
                // then just emptied.
                _simPluginProxy = (SimPluginProxy)value;
                _initializing = true;
                PopulateAudioSource();
                PopulateVideoSource();
                _initializing = false;
            }
        }

        #endregion IPluginUserControl members
        private List<string> _pendingUpdate = new List<string>();
        private bool _initializing;

        public CameraSelectionUserControl()
        {
            // With no proxy assigned yet, the lists stay empty until TargetProxy is set.
            _initializing = true;
            this.InitializeComponent();
            PopulateAudioSource();
            PopulateVideoSource();
            _initializing = false;
        }

        private void PopulateVideoSource()
        {
            _videoSourceCombo.Items.Clear();

            if (_simPluginProxy != null)
            {
                string ret = _simPluginProxy.InvokeProxy(0 /*视频设备个数*/, string.Empty);
                // A non-integer or null reply makes Parse throw; the empty catch leaves count at
                // 0, so no names are requested.
                int count = 0;
                try
                {
                    count = Int32.Parse(ret);
                }
                catch
                { }

                // Indices go out as decimal text: a reply of "3" requests names for "0", "1" and
                // "2" in that order.
                for (int i = 0; i < count; i++)
                {
                    string name = _simPluginProxy.InvokeProxy(2 /*获取视频源名称*/, i.ToString());
                    _videoSourceCombo.Items.Add(name);
                }
                // Runs even when count is 0, in which case nothing matches.
                DisplaySelectedVideoDevice();
            }
        }

        private void PopulateAudioSource()
        {
            _audioSourceCombo.Items.Clear();

            if (_simPluginProxy != null)
            {
                string ret = _simPluginProxy.InvokeProxy(1 /*音频设备个数*/, string.Empty);
                int count = 0;
                try
                {
                    count = Int32.Parse(ret);
                }
                catch
                { }

                for (int i = 0; i < count; i++)
                {
                    string name = _simPluginProxy.InvokeProxy(3 /*获取音频源名称*/, i.ToString());
                    _audioSourceCombo.Items.Add(name);
                }
                DisplaySelectedAudioDevice();
            }
        }

        private void DisplaySelectedAudioDevice()
        {
            string devInfo = _simPluginProxy.InvokeProxy(9 /*显示当前使用的音频设备*/, string.Empty);

            // Exact string equality picks the first equal item; with no match the list stays
            // unselected, since Items.Clear dropped the old selection.
            foreach (var item in _audioSourceCombo.Items)
            {
                if (item.ToString() == devInfo)
                {
                    // Setting SelectedItem raises SelectionChanged, which the handler skips while
                    // _initializing is set, so no command 7 is sent for the device already in use.
                    _audioSourceCombo.SelectedItem = item;
                    break;
                }
            }
        }

        private void DisplaySelectedVideoDevice()
        {
            string devInfo = _simPluginProxy.InvokeProxy(8 /*显示当前使用的视频设备*/, string.Empty);

            foreach (var item in _videoSourceCombo.Items)
            {
                if (item.ToString() == devInfo)
                {
                    _videoSourceCombo.SelectedItem = item;
                    break;
                }
            }
        }

        private void _videoSourceCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The null check skips the SelectionChanged raised when clearing the items empties the
            // selection.
            if (!_initializing && _videoSourceCombo.SelectedItem != null)
            {
                string ret = _simPluginProxy.InvokeProxy(6/*设置视频源 */, _videoSourceCombo.SelectedItem.ToString());
                // Only the exact reply "true" counts as success; anything else, including null or
                // "True", shows the error box while the combo keeps the new entry.
                if (ret != "true")
                {
                    System.Windows.MessageBox.Show("无法设置视频源");
                }
            }
        }

        private void _audioSourceCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!_initializing && _audioSourceCombo.SelectedItem != null)
            {
                string ret = _simPluginProxy.InvokeProxy(7/*设置音频源 */, _audioSourceCombo.SelectedItem.ToString());
                if (ret != "true")
                {
                    System.Windows.MessageBox.Show("无法设置音频源");
                }
            }
        }
    }
}
