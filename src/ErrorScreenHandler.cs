using System;
using UnityEngine;

// the error screen: it shows the message, and its retry button tries again
public class ErrorScreenHandler : MonoBehaviour
{
	public TextMesh messageText;
	Action retry;

	public void ShowErrorScreen(string message, Action onRetry)
	{
		messageText.text = message;
		retry = onRetry;
		gameObject.SetActive(true);
	}

	void OnRetryPressed()
	{
		gameObject.SetActive(false);
		retry();
	}
}
