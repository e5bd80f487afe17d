/*
 * Respawns enemies after a delay. Each saved enemy's name, position and rotation go into a FIFO
 * queue, and a check ten seconds later takes the oldest entry and instantiates every prefab whose
 * name it contains.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SpawnManager : MonoBehaviour {

	public GameObject shark;
	public GameObject Dolphin;
	public GameObject Female_diver;
	public GameObject Male_diver;
	public GameObject Male_Swimmer;
	public GameObject Female_Swimmer;
	public GameObject Sardine;
	public GameObject Tropical;
	public GameObject Boss;

	private Queue<EnemyBO> enemySpawnPool;
	private EnemyBO tempEnemyObject;
	private int enemySpawnInterval;
	private float enemySpawnTimeStamp;

	void Awake(){
		enemySpawnPool = new Queue<EnemyBO>();
		tempEnemyObject = new EnemyBO();
		enemySpawnTimeStamp = Time.time;
		enemySpawnInterval = 10;
	}

	void enemySpawnCheck(){
		if(enemySpawnPool.Count > 0){
			spawnEnemy(enemySpawnPool.Dequeue());
		}
	}

	public void saveEnemyTransform(EnemyBO enemy){
		// A new object for each call keeps every queued entry separate from the one passed in and
		// from earlier entries.
		tempEnemyObject = new EnemyBO();
		tempEnemyObject.enemyName = enemy.enemyName;
		tempEnemyObject.enemyPosition = enemy.enemyPosition;
		tempEnemyObject.enemyRotation = enemy.enemyRotation;
		enemySpawnPool.Enqueue(tempEnemyObject);
		// Each save schedules its own check, so three saves give three checks that each dequeue
		// one entry in arrival order; a check on an empty queue does nothing.
		Invoke("enemySpawnCheck",enemySpawnInterval);
	}

	void spawnEnemy(EnemyBO enemy){
		// These checks are separate ifs, so a name such as Shark_Boss spawns both the shark and
		// the boss prefab, and a name that matches none spawns nothing.
		if(enemy.enemyName.Contains("Shark")){
			Instantiate(shark, enemy.enemyPosition, enemy.enemyRotation);
		}
		if(enemy.enemyName.Contains("Dolphin")){
			Instantiate(Dolphin, enemy.enemyPosition, enemy.enemyRotation);
		}
		if(enemy.enemyName.Contains("Female_diver")){
			Instantiate(Female_diver, enemy.enemyPosition, enemy.enemyRotation);
		}
		if(enemy.enemyName.Contains("Male_diver")){
			Instantiate(Male_diver, enemy.enemyPosition, enemy.enemyRotation);
		}
		if(enemy.enemyName.Contains("Male_Swimmer")){
			Instantiate(Male_Swimmer, enemy.enemyPosition, enemy.enemyRotation);
		}
		if(enemy.enemyName.Contains("Female_Swimmer")){
			Instantiate(Female_Swimmer, enemy.enemyPosition, enemy.enemyRotation);
		}
		if(enemy.enemyName.Contains("Sardine")){
			Instantiate(Sardine, enemy.enemyPosition, enemy.enemyRotation);
		}
		if(enemy.enemyName.Contains("Tropical")){
			Instantiate(Tropical, enemy.enemyPosition, enemy.enemyRotation);
		}
		if(enemy.enemyName.Contains("Boss")){
			Instantiate(Boss, enemy.enemyPosition, enemy.enemyRotation);
		}
	}
}
