using UnityEngine;

public class PlayerScript : MonoBehaviour
{
	public static PlayerScript instance;

	public float playerMaxHealth = 100;
	internal float currentHealth;
	internal int damagePoint;

	void Awake()
	{
		instance = this;
		currentHealth = playerMaxHealth;
		// The selected gun decides the damage of a shot.
		damagePoint = GameConstant.gunDamage[Game.selectedPlayerIndex];
	}
}
