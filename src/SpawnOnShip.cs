using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Fires the first three entries of objectToSpawn in order from this position. The first shot comes
/// 0.5 seconds after Start, the next ones every 0.7 seconds.
/// </summary>
public class SpawnOnShip : MonoBehaviour
{
    public GameObject[] objectToSpawn;
    GameObject clone;
    int i;
	private bool canShoot;

	// Use this for initialization
	void Start()
    {
        StartCoroutine("ReloadStart");
    }

    // Update is called once per frame
    void Update()
    {
        // i stops further shots at three, so objectToSpawn needs at least three elements.
        if (i < 3 && canShoot == true)
        {
            // canShoot is cleared before spawning, so only the reload coroutine allows the next
            // shot.
            canShoot = false;
            clone = Instantiate(objectToSpawn[i], transform.position, transform.rotation) as GameObject;
            i += 1;
            StartCoroutine("Reload");
        }

    }

    IEnumerator ReloadStart()
    {
        yield return new WaitForSeconds(0.5f);
        canShoot = true;
    }

    IEnumerator Reload()
    {
        yield return new WaitForSeconds(0.7f);
        canShoot = true;
    }
}
