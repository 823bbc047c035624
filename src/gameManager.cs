/*
 * Adds scaled frame time to two clocks: at spawnTime it clones a random catcuClass prefab under
 * the spawn object, and every two seconds it adds 50 points and shows them.
 */
using UnityEngine;
using UnityEngine.UI;

public class gameManager : MonoBehaviour
{
    public GameObject[] catcuClass;
    public GameObject catcuSpawnPosition;
    public float timer;
    public float spawnTime;
    public Text scoreText;

    private float scoreTime;
    private int score;

    void Start()
    {
        score = 0;
        scoreTime = 0;
    }

    void Update()
    {
        timer += Time.deltaTime;
        int random = Random.Range(0, catcuClass.Length);

        if (timer >= spawnTime)
        {
            Instantiate(catcuClass[random], catcuSpawnPosition.transform);
            timer = 0;
        }

        scoreTime += Time.deltaTime;
        if (scoreTime > 2)
        {
            score += 50;
            scoreTime = 0;
            scoreText.text = "Score: " + score.ToString();

            // At 1000 points (twenty ticks, about 40 seconds) game speed doubles; deltaTime is
            // scaled, so spawning and scoring speed up too.
            if (score >= 2000)
            {
                Time.timeScale = 3;
            }
            else if (score >= 1000)
            {
                Time.timeScale = 2;
            }
        }
    }
}
