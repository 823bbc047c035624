/*
 * Reads keys each frame: jump sets an upward velocity once until the next collision, and Down
 * swaps the crouch object in while grounded; touching a "catcus"-tagged object freezes time and
 * shows the game-over object, which replay clears by reloading "lv1".
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class player : MonoBehaviour
{
    Rigidbody2D rb;
    public float jump;
    bool isJumping;
    public GameObject stand, crouch;
    public GameObject gameOverScene, replayBtn;
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        isJumping = false;
    }

    void Update()
    {
        if (Input.GetKey(KeyCode.Space) || Input.GetKey(KeyCode.UpArrow))
        {
            if (!isJumping)
            {
                rb.velocity = new Vector2(0, jump);
                isJumping = true;
            }
        }
        if (Input.GetKey(KeyCode.DownArrow))
        {
            if (!isJumping)
            {
                crouch.SetActive(true);
                stand.SetActive(false);
            }

        }
    }

    private void OnCollisionEnter2D(Collision2D other)
    {
        isJumping = false; // if player lands again, player can jump

        if (other.gameObject.tag == "catcus")
        {
            Time.timeScale = 0; // stop the game
            gameOverScene.SetActive(true);
        }
    }

    public void replay()
    {
        SceneManager.LoadScene("lv1");
        // timeScale is global and outlives the scene load, so it must be reset from 0 here or the
        // reloaded level stays frozen.
        Time.timeScale = 1;
    }
}
