/*
 * Drives the score bar. SetScore caps the value at 99, and SetAllObject recolours the bar, toggles
 * the three markers and stars at each third of the range, and scales the bar's width in proportion
 * to the score.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreLogic : MonoBehaviour
{
    public Sprite ballGreen;
    public Sprite ballRed;
    public Sprite starGreen;
    public Sprite starWhite;
    public Sprite scoreGreen;
    public Sprite scoreRed;

    public GameObject ball;
    public GameObject ball1;
    public GameObject ball2;
    public GameObject ball3;
    public GameObject star1;
    public GameObject star2;
    public GameObject star3;
    public GameObject scoreScaled;

    private float maxScore = 99;

    private float score;

    private float scaleUnit;

    private void OnEnable()
    {
        // The full score of 99 maps to an x scale of 0.87. For example, a score of 33 gives 0.29.
        scaleUnit = 0.87f / maxScore;
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Incoming scores above 99 are capped, so the level's maximum of 102 still shows as full.
    /// </summary>
    public void SetScore(float score)
    {
        if (score > maxScore)
        {
            score = maxScore;
        }

        this.score = score;
        SetAllObject();
    }

    /// <summary>
    /// The blocks run in order, and later ones overwrite earlier ones. For example, a score of 50
    /// skips the first block, then the second turns the bar green, shows ball1 and star1, and hides
    /// ball2. star3 is not touched and keeps whatever state it last had.
    /// </summary>
    private void SetAllObject()
    {
        if (score < (maxScore / 3))
        {
            ball.GetComponent<Image>().sprite = ballRed;
            scoreScaled.GetComponent<Image>().sprite = scoreRed;
            ball1.SetActive(false);
            star1.GetComponent<Image>().sprite = starWhite;
        }

        if (score >= (maxScore / 3))
        {
            ball.GetComponent<Image>().sprite = ballGreen;
            scoreScaled.GetComponent<Image>().sprite = scoreGreen;
            ball1.SetActive(true);
            star1.GetComponent<Image>().sprite = starGreen;
            ball2.SetActive(false);
            star2.GetComponent<Image>().sprite = starWhite;
        }

        if (score >= (maxScore / 3) * 2)
        {
            ball2.SetActive(true);
            star2.GetComponent<Image>().sprite = starGreen;
            ball3.SetActive(false);
            star3.GetComponent<Image>().sprite = starWhite;
        }

        // Three stars and ball3 light only at exactly the cap of 99. SetScore guarantees this for
        // any input of 99 or more.
        if (score == maxScore)
        {
            ball3.SetActive(true);
            star3.GetComponent<Image>().sprite = starGreen;
        }

        // Only x is rescaled, and y and z keep their current values.
        scoreScaled.GetComponent<RectTransform>().localScale = new Vector3(scaleUnit * score, scoreScaled.GetComponent<RectTransform>().localScale.y, scoreScaled.GetComponent<RectTransform>().localScale.z);
    }
}
