// Stand-in for the Windows Media Player interop (WMPLib): only the members that the two Util classes
// call. There is no sound device here, so nothing is played; the player keeps its media, volume,
// loop mode and play state, so the callers' start, stop and "is playing" logic runs as written.
namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsUndefined = 0,
        wmppsStopped = 1,
        wmppsPaused = 2,
        wmppsPlaying = 3
    }

    public class IWMPMedia
    {
        public string sourceURL;

        public IWMPMedia(string url)
        {
            sourceURL = url;
        }
    }

    public class IWMPSettings
    {
        // Loop mode only matters to a playing sound, and nothing sounds here.
        public void setMode(string bstrMode, bool varfMode)
        {
        }
    }

    public class IWMPControls
    {
        private readonly WindowsMediaPlayerClass owner;

        internal IWMPControls(WindowsMediaPlayerClass owner)
        {
            this.owner = owner;
        }

        public void play()
        {
            if (owner.currentMedia != null)
            {
                owner.playState = WMPPlayState.wmppsPlaying;
            }
        }

        public void stop()
        {
            owner.playState = WMPPlayState.wmppsStopped;
        }
    }

    public class WindowsMediaPlayerClass
    {
        public IWMPMedia currentMedia { get; set; }
        public int volume { get; set; } = 50;
        public IWMPSettings settings { get; } = new IWMPSettings();
        public IWMPControls controls { get; }
        public WMPPlayState playState { get; internal set; } = WMPPlayState.wmppsUndefined;

        public WindowsMediaPlayerClass()
        {
            controls = new IWMPControls(this);
        }

        public IWMPMedia newMedia(string bstrURL)
        {
            return new IWMPMedia(bstrURL);
        }

        public void close()
        {
            currentMedia = null;
            playState = WMPPlayState.wmppsUndefined;
        }
    }
}
