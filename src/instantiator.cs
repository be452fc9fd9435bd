/*
 * While spawnController.spawnZombies is true, this spawns one prefab copy here and then waits a
 * random delay. canCall keeps Update from starting overlapping coroutines.
 */
using UnityEngine;
using System.Collections;

public class instantiator : MonoBehaviour {

public GameObject prefab;

public int spawnCycle;
public float spawnTime;
public Vector3 zombiePosition;
public bool canCall = true;
public Quaternion zombieRotation;
public float zombieDir;

void Start () {

}

void Update () {

if (spawnController.spawnZombies == true && canCall == true) StartCoroutine(CallZombie());

}

IEnumerator CallZombie() {

	canCall = false;
	zombieSwipeDeath getZ;
	getZ = (zombieSwipeDeath)prefab.GetComponent(typeof(zombieSwipeDeath));
	// Setting xDir on the prefab before Instantiate gives the copy this spawner's zombieDir.
	getZ.xDir = zombieDir;
	Instantiate(prefab, transform.position, Quaternion.Euler(90, 180, 0)); 
	// This uses the integer overload, so spawnCycle 10 gives Range(5, 10), a wait of 5 to 9
	// seconds.
	spawnTime = Random.Range(spawnCycle/2, spawnCycle);
	yield return new WaitForSeconds(spawnTime);
	canCall = true;

}

}
