/*
 * Runs the submarine tutorial. While a touch is held low on the screen, the submarine slides
 * toward the side that was touched, and a chain of coroutines paces the lessons. Passing two scene
 * triggers shows the good-object hint and spawns a good object. Catching it switches to the
 * bad-object hint, and bad objects keep spawning until one is avoided for two seconds. The
 * coroutines only raise spawnGoodObject or spawnBadObject, and Update does the spawning;
 * EndTutorial then hands control back through SubmarineInitialScript.LoadLogic.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TutorialSubmarine1 : MonoBehaviour {

    public Sprite avoidRedEng;
    public Sprite avoidRedIta;
    /// <summary>
    /// Margin in screen pixels from each edge; once the submarine's screen x passes inside it,
    /// CheckPosition blocks further movement toward that edge.
    /// </summary>
    public int offset;
    public AudioClip goodObjectClip;
    public AudioClip badObjectClip;
    public GameObject camera;
    public GameObject[] action1;
    public GameObject spriteSpawnGood;
    public GameObject spriteSpawnBad;
    public GameObject spriteGUI;
    public GameObject spawnPoint;  // point where falling objects should be spawned 
    public GameObject goodObject;  // collectable object prefab 
    public GameObject badObject;      // object to avoid prefab 
    public GameObject trigger1;
    public GameObject trigger2;
    /// <summary>
    /// Only CheckPosition clears this flag, at an edge, and only moving the other way sets it
    /// again, so the submarine stops at a wall but can still back away from it.
    /// </summary>
    private bool canMoveRight = true;
    private bool canMoveLeft = true;
    /// <summary>
    /// Starts true while isRightRot starts false, so the first right-side touch turns the submarine
    /// around through RightRotation.
    /// </summary>
    private bool isLeftRot = true;
    private GameObject clone;
    public float normalSpeed;           // normal player speed 
    public GameObject children;
    private GameObject globalObject;

    private float speed;           // current player speed 
    private bool isRightRot; // has the player rotated right 
    private Vector3 touchPosition;     // to hold touch position 
    private Vector3 centerPosition = Vector3.zero; // center point of the device screen 
    private Vector3 submarinePosition;
    private Vector3 temporaryPosition;

    private bool spawnGoodObject;
    private bool spawnBadObject;
    private bool isEnded;
    /// <summary>
    /// Stays false until the first "Trigger" collider is reached; reaching the second one starts
    /// the good-object lesson.
    /// </summary>
    private bool triggered;

    void Start() {

        globalObject = GameObject.Find("GlobalObject");
        speed = normalSpeed;
     
        spawnPoint.GetComponent<SpawnPoint>().enabled = true;
        foreach(GameObject child in action1)
            child.SetActive(true);
        trigger1.SetActive(true);
        trigger2.SetActive(true);

    }


    void Update()
    {

        // Move the controller only when the screen is touched
        if (Input.GetMouseButton(0))
        {
            // Only touches whose world y is below -5 steer, and none while Time.timeScale is 0, so
            // a paused game ignores input.
            if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y < -5 && Time.timeScale > 0)
                CheckMovement();
        }

        // Runs every frame, whether or not there is a touch, so the edge flags are current before
        // the next CheckMovement.
        CheckPosition();

        if (spawnGoodObject)
        {
            // Cleared before spawning, so each coroutine that raises the flag produces exactly one
            // object.
            spawnGoodObject = false;
            clone = Instantiate(goodObject, spawnPoint.GetComponent<Transform>().position, spawnPoint.GetComponent<Transform>().rotation) as GameObject;
            // A one-off push toward negative x: 500 for a good object, 400 for a bad one.
            clone.GetComponent<Rigidbody2D>().AddForce(-Vector2.right * 500);
            // Queues another good object three seconds later, so good objects keep arriving until
            // one is caught and this coroutine is stopped by name.
            StartCoroutine("GoodObjectAction");

        }
        
        if (spawnBadObject)
        {
            spawnBadObject = false;
            clone = Instantiate(badObject, spawnPoint.GetComponent<Transform>().position, spawnPoint.GetComponent<Transform>().rotation) as GameObject;
            clone.GetComponent<Rigidbody2D>().AddForce(-Vector2.right * 400);

            // Ends the tutorial if no bad object touches the submarine within two seconds; a
            // collision stops this by name and another bad object follows.
            StartCoroutine("BadObjectNotCatched");
        }


    }

    // Function to check which side of the screen is being touched and move the character accordingly 
    void CheckMovement()
    {
        // The touch is compared with world x 0 (centerPosition), not with the screen's pixel
        // centre.
        touchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // Check if screen is touched on right side 
        if (touchPosition.x > centerPosition.x && canMoveRight)
        {
            if (isLeftRot)
                RightRotation();

            // Move the controller right 
            temporaryPosition = new Vector3(transform.position.x + speed, transform.position.y, transform.position.z);
            // Steps speed world units every frame the touch is held; moving right also clears the
            // left-edge block that CheckPosition set.
            transform.position = temporaryPosition;
            canMoveLeft = true;
        }
        // Check if screen is touched on left side 
        if (touchPosition.x < centerPosition.x && canMoveLeft)
        {
            if (isRightRot)
                LeftRotation();

            // Move the controller Left 
            temporaryPosition = new Vector3(transform.position.x - speed, transform.position.y, transform.position.z);
            transform.position = temporaryPosition;
            canMoveRight = true;
        }
    }

    void LeftRotation()
    {
        transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
        
        isLeftRot = true;
        isRightRot = false;
    }

    void RightRotation()
    {
        // A 180-degree turn about y mirrors the submarine to face right; LeftRotation restores 0.
        transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
        isRightRot = true;
        isLeftRot = false;
        
    }

    private void CheckPosition()
    {
        submarinePosition = Camera.main.WorldToScreenPoint(transform.position);
        // Example: with offset 40 on a 1080-pixel-wide screen, left movement stops below screen x
        // 40 and right movement stops above 1040.
        if (submarinePosition.x < 0+offset)
        {
            canMoveLeft = false;
        }
        if (submarinePosition.x > Screen.width-offset)
        {
            canMoveRight = false;
        }
    }

    IEnumerator BadObjectNotCatched()
    {
        yield return new WaitForSeconds(2);

        StartCoroutine("EndTutorial");
    }

    void OnTriggerEnter2D(Collider2D hit)
    {
        // check the triggers 
        if (hit.name == "Trigger")
        {
            // The first trigger is only switched off; the second, reached once triggered is set,
            // hides action1 and starts the good-object lesson.
            if (!triggered)
            {
                hit.gameObject.SetActive(false);
                triggered = true;
            }
            else
            {
                hit.gameObject.SetActive(false);

                foreach (GameObject child in action1)
                    child.SetActive(false);

                spriteSpawnGood.SetActive(true);

                StartCoroutine("GoodObjectAction");
            }
        }

        //  If the player collides with a collectable object 
        if (hit.tag == "GoodObject")
        {
            gameObject.GetComponent<AudioSource>().PlayOneShot(goodObjectClip);
            hit.GetComponent<ObjectFallingTutorial>().DestroyMe();
            children.GetComponent<Animator>().SetTrigger("GoodObject");
            // Stops the queued respawn so no further good object appears; spawnGoodObject is also
            // cleared in case the three seconds elapsed this frame.
            StopCoroutine("GoodObjectAction");
            spriteSpawnGood.SetActive(false);
            spawnGoodObject = false;

            spriteSpawnBad.SetActive(true);
            StartCoroutine("BadObjectAction");
        }
        //  If the some trap object collides 
        if (hit.tag == "BadObject")
        {

            // A language setting of 0 selects avoidRedEng for the bad-object hint; any other value
            // selects avoidRedIta.
            if (globalObject.GetComponent<GlobalObjectScript>().GetLanguageSetting() == 0)
            {
                spriteSpawnBad.GetComponent<SpriteRenderer>().sprite = avoidRedEng;
            }
            else
            {
                spriteSpawnBad.GetComponent<SpriteRenderer>().sprite = avoidRedIta;
            }
            gameObject.GetComponent<AudioSource>().PlayOneShot(badObjectClip);
            children.GetComponent<Animator>().SetTrigger("BadObject");
            hit.GetComponent<ObjectFallingTutorial>().DestroyMe();
            // Cancels the pending tutorial end and queues another bad object one second later, so
            // the lesson repeats until one is avoided.
            StopCoroutine("BadObjectNotCatched");
            StartCoroutine("BadObjectAction");
        }
    }


    IEnumerator GoodObjectAction()
    {
        yield return new WaitForSeconds(3);
        spawnGoodObject = true;
    }

    IEnumerator BadObjectAction()
    {
        yield return new WaitForSeconds(1);
        spawnBadObject = true;
    }
    IEnumerator EndTutorial()
    {
        // Hides the hint and shows spriteGUI for two seconds; LoadLogic then deactivates this
        // player object and activates the game logic.
        spriteSpawnBad.SetActive(false);
        spriteGUI.SetActive(true);
        yield return new WaitForSeconds(2);
        spriteGUI.SetActive(false);
        camera.GetComponent<SubmarineInitialScript>().LoadLogic();

    }
}
