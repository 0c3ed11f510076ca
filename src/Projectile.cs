/*
 * Fires a projectile that is reused by switching it on and off rather than destroyed.
 * InstantiateProjectile activates it, places and rotates it, and pushes its 2D rigidbody along a
 * given direction. When its trigger touches an object with a known tag, it reports that kind of
 * hit to the cannon's CannonScript, removes the other object through that object's own DestroyMe,
 * and then switches itself off.
 */
using UnityEngine;

public class Projectile : MonoBehaviour {

    public GameObject cannon;
    private Vector3 startPosition;
    private bool tutorial = false;
	private float force = 600.0f;

    // Use this for initialization
    void Start () {
		// Captured once, so the reset point is wherever the object sat when the scene started, not
		// the last launch point.
		startPosition = transform.position;
	} 
	
	// Update is called once per frame
	void Update () {
	}

	public void InstantiateProjectile(Vector3 newPosition, Vector3 vectorToLunch, Quaternion rotation){
		
		gameObject.SetActive (true);

		transform.position = newPosition;
		transform.rotation = rotation;
		
		// The direction is normalized before scaling, so every launch gets the same 600 force
		// whatever the length of vectorToLunch.
		rigidbody2D.AddForce((vectorToLunch.normalized) * (force));
	}

    void OnTriggerEnter2D(Collider2D coll) 
    {
        // Any tag not listed below is ignored and the projectile keeps flying. Shark hits use
        // FollowTheCannon, while every other tag uses BirdScript.
        if (coll.gameObject.tag.Equals("Shark"))
        {
            cannon.GetComponent<CannonScript>().SetProjHitLapillo();
			coll.gameObject.GetComponent<FollowTheCannon>().DestroyMe();
            
            DestroyMe();
        }
        else if (coll.gameObject.tag.Equals("GoodObject"))
        {
            cannon.GetComponent<CannonScript>().SetHitGoodObject();
			coll.gameObject.GetComponent<BirdScript>().DestroyMe();
            
            DestroyMe();
        }
        else if (coll.gameObject.tag.Equals("BadObject"))
        {
            cannon.GetComponent<CannonScript>().SetHitBadObject();
			coll.gameObject.GetComponent<BirdScript>().DestroyMe();
            
            DestroyMe();
        }
        else if (coll.gameObject.tag.Equals("DoublePoint"))
        {
            cannon.GetComponent<CannonScript>().SetHitDoublePoint();
			coll.gameObject.GetComponent<BirdScript>().DestroyMe();
            
            DestroyMe();
        }
        else if (coll.gameObject.tag.Equals("SecondBonus"))
        {
            cannon.GetComponent<CannonScript>().SetHitFrozen();
			coll.gameObject.GetComponent<BirdScript>().DestroyMe();
            
            DestroyMe();
        }
        else if (coll.gameObject.tag.Equals("ThirdBonus"))
        {
            cannon.GetComponent<CannonScript>().SetHitCleanCloud();
			coll.gameObject.GetComponent<BirdScript>().DestroyMe();
            
            DestroyMe();
        }
        else if (coll.gameObject.tag.Equals("Life"))
        {
            cannon.GetComponent<CannonScript>().SetHitLife();
			coll.gameObject.GetComponent<BirdScript>().DestroyMe();
            
            DestroyMe();
        }
    }

    public void DestroyMe()
    {
        tutorial = false;
        // Moving back before deactivating means an inactive projectile always waits at its start
        // point.
        transform.position = startPosition;
        gameObject.SetActive (false);
        
    }
}
