/*
 * Runs the drying step: while held over an object tagged DummyDryer, each physics step raises that
 * object's alpha and the progress bar by 0.005. It also swaps the default hair for a pair of blown
 * hair pieces on a side chosen by the dryer's x position. Start loads the four hair textures for
 * the current character, and release restores the default hair. Once the overlapped alpha passes
 * 1, the step finishes with shine particles and a brief lips display, sends Next to
 * EnablewashingItem upward, and hides the bar and the dryer.
 */
using UnityEngine;

public class ApplyDryer : MonoBehaviour
{

    public UITexture backHairsLeft;
    public UITexture frontHairsLeft;
    public UITexture backHairsRight;
    public UITexture frontHairsRight;
    public GameObject defualtHairs;
    private bool pressed; // true if its pressed
    public GameObject lips;
    public GameObject guesture;
    public UIProgressBar progressBar;

    void Start()
    {
        progressBar.value = 0;
        progressBar.gameObject.SetActive(true);
        // Only characters 1 to 4 are handled; any other number leaves the textures as assigned in
        // the scene, and a path Resources.Load cannot find yields null.
        if (GameManager.Instance.CharacterNumber == 1)
        {
            backHairsLeft.mainTexture = Resources.Load("HairsForDryer/Girl1/Back-hair-left") as Texture;
            frontHairsLeft.mainTexture = Resources.Load("HairsForDryer/Girl1/Front-hair-left") as Texture;
            backHairsRight.mainTexture = Resources.Load("HairsForDryer/Girl1/Back-hair-right") as Texture;
            frontHairsRight.mainTexture = Resources.Load("HairsForDryer/Girl1/Front-hair-right") as Texture;
        }
        else if (GameManager.Instance.CharacterNumber == 2)
        {
            backHairsLeft.mainTexture = Resources.Load("HairsForDryer/Girl2/Back-hair-left") as Texture;
            frontHairsLeft.mainTexture = Resources.Load("HairsForDryer/Girl2/Front-hair-left") as Texture;
            backHairsRight.mainTexture = Resources.Load("HairsForDryer/Girl2/Back-hair-right") as Texture;
            frontHairsRight.mainTexture = Resources.Load("HairsForDryer/Girl2/Front-hair-right") as Texture;
        }
        else if (GameManager.Instance.CharacterNumber == 3)
        {
            backHairsLeft.mainTexture = Resources.Load("HairsForDryer/Girl3/Back-hair-left") as Texture;
            frontHairsLeft.mainTexture = Resources.Load("HairsForDryer/Girl3/Front-hair-left") as Texture;
            backHairsRight.mainTexture = Resources.Load("HairsForDryer/Girl3/Back-hair-right") as Texture;
            frontHairsRight.mainTexture = Resources.Load("HairsForDryer/Girl3/Front-hair-right") as Texture;
        }
        else if (GameManager.Instance.CharacterNumber == 4)
        {
            backHairsLeft.mainTexture = Resources.Load("HairsForDryer/Girl4/Back-hair-left") as Texture;
            frontHairsLeft.mainTexture = Resources.Load("HairsForDryer/Girl4/Front-hair-left") as Texture;
            backHairsRight.mainTexture = Resources.Load("HairsForDryer/Girl4/Back-hair-right") as Texture;
            frontHairsRight.mainTexture = Resources.Load("HairsForDryer/Girl4/Front-hair-right") as Texture;
        }        
    }

    void OnPress(bool isPressed)
    {
        if (isPressed)
        {
			SoundManager.Instance.PlayDryerSound ();
            guesture.SetActive(false);
            pressed = true;
        }
        else
        {
			SoundManager.Instance.StopInGameLoop ();
            pressed = false;
            // Releasing mid-dry puts the default hair back, so the swapped pieces do not stay on
            // screen while the dryer is not held.
            defualtHairs.SetActive(true);
            backHairsLeft.gameObject.SetActive(false);
            frontHairsLeft.gameObject.SetActive(false);
            backHairsRight.gameObject.SetActive(false);
            frontHairsRight.gameObject.SetActive(false);
        }
    }
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "DummyDryer" && pressed == true)
        {
            other.gameObject.GetComponent<UITexture>().alpha += 0.005f;
            // Bar and alpha share the 0.005 step, so starting from 0 it takes about 200
            // overlapping physics steps to reach 1.
            progressBar.value += 0.005f;
            // World x picks the side: at x = 0.3 the sprite is unflipped and the Left pieces show;
            // at x = 0 or below it flips horizontally and the Right pieces show.
            if (gameObject.transform.position.x > 0)
            {
                gameObject.GetComponent<UITexture>().flip = UITexture.Flip.Nothing;
                backHairsRight.gameObject.SetActive(false);
                frontHairsRight.gameObject.SetActive(false);
                backHairsLeft.gameObject.SetActive(true);
                frontHairsLeft.gameObject.SetActive(true);

            }
            else
            {
                gameObject.GetComponent<UITexture>().flip = UITexture.Flip.Horizontally;
                backHairsLeft.gameObject.SetActive(false);
                frontHairsLeft.gameObject.SetActive(false);
                backHairsRight.gameObject.SetActive(true);
                frontHairsRight.gameObject.SetActive(true);

            }
            if (other.gameObject.GetComponent<UITexture>().alpha > 1)
            {
				SoundManager.Instance.StopInGameLoop ();
                // Completion restores the default hair itself instead of waiting for a release.
                backHairsLeft.gameObject.SetActive(false);
                frontHairsLeft.gameObject.SetActive(false);
                backHairsRight.gameObject.SetActive(false);
                frontHairsRight.gameObject.SetActive(false);
                defualtHairs.SetActive(true);
                EmitShineParticles.Instance.EmitTheParticles();
                lips.SetActive(true);
                // deactiveLips is looked up by its name string, so renaming the method silently
                // stops the lips from hiding.
                Invoke("deactiveLips", 2f);
                // EnablewashingItem is called with Next on this object and every parent; with no
                // receiver at all Unity reports an error, because the default options require one.
                SendMessageUpwards("EnablewashingItem", "Next");
                progressBar.value = 0;
                progressBar.gameObject.SetActive(false);
                gameObject.SetActive(false);
            }
        }
    }

    public void deactiveLips()
    {
        lips.SetActive(false);
    }
}
