/*
 * Player health starts full; each hit lowers it, with no floor.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {

	public int health = Constants.PLAYER_TOTAL_HEALTH;

	public void GetHit(int damage){
		health -= damage;
	}
}
