using System;
using System.IO;
using System.Media;
using System.Runtime.InteropServices;
using System.Threading;

namespace Jalvanor.SRM3006.ObjectModel.Services
{
    /// <summary>
    /// Plays a voice comment (a WAV stream) once. Play returns at once; OnFilePlayed is raised, on
    /// the thread that called Play, when the sound has ended or was stopped.
    /// </summary>
    public class SimpleAudioPlayer
    {
        #region fields

        private readonly SoundPlayer _soundPlayer;
        private SynchronizationContext _synchronizationContext;

        #endregion fields

        #region events

        public event EventHandler OnFilePlayed;

        #endregion events

        #region constructors

        /// <param name="aWaveStream">the sound, in WAV format</param>
        public SimpleAudioPlayer(MemoryStream aWaveStream)
        {
            if (aWaveStream == null)
            {
                throw new ArgumentNullException("aWaveStream");
            }
            aWaveStream.Seek(0, SeekOrigin.Begin);
            _soundPlayer = new SoundPlayer(aWaveStream);
        }

        #endregion constructors

        #region functions

        /// <summary>
        /// Starts playing.
        /// </summary>
        /// <exception cref="InvalidOperationException">there is no sound output device</exception>
        /// <exception cref="InvalidOperationException">the stream is no WAV sound</exception>
        public void Play()
        {
            if (!isSoundDeviceAvailable())
            {
                throw new InvalidOperationException("No sound output device is available.");
            }
            _soundPlayer.Load();

            _synchronizationContext = SynchronizationContext.Current;
            Thread playThread = new Thread(playSync);
            playThread.IsBackground = true;
            playThread.Start();
        }

        /// <summary>
        /// Stops playing.
        /// </summary>
        public void Stop()
        {
            _soundPlayer.Stop();
        }

        private void playSync()
        {
            try
            {
                _soundPlayer.PlaySync();
            }
            finally
            {
                if (_synchronizationContext != null)
                {
                    _synchronizationContext.Post(delegate { raiseFilePlayed(); }, null);
                }
                else
                {
                    raiseFilePlayed();
                }
            }
        }

        private void raiseFilePlayed()
        {
            if (OnFilePlayed != null)
            {
                OnFilePlayed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// True when a sound output device is there: a wave output device of Windows, else an
        /// ALSA playback device.
        /// </summary>
        private static bool isSoundDeviceAvailable()
        {
            try
            {
                return waveOutGetNumDevs() > 0;
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
            const string alsaDeviceDirectory = "/dev/snd";
            return Directory.Exists(alsaDeviceDirectory) && Directory.GetFiles(alsaDeviceDirectory, "pcm*p").Length > 0;
        }

        [DllImport("winmm.dll")]
        private static extern uint waveOutGetNumDevs();

        #endregion functions
    }
}
