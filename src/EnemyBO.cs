/*
 * Holds one enemy's name, position and rotation as plain data.
 */
using UnityEngine;

public class EnemyBO {

	public string enemyName;
	public Vector3 enemyPosition;
	public Quaternion enemyRotation;
}
