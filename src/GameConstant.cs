/*
 * Static per-gun tables indexed by gun number: damage, fire rate, ammo capacity and required
 * points, plus the unlock level numbers.
 */
using UnityEngine;

public class GameConstant : MonoBehaviour 
{
	public static int[] unlockingGunLevelNo = {1,4,8,12,16,20,24,28};
	public static int[] gunDamage =new int[] {50,60,70,80,90,100};
	public static int[] reqGamePoint = new int[] {0,1000,2000,3000,4000,5000};
	public static float[] gunFireRate = new float[] {.2f,.18f,.16f,.14f,.12f,.1f} ;
	public static int[] capacity= new int[] {25,30,40,50,60,80};
}
