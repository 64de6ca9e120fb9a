// Stand-in for System.Speech (Windows speech synthesis), which Mono lacks.
// Speak() writes a valid, silent PCM wave file where SetOutputToWaveFile points and records
// the text and voice hints in Spoken; it makes no sound.
using System;
using System.Collections.Generic;
using System.IO;

namespace System.Speech.Synthesis
{
    public enum VoiceGender { NotSet = 0, Male = 1, Female = 2, Neutral = 3 }
    public enum VoiceAge { NotSet = 0, Child = 10, Teen = 15, Adult = 30, Senior = 65 }

    public class SpeechSynthesizer : IDisposable
    {
        public static readonly List<string> Spoken = new List<string>();
        string waveFile;
        string hints = "";

        public void SelectVoiceByHints(VoiceGender gender, VoiceAge age) { hints = gender + "," + age; }
        public void SetOutputToWaveFile(string path) { waveFile = path; }
        public void SetOutputToDefaultAudioDevice() { waveFile = null; }

        public void Speak(string text)
        {
            lock (Spoken) Spoken.Add(hints + "|" + text + "|" + waveFile);
            if (waveFile == null)
                return;
            using (BinaryWriter w = new BinaryWriter(File.Create(waveFile)))
            {
                int samples = 1600 * Math.Max(1, text.Length);   // 0.1 s of silence a character, 16 kHz mono 16 bit
                w.Write("RIFF".ToCharArray()); w.Write(36 + samples * 2); w.Write("WAVEfmt ".ToCharArray());
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(16000); w.Write(32000); w.Write((short)2); w.Write((short)16);
                w.Write("data".ToCharArray()); w.Write(samples * 2); w.Write(new byte[samples * 2]);
            }
        }

        public void Dispose() { }
    }
}
