using UnityEngine;

public static class Methods
{
	public static int calculateSum(int[] values)
	{
		int sum = 0;
		foreach (int value in values) sum += value;
		return sum;
	}

	public static void Shuffle<T>(T[] items)
	{
		for (int i = items.Length - 1; i > 0; i--)
		{
			int j = Random.Range(0, i + 1);
			T item = items[i];
			items[i] = items[j];
			items[j] = item;
		}
	}

	public static void pauseGame()
	{
		if (!Constants.DontPause) Time.timeScale = 0;
	}

	public static void resumeGame() { Time.timeScale = 1; }
	public static bool isPaused() { return Time.timeScale == 0; }

	public static void playPoolSound(GameObject pooled)
	{
		if (pooled) playSound(pooled.audio);
	}

	public static void playSound(AudioSource sound)
	{
		if (sound && PreferenceManager.getSoundStatus()) sound.Play();
	}

	public static void UpdateText(TextMesh text, string value) { text.text = value; }
}
