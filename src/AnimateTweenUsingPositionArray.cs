using System;
using UnityEngine;

// moves its object to one of its positions, after the delay, then calls onComplete
public class AnimateTweenUsingPositionArray : MonoBehaviour
{
	public Vector3[] positions;
	public float time = 0.5f;

	public void MoveToPostion(int index, bool useEstimatedTime = false, float delay = 0, Action onComplete = null)
	{
		LeanTween.moveLocal(gameObject, positions[index], time).setDelay(delay).setUseEstimatedTime(useEstimatedTime).setOnComplete(onComplete);
	}
}
