/*
 * Controls the player's submarine. Holding the primary pointer in the lower part of the screen
 * moves it sideways by speed each frame, turning it to face the direction of travel, while
 * screen-edge checks block further movement. Trigger contacts set one-shot hit flags, fire
 * animator feedback and return pooled objects. The public Get methods clear a flag when read.
 * ActivateFeedback and DeactivateFeedback start coroutines that switch the fast, double-point and
 * invincible states and their visuals. A shark freezes the submarine for three seconds, and Die
 * stops everything and disables the component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SubmarineMove : MonoBehaviour
{
    public GameObject[] fastFeedback;
    public GameObject[] doubleFeedback;
    public GameObject[] invFeedback;
    public GameObject fart;

    public float timeDoubleSpeed;
    /// <summary>
    /// Margin in screen pixels from each side beyond which movement toward that side is blocked.
    /// </summary>
    public int offset;
    /// <summary>
    /// This is the distance moved per frame, not per second. The fast bonus doubles it.
    /// </summary>
    public float normalSpeed;
    public GameObject children;

    public float lampeggiamentoDuration;
    /// <summary>
    /// The end-of-bonus blink toggles the visuals this many times, spread over
    /// lampeggiamentoDuration + 1 seconds.
    /// </summary>
    public float numberOfLampeggiamenti;

    private float speed;
    /// <summary>
    /// The submarine starts in the left-facing state, so the first move to the right turns it.
    /// </summary>
    private bool isRightRot = false;
    private bool canMoveRight = true;
    private bool canMoveLeft = true;
    private bool isLeftRot = true;
    private Vector3 touchPosition;
    private Vector3 submarinePosition;
    private Vector3 temporaryPosition;
    /// <summary>
    /// The origin splits the screen. A touch right of world x = 0 moves the submarine right, and a
    /// touch left of it moves it left.
    /// </summary>
    private Vector3 centerPosition = Vector3.zero;

    /// <summary>
    /// One-shot flags set on contact. Each matching Get method returns it once and clears it, so
    /// several contacts of the same kind before the next read count as one.
    /// </summary>
    private bool hitGoodObject;
    private bool hitBadObject;
    private bool hitPowerUp;
    private bool hitJellyFish;
    private bool hitShark;
    private bool hitDoublePoint;
    private bool hitInvincibility;
    private bool hitFastMove;
    private bool hitLife;

    private bool isFast;
    private bool isInvincible;
    private bool doublePoint;

    private Vector2 normalSize;
    /// <summary>
    /// Collider size used while invincible. normalSize holds the size from Start and is restored
    /// afterwards.
    /// </summary>
    private Vector2 invSize = new Vector2(3.5f, 3);

	//PATCH ARCADE RUNNER
	string arcadeString = string.Empty;


	// Use this for initialization
	void Start()
    {
        speed = normalSpeed;
        normalSize = GetComponent<BoxCollider2D>().size;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButton(0))
        {
            // Only presses below world y = -5 steer, and never while the game is paused with
            // timeScale 0.
            if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y < -5 && Time.timeScale > 0)
            {
                CheckMovement();
            }
        }
        // Edge checks run every frame, even without input, so the blocking flags stay current.
        CheckPosition();

	}

    void CheckMovement()
    {
        touchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        // Moving right clears the left block, since the submarine is leaving the left edge. The
        // right block is cleared only by moving left.
        if (touchPosition.x > centerPosition.x && canMoveRight)
        {
            if (isLeftRot)
            {
                RightRotation();
            }
            // Position changes by speed each frame the pointer is held. For example, a speed of
            // 0.1 moves 0.1 world units per frame.
            temporaryPosition = new Vector3(transform.position.x + speed, transform.position.y, transform.position.z);
            transform.position = temporaryPosition;
            canMoveLeft = true;

        }

        if (touchPosition.x < centerPosition.x && canMoveLeft)
        {
            if (isRightRot)
            {
                LeftRotation();
            }
            temporaryPosition = new Vector3(transform.position.x - speed, transform.position.y, transform.position.z);
            transform.position = temporaryPosition;
            canMoveRight = true;
        }
    }

    void LeftRotation()
    {
        transform.eulerAngles = new Vector3(0, 0, 0);
        isLeftRot = true;
        isRightRot = false;
    }

    void RightRotation()
    {
        // Facing right uses a y angle of 180, and facing left uses 0.
        transform.eulerAngles = new Vector3(0, 180, 0);
        isRightRot = true;
        isLeftRot = false;
    }

    /// <summary>
    /// This only ever clears the move flags. CheckMovement sets them back when the submarine moves
    /// the opposite way. For example, with an offset of 50 on a 1080-pixel-wide screen, moves are
    /// blocked left of x = 50 and right of x = 1030.
    /// </summary>
    void CheckPosition()
    {
        submarinePosition = Camera.main.WorldToScreenPoint(transform.position);

        if (submarinePosition.x < 0 + offset)
        {
            canMoveLeft = false;
        }

        if (submarinePosition.x > Screen.width - offset)
        {
            canMoveRight = false;
        }
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        switch (collision.gameObject.tag)
        {
			case ("GoodObject"):
				hitGoodObject = true;
                children.GetComponent<Animator>().SetTrigger("GoodObject");
                // While double points are active, only the particle differs. The hit flag is the
                // same either way.
                if (!doublePoint)
                {
                    collision.gameObject.GetComponent<ObjectToSpawnScript>().DestroyMe();
                }
                else
                {
                    collision.gameObject.GetComponent<ObjectToSpawnScript>().DestroyMe2X();
                }
                break;
			case ("BadObject"):
				hitBadObject = true;

                // While invincible, the bad object is returned with no particle and no hit
                // animation.
                if (!isInvincible)
                {
                    children.GetComponent<Animator>().SetTrigger("BadObject" + arcadeString);
                    collision.gameObject.GetComponent<ObjectToSpawnScript>().DestroyMe();
                }
                else
                {
                    collision.gameObject.GetComponent<ObjectToSpawnScript>().DestroyMeNoFB();
                }
				break;
			case ("JellyFish"):
                // Jellyfish are destroyed outright instead of being pooled.
                Catched();
                if (!isInvincible)
                {
                    children.GetComponent<Animator>().SetTrigger("JellyFish" + arcadeString);
                }
                Destroy(collision.gameObject);
				break;
            case ("Shark"):
                if (!isInvincible)
                {
                    hitShark = true;
                    // Snaps the submarine to the shark's x, freezes it, and tells the shark's
                    // animator to hold position.
                    transform.position = new Vector3(collision.gameObject.GetComponent<Transform>().position.x, transform.position.y, transform.position.z);
                    Frozen();
                    collision.gameObject.GetComponent<Animator>().SetTrigger("HoldPosition");
                    children.GetComponent<Animator>().SetTrigger("Shark");
                }
                break;
            case ("DoublePoint"):
                // Bonus contacts only set flags here. Their effects start when ActivateFeedback is
                // called.
                hitDoublePoint = true;
                collision.gameObject.GetComponent<ObjectToSpawnScript>().DestroyMe();
                children.GetComponent<Animator>().SetTrigger("BonusFeedback");
                break;
            case ("SecondBonus"):
                hitInvincibility = true;
                children.GetComponent<Animator>().SetTrigger("BonusFeedback");
                collision.gameObject.GetComponent<ObjectToSpawnScript>().DestroyMe();
                break;
            case ("ThirdBonus"):
                hitFastMove = true;
                children.GetComponent<Animator>().SetTrigger("BonusFeedback");
                collision.gameObject.GetComponent<ObjectToSpawnScript>().DestroyMe();
                break;
            case ("Life"):
                hitLife = true;
                collision.gameObject.GetComponent<ObjectToSpawnScript>().DestroyMe();
                children.GetComponent<Animator>().SetTrigger("BonusFeedback");
                break;
        }
    }

    public void DeactivateCollider()
    {
        gameObject.GetComponent<BoxCollider2D>().enabled = false;
    }

    /// <summary>
    /// Stops every running coroutine, including pending bonus timers and RestoreSpeed. It hides all
    /// bonus visuals and clears queued hit triggers so they cannot fire after the Die animation
    /// starts. Disabling the component stops Update, so input and edge checks end.
    /// </summary>
    public void Die()
    {
        fart.SetActive(false);

        StopAllCoroutines();
        foreach (GameObject feed in fastFeedback)
        {
            feed.SetActive(false);
        }
        foreach (GameObject feed in doubleFeedback)
        {
            feed.SetActive(false);
        }
        foreach (GameObject feed in invFeedback)
        {
            feed.SetActive(false);
        }
        children.GetComponent<Animator>().ResetTrigger("GoodObject");
        children.GetComponent<Animator>().ResetTrigger("BadObject" + arcadeString);
        children.GetComponent<Animator>().ResetTrigger("JellyFish" + arcadeString);
        children.GetComponent<Animator>().ResetTrigger("Shark");
        children.GetComponent<Animator>().SetTrigger("Die");
        this.enabled = false;
    }

	public void InizializeArcade()
	{
		arcadeString = "Arcade";
	}


	/// <summary>
	/// Speed is zero until RestoreSpeed finishes three seconds later.
	/// </summary>
	public void Frozen()
    {
        speed = 0;
        StartCoroutine("RestoreSpeed");
    }

    public IEnumerator RestoreSpeed()
    {
		yield return new WaitForSeconds(3);
		// isFast is read after the wait, so a speed bonus that starts or ends during the freeze
		// sets the speed that is restored.
		if (isFast)
		{
			speed = normalSpeed * 2;
		}
		else
		{
			speed = normalSpeed;
		}

    }

    /// <summary>
    /// 0 is fast, 1 is double points and 2 is invincibility. Any other number does nothing.
    /// Coroutines are started by name, and Die's StopAllCoroutines also stops them.
    /// </summary>
    public void ActivateFeedback(int number)
    {
        switch(number)
        {
            case (0):
                StartCoroutine("FastFeedback");
                break;
            case (1):
                StartCoroutine("DoubleFeedback");
                break;
            case (2):
                StartCoroutine("InvFeedback");
                break;
        }
    }

    public void DeactivateFeedback(int number)
    {
        switch (number)
        {
            case (0):
                StartCoroutine("FastFeedbackOver");
                break;
            case (1):
                StartCoroutine("DoubleFeedbackOver");
                break;
            case (2):
                StartCoroutine("InvFeedbackOver");
                break;
        }
    }

    IEnumerator FastFeedback()
    {
        // Each bonus takes effect half a second after activation.
        yield return new WaitForSeconds(0.5f);
        foreach (GameObject feed in fastFeedback)
        {
            feed.SetActive(true);
        }
        isFast = true;
        // While frozen the speed stays zero, and RestoreSpeed applies the bonus.
        if (speed != 0)
        {
            speed = normalSpeed * 2;
        }
    }

    IEnumerator DoubleFeedback()
    {
        yield return new WaitForSeconds(0.5f);
        doublePoint = true;
        foreach (GameObject feed in doubleFeedback)
        {
            feed.SetActive(true);
        }
    }

    IEnumerator InvFeedback()
    {
        yield return new WaitForSeconds(0.5f);
        isInvincible = true;
        foreach (GameObject feed in invFeedback)
        {
            feed.SetActive(true);
        }

        // Invincibility also enlarges the collider to 3.5 by 3 until InvFeedbackOver restores it.
        GetComponent<BoxCollider2D>().size = invSize;
    }

    /// <summary>
    /// Only fastFeedback[1] blinks. Each toggle waits (lampeggiamentoDuration + 1) /
    /// numberOfLampeggiamenti seconds. For example, a duration of 2 with 6 blinks waits 0.5 seconds
    /// each, 3 seconds in all. The double speed stays in force until the loop ends.
    /// </summary>
    IEnumerator FastFeedbackOver()
    {

        for (int i = 0; i < numberOfLampeggiamenti; i++)
        {
            if (fastFeedback[1].activeSelf)
            {
                fastFeedback[1].SetActive(false);
            }
            else
            {
                fastFeedback[1].SetActive(true);
            }
            yield return new WaitForSeconds((lampeggiamentoDuration + 1) / numberOfLampeggiamenti);
        }
        foreach (GameObject feed in fastFeedback)
        {
            feed.SetActive(false);
        }
        isFast = false;
        if (speed != 0)
        {
            speed = normalSpeed;
        }
    }

    /// <summary>
    /// Toggles the whole doubleFeedback array based on element 0. Double points stay active until
    /// the blinking ends.
    /// </summary>
    IEnumerator DoubleFeedbackOver()
    {
        for (int i = 0; i < numberOfLampeggiamenti; i++)
        {
            if (doubleFeedback[0].activeSelf)
            {
                foreach (GameObject feed in doubleFeedback)
                {
                    feed.SetActive(false);
                }
            }
            else
            {
                foreach (GameObject feed in doubleFeedback)
                {
                    feed.SetActive(true);
                }
            }
            yield return new WaitForSeconds((lampeggiamentoDuration + 1) / numberOfLampeggiamenti);
        }
        foreach (GameObject feed in doubleFeedback)
        {
            feed.SetActive(false);
        }
        doublePoint = false;
    }

    IEnumerator InvFeedbackOver()
    {

        for (int i = 0; i < numberOfLampeggiamenti; i++)
        {
            if (invFeedback[0].activeSelf)
            {
                foreach (GameObject feed in invFeedback)
                {
                    feed.SetActive(false);
                }
            }
            else
            {
                foreach (GameObject feed in invFeedback)
                {
                    feed.SetActive(true);
                }
            }
            yield return new WaitForSeconds((lampeggiamentoDuration + 1) / numberOfLampeggiamenti);
        }
        foreach (GameObject feed in invFeedback)
        {
            feed.SetActive(false);
        }
        // The collider size is restored before invincibility is cleared.
        GetComponent<BoxCollider2D>().size = normalSize;
        isInvincible = false;
    }

    public bool GetHitGoodObject()
    {
        if (hitGoodObject == true)
        {
            hitGoodObject = false;
            return true;
        }
        else
        {
            return false;
        }
    }

    public bool GetHitBadObject()
    {
        if (hitBadObject == true)
        {
            hitBadObject = false;
            return true;
        }
        else
        {
            return false;
        }
    }

    public bool GetHitJellyFish()
    {
        if (hitJellyFish == true)
        {
            hitJellyFish = false;
            return true;
        }
        else
        {
            return false;
        }
    }

    public bool GetHitShark()
    {
        if (hitShark == true)
        {
            hitShark = false;
            return true;
        }
        else
        {
            return false;
        }
    }

    public bool GetHitDoublePoint()
    {
        if (hitDoublePoint == true)
        {
            hitDoublePoint = false;
            return true;
        }
        else
        {
            return false;
        }
    }

    public bool GetHitInvincibility()
    {
        if (hitInvincibility == true)
        {
            hitInvincibility = false;
            return true;
        }
        else
        {
            return false;
        }
    }

    public bool GetHitFastMove()
    {
        if (hitFastMove == true)
        {
            hitFastMove = false;
            return true;
        }
        else
        {
            return false;
        }
    }

    public bool GetHitLife()
    {
        if (hitLife == true)
        {
            hitLife = false;
            return true;
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// Public entry that raises the jellyfish flag. The JellyFish contact case uses it too.
    /// </summary>
    public void Catched()
    {
        hitJellyFish = true;
    }

}
