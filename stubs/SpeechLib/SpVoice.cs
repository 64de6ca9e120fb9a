// Stand-in for the SAPI 5 COM library (Interop.SpeechLib), which Mono lacks.
// It speaks nothing: it records each text it was asked to say, with the voice and rate in use,
// in Spoken and in the file that SPEECH_LOG names (default: speech.log in the temp folder).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace SpeechLib
{
    public enum SpeechVoiceSpeakFlags { SVSFDefault = 0, SVSFlagsAsync = 1 }

    public interface ISpeechObjectToken
    {
        string GetDescription(int locale);
    }

    public interface ISpeechObjectTokens : IEnumerable
    {
        int Count { get; }
    }

    class VoiceToken : ISpeechObjectToken
    {
        string name;
        public VoiceToken(string name) { this.name = name; }
        public string GetDescription(int locale) { return name; }
    }

    class VoiceTokens : List<ISpeechObjectToken>, ISpeechObjectTokens { }

    public class SpVoice
    {
        static readonly string[] voiceNames = { "Stand-in Voice A", "Stand-in Voice B" };
        public static readonly List<string> Spoken = new List<string>();

        public ISpeechObjectToken Voice { get; set; } = new VoiceToken(voiceNames[0]);
        public int Rate { get; set; }

        public ISpeechObjectTokens GetVoices(string requiredAttributes, string optionalAttributes)
        {
            VoiceTokens tokens = new VoiceTokens();
            foreach (string name in voiceNames)
                tokens.Add(new VoiceToken(name));
            return tokens;
        }

        public int Speak(string text, SpeechVoiceSpeakFlags flags)
        {
            string line = Voice.GetDescription(0) + "|" + Rate + "|" + text;
            lock (Spoken)
            {
                Spoken.Add(line);
                string log = Environment.GetEnvironmentVariable("SPEECH_LOG");
                File.AppendAllText(string.IsNullOrEmpty(log) ? Path.Combine(Path.GetTempPath(), "speech.log") : log, line + Environment.NewLine);
            }
            return Spoken.Count;
        }
    }
}
