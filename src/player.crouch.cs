using UnityEngine;

/// <summary>
/// Lives on the crouch object; restores standing on key release and ends the game if the crouch
/// shape is hit.
/// </summary>
public class player_crouch : MonoBehaviour
{
    public GameObject stand, crouch;
    public GameObject gameOverScene, replayBtn;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.DownArrow))
        {
            crouch.SetActive(false);
            stand.SetActive(true);
        }
    }

    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "catcus")
        {
            Time.timeScale = 0; // stop the game
            gameOverScene.SetActive(true);
        }
    }
}
