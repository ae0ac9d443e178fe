using UnityEngine;

public class BossBehaviour : MonoBehaviour
{
	public void HaltAnim() { GetComponent<Animator>().speed = 0; }
}
