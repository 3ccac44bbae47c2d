// Stand-in for the System.Speech speech engine (not in Mono, and no voice here).
// It "speaks" silently: it takes as long as the text would take to read at 150 words a minute,
// and can be cancelled.
using System;
using System.Text.RegularExpressions;
using System.Threading;

namespace System.Speech.Synthesis
{
    public enum SynthesizerState
    {
        Ready,
        Speaking
    }

    public class SpeechSynthesizer : IDisposable
    {
        private Timer timer;

        public SynthesizerState State { get; private set; }

        /// <summary>The text being spoken, or last spoken.</summary>
        public string Text { get; private set; }

        public event EventHandler SpeakCompleted;

        public void SpeakAsync(string textToSpeak)
        {
            SpeakAsyncCancelAll();
            Text = textToSpeak ?? "";
            State = SynthesizerState.Speaking;
            int words = Regex.Matches(Text, @"\S+").Count;
            timer = new Timer(delegate { Done(); }, null, words * 400, Timeout.Infinite);
        }

        public void SpeakAsyncCancelAll()
        {
            if (timer != null)
            {
                timer.Dispose();
                timer = null;
            }
            State = SynthesizerState.Ready;
        }

        private void Done()
        {
            State = SynthesizerState.Ready;
            if (SpeakCompleted != null)
            {
                SpeakCompleted(this, EventArgs.Empty);
            }
        }

        public void Dispose()
        {
            SpeakAsyncCancelAll();
        }
    }
}
