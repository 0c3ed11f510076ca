/*
 * Gives one gallery photo its unlocked look, swapping the sprite and showing its text object when
 * SetPolaroidUnlocked is called.
 */
using UnityEngine;

public class PolaroidScript : MonoBehaviour
{
    public Sprite polaroidUnlocked;
    public GameObject text;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SetPolaroidUnlocked()
    {
        gameObject.GetComponent<SpriteRenderer>().sprite = polaroidUnlocked;
        text.SetActive(true);
    }
}
