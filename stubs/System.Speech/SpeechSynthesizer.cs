// Small replacement for System.Speech.Synthesis, which Mono lacks and whose registry package works
// on Windows only. It lists the voices installed on this machine as named in voices.txt beside
// this assembly, one voice name a line; it speaks nothing.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;

namespace System.Speech.Synthesis
{
	public class SpeechSynthesizer : IDisposable
	{
		public void Dispose()
		{
		}

		public ReadOnlyCollection<InstalledVoice> GetInstalledVoices()
		{
			List<InstalledVoice> voices = new List<InstalledVoice>();
			string file = Path.Combine(Path.GetDirectoryName(new Uri(typeof(SpeechSynthesizer).Assembly.CodeBase).LocalPath), "voices.txt");
			if (File.Exists(file))
				foreach (string name in File.ReadAllLines(file))
					if (name.Trim() != "")
						voices.Add(new InstalledVoice(new VoiceInfo(name.Trim())));
			return voices.AsReadOnly();
		}
	}

	public class InstalledVoice
	{
		public readonly VoiceInfo VoiceInfo;

		internal InstalledVoice(VoiceInfo voiceInfo)
		{
			VoiceInfo = voiceInfo;
		}
	}

	public class VoiceInfo
	{
		public readonly string Name;

		internal VoiceInfo(string name)
		{
			Name = name;
		}
	}
}
