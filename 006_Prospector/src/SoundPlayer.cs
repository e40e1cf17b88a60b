using System;
using System.IO;

namespace ZalvoTra
{
	// Plays the sound files the settings name (new listings, update done); a missing file plays nothing.
	internal static class SoundPlayer
	{
		internal static void Play(string wavFile)
		{
			try
			{
				if (!string.IsNullOrEmpty(wavFile) && File.Exists(wavFile))
					new System.Media.SoundPlayer(wavFile).Play();
			}
			catch (Exception e)
			{
				Logger.LogError("Sound " + wavFile + ": " + e.Message);
			}
		}
	}
}
