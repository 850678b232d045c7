// Stand-in for the Master Audio package (DarkTonic.MasterAudio): there is no audio device here, so PlaySound records and
// logs the sound group it was asked to play (nothing while the mixer volume is 0); volumes are kept in PlayerPrefs.
using System.Collections.Generic;
using UnityEngine;

namespace DarkTonic.MasterAudio
{
    public class MasterAudio : MonoBehaviour
    {
        public static List<string> PlayedSounds = new List<string>();

        static MasterAudio()
        {
            EngineLoop.Resetting += () => PlayedSounds.Clear();
        }

        public static void PlaySound(string sType, float volumePercentage = 1f, float? pitch = null, float delaySoundTime = 0f,
            string variationName = null, bool isChaining = false, bool isSingleSubscribedPlay = false)
        {
            if (PersistentAudioSettings.MixerVolume == 0f) return;
            PlayedSounds.Add(sType);
            Debug.Log("MasterAudio: play sound group " + sType);
        }
    }

    public static class PersistentAudioSettings
    {
        public static float? MixerVolume { get { return Load("MixerVolume"); } set { Save("MixerVolume", value); } }
        public static float? MusicVolume { get { return Load("MusicVolume"); } set { Save("MusicVolume", value); } }

        static float? Load(string key)
        {
            if (!PlayerPrefs.HasKey(key)) return null;
            return PlayerPrefs.GetFloat(key, 0f);
        }

        static void Save(string key, float? value)
        {
            if (value.HasValue) PlayerPrefs.SetFloat(key, value.Value);
            else PlayerPrefs.DeleteKey(key);
        }
    }
}
