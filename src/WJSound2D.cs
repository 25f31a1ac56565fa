using UnityEngine;

/// <summary>
/// 2D音效播放: plays clips loaded from Resources at audioClipPathPrefix + name.
/// </summary>
public class WJSound2D
{
	//音效资源路径前缀
	public static string audioClipPathPrefix = string.Empty;

	//播放音效的物体, kept across level loads
	private static GameObject msPlayer = null;

	/// <summary>
	/// Plays the clip on a free AudioSource of the player object. A missing clip is logged and
	/// nothing plays.
	/// </summary>
	public static void PlayEffect(string name, bool loop, float volume, float delay)
	{
		AudioClip clip = Resources.Load(audioClipPathPrefix + name, typeof(AudioClip)) as AudioClip;
		if (clip == null)
		{
			Debug.LogWarning("WJSound2D: no clip at " + audioClipPathPrefix + name);
			return;
		}
		if (msPlayer == null)
		{
			msPlayer = new GameObject("WJSound2D");
			Object.DontDestroyOnLoad(msPlayer);
		}
		AudioSource source = null;
		foreach (AudioSource s in msPlayer.GetComponents<AudioSource>())
		{
			if (!s.isPlaying)
				source = s;
		}
		if (source == null)
			source = msPlayer.AddComponent<AudioSource>();
		source.clip = clip;
		source.loop = loop;
		source.volume = volume;
		source.PlayDelayed(delay);
	}
}
