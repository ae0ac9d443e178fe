using System;
using UnityEngine;

// the player's health and shield
public class PlayerScript : MonoBehaviour
{
	public static event Action OnShieldDisaled, OnGameOver;

	public float playerCurrentHealth, MaxHealth = 100, shieldTime = 10;
	public tk2dSprite hitSprite;
	public GameObject GameItems, shield;
	bool isShieldOn;

	void Start()
	{
		updatePlayerDetails();
		playerCurrentHealth = MaxHealth;
	}

	public void updatePlayerDetails() { MaxHealth = HealthManager.HealthValue; }
	public float getHealth() { return playerCurrentHealth; }

	public void setHealth(float health)
	{
		bool alive = playerCurrentHealth > 0;
		playerCurrentHealth = Mathf.Clamp(health, 0, MaxHealth);
		FindObjectOfType<HudScript>().updateHealthBar();
		if (alive && playerCurrentHealth <= 0 && OnGameOver != null) OnGameOver();
	}

	// an enemy's shot: it hurts unless the shield is on
	public void takeDamage(float damage)
	{
		if (isShieldOn || playerCurrentHealth <= 0) return;
		hitSprite.gameObject.SetActive(true);
		Invoke("hideHitSprite", 0.3f);
		setHealth(playerCurrentHealth - damage);
	}

	void hideHitSprite() { hitSprite.gameObject.SetActive(false); }

	public void enableShield()
	{
		isShieldOn = true;
		shield.SetActive(true);
		CancelInvoke("disableShield");
		Invoke("disableShield", shieldTime);
	}

	void disableShield()
	{
		isShieldOn = false;
		shield.SetActive(false);
		if (OnShieldDisaled != null) OnShieldDisaled();
	}
}
