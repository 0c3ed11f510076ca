/*
 * Pooled falling object. Instead of being destroyed, it returns to the position recorded in Start
 * and is deactivated. Spawn reuses it with a random sprite, a new position and a leftward push.
 */
using UnityEngine;

public class ObjectToSpawnScript : MonoBehaviour
{
    public GameObject particle;
    public GameObject particle2X;
    public Sprite[] possibleSprite;
    GameObject clone;
    private Vector3 startPosition;
	private int length;

	// Use this for initialization
	void Start()
    {
        // The first position recorded here becomes the home spot that every DestroyMe variant
        // sends it back to.
        startPosition = gameObject.GetComponent<Transform>().position;
		length = possibleSprite.Length;

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Spawn(Vector3 newPosition, float randomForce)
    {
        // Picks any sprite from the array. The int overload of Random.Range excludes its upper
        // bound, so the index stays in range.
        gameObject.GetComponent<SpriteRenderer>().sprite = possibleSprite[UnityEngine.Random.Range(0, length)];
        gameObject.GetComponent<Transform>().position = newPosition;
        // The push is leftward, and its size is randomForce.
        gameObject.GetComponent<Rigidbody2D>().AddForce(-Vector2.right * randomForce);
    }

    public void DestroyMe()
    {
        clone = Instantiate(particle, transform.position, transform.rotation) as GameObject;
        gameObject.GetComponent<Transform>().position = startPosition;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Same as DestroyMe, but with the particle used while double points are active.
    /// </summary>
    public void DestroyMe2X()
    {
        clone = Instantiate(particle2X, transform.position, transform.rotation) as GameObject;
        gameObject.GetComponent<Transform>().position = startPosition;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Return to the pool with no particle, used when an invincible submarine touches a bad object.
    /// </summary>
    public void DestroyMeNoFB()
    {
        gameObject.GetComponent<Transform>().position = startPosition;
        gameObject.SetActive(false);
    }
}
