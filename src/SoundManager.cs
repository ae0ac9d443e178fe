using UnityEngine;

// one AudioSource for each sound, played only while the player has sound on
public class SoundManager : MonoBehaviour
{
	public enum Sound { MENU_BG, BG_MUSIC2, PANIC, ZOOMON, ZOOMOFF, COMPLETE }

	public static SoundManager INSTANCE;
	AudioSource[] sources;

	void Awake()
	{
		INSTANCE = this;
		sources = new AudioSource[System.Enum.GetValues(typeof(Sound)).Length];
		for (int i = 0; i < sources.Length; i++)
		{
			GameObject source = new GameObject(((Sound)i).ToString());
			source.transform.parent = transform;
			sources[i] = source.AddComponent<AudioSource>();
		}
	}

	public static SoundManager GetInstance() { return INSTANCE; }
	public void Play(Sound sound) { Methods.playSound(sources[(int)sound]); }
	public void StopSound(Sound sound) { sources[(int)sound].Stop(); }

	public void StopAllSounds()
	{
		foreach (AudioSource source in sources) source.Stop();
	}
}
