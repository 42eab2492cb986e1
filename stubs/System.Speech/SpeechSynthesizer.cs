// A plain stand-in for System.Speech.Synthesis.SpeechSynthesizer, written for this project
// because the real System.Speech (a Windows library) can't be had under Mono. It has only what
// LOGIN.Play needs: each text is written to standard output as one line and, when the program
// espeak-ng is installed, spoken by it (started, not waited for). A missing espeak-ng, or one
// that fails to start, is silently skipped.
using System;
using System.Diagnostics;
using System.IO;

namespace System.Speech.Synthesis
{
    public sealed class SpeechSynthesizer : IDisposable
    {
        private int volume = 100;
        private int rate;
        private bool disposed;

        /// <summary>0 to 100, as in the real class; 100 is espeak-ng's normal loudness.</summary>
        public int Volume
        {
            get { return volume; }
            set
            {
                if (value < 0 || value > 100) throw new ArgumentOutOfRangeException(nameof(value));
                volume = value;
            }
        }

        /// <summary>-10 to 10, as in the real class; 0 is espeak-ng's normal speed.</summary>
        public int Rate
        {
            get { return rate; }
            set
            {
                if (value < -10 || value > 10) throw new ArgumentOutOfRangeException(nameof(value));
                rate = value;
            }
        }

        /// <summary>Nothing to choose here: espeak-ng always plays on the default device.</summary>
        public void SetOutputToDefaultAudioDevice()
        {
            CheckNotDisposed();
        }

        /// <summary>Prints the text and starts espeak-ng on it; returns without waiting.</summary>
        public void Speak(string textToSpeak)
        {
            CheckNotDisposed();
            if (textToSpeak == null) throw new ArgumentNullException(nameof(textToSpeak));
            string line = textToSpeak.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ');
            Console.Out.WriteLine(line);
            Console.Out.Flush();
            StartEspeak(line);
        }

        /// <summary>The same as Speak: the speech already runs on its own.</summary>
        public void SpeakAsync(string textToSpeak)
        {
            Speak(textToSpeak);
        }

        public void Dispose()
        {
            disposed = true;
        }

        private void CheckNotDisposed()
        {
            if (disposed) throw new ObjectDisposedException(nameof(SpeechSynthesizer));
        }

        private void StartEspeak(string text)
        {
            try
            {
                if (FindOnPath("espeak-ng") == null) return;
                // espeak-ng: -a amplitude (100 normal), -s words a minute (175 normal). The text
                // goes in on standard input, so it needs no quoting; what espeak-ng prints (ALSA
                // complains on a machine with no sound card) is dropped by the shell.
                string command = "exec espeak-ng -a " + volume + " -s " + (175 + rate * 15)
                    + " --stdin >/dev/null 2>&1";
                var info = new ProcessStartInfo("/bin/sh")
                {
                    Arguments = "-c \"" + command + "\"",
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    CreateNoWindow = true,
                };
                using (Process process = Process.Start(info))
                {
                    if (process == null) return;
                    process.StandardInput.WriteLine(text);
                    process.StandardInput.Close();
                }
            }
            catch (Exception)
            {
                // Speech is a courtesy here; the text has already been printed.
            }
        }

        private static string FindOnPath(string name)
        {
            string path = Environment.GetEnvironmentVariable("PATH");
            if (string.IsNullOrEmpty(path)) return null;
            foreach (string dir in path.Split(Path.PathSeparator))
            {
                if (dir.Length == 0) continue;
                string candidate = Path.Combine(dir, name);
                if (File.Exists(candidate)) return candidate;
            }
            return null;
        }
    }
}
