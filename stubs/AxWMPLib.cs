// Stand-in for the Windows Media Player ActiveX control (AxWMPLib / WMPLib), which can't run here.
// It plays nothing: it keeps the address it is given, walks through the play states that Main
// listens to (URL: Transitioning, Ready; play(): Playing, then MediaEnded about three seconds
// later), paints its state and address as text, and raises MouseDownEvent on a mouse press.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsStopped = 1,
        wmppsPlaying = 3,
        wmppsMediaEnded = 8,
        wmppsTransitioning = 9,
        wmppsReady = 10
    }

    public class IWMPMedia
    {
        public string sourceURL;
    }

    public class IWMPPlaylist
    {
        public List<IWMPMedia> items = new List<IWMPMedia>();

        public void appendItem(IWMPMedia media)
        {
            this.items.Add(media);
        }
    }

    public class IWMPControls
    {
        internal Action onPlay;

        public void play()
        {
            this.onPlay();
        }
    }
}

namespace AxWMPLib
{
    public class _WMPOCXEvents_PlayStateChangeEvent
    {
    }

    public class _WMPOCXEvents_MouseDownEvent
    {
    }

    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);

    public delegate void _WMPOCXEvents_MouseDownEventHandler(object sender, _WMPOCXEvents_MouseDownEvent e);

    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private string url = "";
        private Timer songTimer = new Timer();

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;
        public event _WMPOCXEvents_MouseDownEventHandler MouseDownEvent;

        public AxWindowsMediaPlayer()
        {
            this.playState = WMPLib.WMPPlayState.wmppsStopped;
            this.Ctlcontrols = new WMPLib.IWMPControls();
            this.Ctlcontrols.onPlay = this.Play;
            this.songTimer.Interval = 3000;
            this.songTimer.Tick += delegate
            {
                this.songTimer.Stop();
                this.PostState(WMPLib.WMPPlayState.wmppsMediaEnded);
            };
        }

        public AxHost.State OcxState { get; set; }

        public WMPLib.IWMPPlaylist currentPlaylist { get; set; }

        public bool fullScreen { get; set; }

        public WMPLib.WMPPlayState playState { get; private set; }

        public WMPLib.IWMPControls Ctlcontrols { get; private set; }

        public string URL
        {
            get { return this.url; }
            set
            {
                this.url = value ?? "";
                this.songTimer.Stop();
                if (this.url != "")
                {
                    this.PostState(WMPLib.WMPPlayState.wmppsTransitioning);
                    this.PostState(WMPLib.WMPPlayState.wmppsReady);
                }
            }
        }

        public WMPLib.IWMPPlaylist newPlaylist(string name, string url)
        {
            return new WMPLib.IWMPPlaylist();
        }

        public WMPLib.IWMPMedia newMedia(string url)
        {
            WMPLib.IWMPMedia media = new WMPLib.IWMPMedia();
            media.sourceURL = url;
            return media;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void Play()
        {
            if (this.url != "")
            {
                this.PostState(WMPLib.WMPPlayState.wmppsPlaying);
                this.songTimer.Start();
            }
        }

        // Raised later on the UI thread, never from inside the caller, as the real control does.
        private void PostState(WMPLib.WMPPlayState state)
        {
            this.BeginInvoke(new MethodInvoker(delegate
            {
                this.playState = state;
                this.Invalidate();
                if (this.PlayStateChange != null)
                {
                    this.PlayStateChange(this, new _WMPOCXEvents_PlayStateChangeEvent());
                }
            }));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.songTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawString(this.playState + "  " + this.url, this.Font, Brushes.Black, 4, 4);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (this.MouseDownEvent != null)
            {
                this.MouseDownEvent(this, new _WMPOCXEvents_MouseDownEvent());
            }
        }
    }
}
